using UnityEngine;

public class bike_level3_manager : MonoBehaviour {

	public static int lap_set_to;
	public static bool next_pressed;

	// Use this for initialization
	void Start () {

		// The laps that level_call stored for this race.
		lap_set_to = PlayerPrefs.GetInt ("number_of_laps");
	}

	/// <summary>
	/// The race's next button: back to the garage, which then opens on the level list.
	/// </summary>
	public void onnextpressed()
	{
		next_pressed = true;
		Application.LoadLevel (1);
	}
}
