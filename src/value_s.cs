/*
 * Loads the saved master volume into a slider and the audio listener at start, defaulting to 0.5
 * on first run, and saves each slider change.
 */
using UnityEngine;
using UnityEngine.UI;

public class value_s : MonoBehaviour {

	public Slider volume;
	public float volumeint;
	// Use this for initialization
	void Start () {

		// The default is written only while the firsttime flag is unset, so a volume of 0 saved
		// later stays 0.
		if(PlayerPrefs.GetFloat ("volume") <=0 && PlayerPrefs.GetInt("firsttime")==0)
		{
			PlayerPrefs.SetFloat("volume",0.5f);
			PlayerPrefs.SetInt("firsttime",1);
		}
		volume.value = PlayerPrefs.GetFloat ("volume");
		AudioListener.volume = volume.value;

	
	}
	
	// Update is called once per frame
	void Update () {


	}


	public void OnValueChanged(float newValue)

	{

		AudioListener.volume = newValue;

		PlayerPrefs.SetFloat ("volume", newValue);

	}






}
