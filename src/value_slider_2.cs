/*
 * Keeps a sensitivity slider in step with the saved gyro2 value and saves each change.
 */
using UnityEngine;
using UnityEngine.UI;

public class value_slider_2 : MonoBehaviour {


	
	public Slider sensitivity;
	// Use this for initialization
	void Start () {

		// A stored 0 counts as unset, so a saved 0 becomes 2.1 at the next start.
		if(PlayerPrefs.GetFloat ("gyro2") ==0) {
			
			PlayerPrefs.SetFloat("gyro2",2.1f);
			
		};
		
		
		sensitivity.value = PlayerPrefs.GetFloat("gyro2");

	}

	void Update () {


	}


	public void OnValueChanged(float newValue)
	
	{
		
		
		PlayerPrefs.SetFloat("gyro2",newValue);
	}
	






}
