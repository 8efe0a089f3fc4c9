/*
 * Logs whether an enemy or the player entered this trigger; the tags must match exactly.
 */
using UnityEngine;

public class switch_off_script : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter(Collider collide)
	{
	

		if(collide.tag=="enemy")
		{
		

			Debug.Log("AI set this car engine off ");
		}


		if(collide.tag=="myplayer")
		{



			Debug.Log("PLayer set this car engine off ");
		}




	}
}
