/*
 * Counts the player's laps at a finish trigger and marks the race as over for the current level
 * band. Static fields share the lap count, a latch against double counting, the completion flag
 * and an enemy tally with other scripts, and Start resets them all. When the lap count is one past
 * the level manager's lap setting, the completion flag and audio muting are scheduled with Invoke.
 */
using UnityEngine;

public class mylapcount : MonoBehaviour {

	public static bool wait_for_lap;
	public static int lapcount;
	public static int count_enemies;
	public static bool player_completed;
	public static int lap_enemy_me;
	/// <summary>
	/// Set in Start to this instance so that other scripts can reach it.
	/// </summary>
	public static mylapcount obj;

	// Use this for initialization
	void Start () {


		// Static values outlive a scene reload, so they are reset here; lapcount starts at 0, and
		// the first counted crossing makes it 1.
		lap_enemy_me = 0;
		player_completed = false;
		count_enemies = 0;
		wait_for_lap = true;
		lapcount = 0;
		obj = this;

		Debug.Log ("lapcount..."+lapcount);
	}
	
	/// <summary>
	/// Invoke calls this by its name as a string, so renaming it stops the delayed calls below.
	/// </summary>
	public void onplayercompletedbool()
	{
		player_completed = true;

	}


	/// <summary>
	/// Also reached through Invoke; a global listener volume of 0 mutes all audio.
	/// </summary>
	public void onsoundoff()
	{
		AudioListener.volume=0;
	}

	void OnTriggerExit(Collider collide)
	{
		// Only the Player tag re-arms the latch; other colliders that leave change nothing.
		if (collide.gameObject.tag == "Player") {
			wait_for_lap = true;
		}
	}

	void OnTriggerEnter(Collider collide)
	{
	
		Debug.Log ("TRigger enter...");


		// This trigger clears wait_for_lap and OnTriggerExit sets it again when the Player leaves,
		// so each crossing counts once.
		if (collide.gameObject.tag == "Player" && wait_for_lap) {
			lapcount++;
			wait_for_lap = false;

			Debug.Log ("Player  enter...");

		}
		// Example: with lap_set_to at 3, the crossing that makes lapcount 4 gives 4 - 1 == 3 and
		// ends the race for levels 1 to 6.
		if (lapcount - 1 == bike_level1_manager.lap_set_to && collide.gameObject.tag == "Player" && GarageManager.level>=1 &&   GarageManager.level<=6) {

			Debug.Log ("player_completed for  1");
			Invoke ("onplayercompletedbool", 2);
			Invoke ("onsoundoff", 2.1f);
			camerabikeendsss.instance.oncameralevelendsmthd ();
			Debug.Log ("lapcount" + lapcount);



		}

		// Levels 7 to 12 use the second manager's lap setting and shorter delays, and make no
		// camera end call; in each band the mute lands 0.1 s after the flag.
		if (lapcount - 1 == bike_level2_manager.lap_set_to && collide.gameObject.tag == "Player" && GarageManager.level>=7 &&   GarageManager.level<=12) {
			
			Debug.Log ("player_completed for 2 ");
			Invoke ("onplayercompletedbool", 1.3f);
			Invoke ("onsoundoff", 1.4f);

		}



		// Levels 13 to 18 follow the same path with the third manager's lap setting.
		if (lapcount - 1 == bike_level3_manager.lap_set_to && collide.gameObject.tag == "Player"  && GarageManager.level>=13 &&   GarageManager.level<=18) {

			Debug.Log ("player_completed for 3");
			Invoke ("onplayercompletedbool", 1.3f);
			Invoke ("onsoundoff", 1.4f);

		}

	




		// These enemy checks compare lap_enemy_me, not lapcount, with each manager's lap setting
		// and have no level test; every check that matches adds one to count_enemies.
		if ( lap_enemy_me - 1 == bike_level1_manager.lap_set_to && collide.gameObject.tag == "enemy") {
			Debug.Log ("went in 2 for level 1");

			count_enemies++;
			Debug.Log ("enemies_count" + count_enemies);

		
		}

		if ( lap_enemy_me - 1 == bike_level3_manager.lap_set_to && collide.gameObject.tag == "enemy") {
			Debug.Log ("went in 2 for level 3");

			count_enemies ++;
			Debug.Log ("enemies_count" + count_enemies);

		}

		if (lap_enemy_me - 1 == bike_level2_manager.lap_set_to && collide.gameObject.tag == "enemy") {

			Debug.Log ("went in 2 for level 2");

			count_enemies ++;	
			Debug.Log ("enemies_count" + count_enemies);
		}

	}



}
