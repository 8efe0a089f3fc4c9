using UnityEngine;

public class my_color_manager : MonoBehaviour {

	/// <summary>
	/// The car that the colour applies to, as GarageManager points it.
	/// </summary>
	public static int go;
}
