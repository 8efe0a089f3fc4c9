using UnityEngine;

public class camerabikeendsss : MonoBehaviour {

	public static camerabikeendsss instance;
	public GameObject cameralevelend;

	void Awake () {

		instance = this;
	}

	/// <summary>
	/// Shows the race's level-end camera.
	/// </summary>
	public void oncameralevelendsmthd()
	{
		cameralevelend.SetActive (true);
	}
}
