/*
 * Sets up Google Play Games at start, signs the user in, and wraps achievement unlocks, score
 * bonuses and the achievement and leaderboard screens for UI calls. Each unlock reports full
 * progress and adds a fixed bonus to the stored score.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;




public class playgamescript : MonoBehaviour {

	public  Text winntext;
	/// <summary>
	/// Points at the instance that started last, so other scripts can call these methods.
	/// </summary>
	public static playgamescript instance;

	private static Action<bool> notused;
	private static Action<bool> notused3;


	// Use this for initialization
	void Start () {
		// Restores full global volume at start; the race-end handler in mylapcount sets it to
		// zero.
		AudioListener.volume = 1;

		instance = this;



		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
        .Build();

    // InitializeInstance has to run before Activate so that the platform uses this configuration;
    // Activate then routes Social calls, including sign-in, to it.
    PlayGamesPlatform.InitializeInstance(config);
 	// Activate the Google Play Games platform
    PlayGamesPlatform.Activate();
	
	Signin();

	}

	public void onmainmenu()
	{


	}


	public void unlockachivement(string id)
	{

		// A progress of 100 is full completion, which unlocks the achievement; the callback
		// ignores the result.
		Social.ReportProgress (id, 100.0d, (bool success) => { });


	}

	public void unlockoneachivement()
	{

		unlockachivement (GPGSIds.achievement_local_rider);
		// GetInt returns 0 for a missing key, so the first unlock stores 5000.
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score")+5000);

	}
	public void unlocktwoachivement()
	{
		
		unlockachivement (GPGSIds.achievement_domestic_rider);
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score")+7000);

	}

	public void unlockthreeachivement()
	{
		unlockachivement (GPGSIds.achievement_world_bike_rider);
		// The bonuses rise by tier, 5000, 7000 and 9000, and all go to the same score key.
		PlayerPrefs.SetInt ("score", PlayerPrefs.GetInt ("score")+9000);

	}




	public void Signin() {

		// authenticate user:
		Social.localUser.Authenticate((bool success) => {

			if (success) {


				// handle success or failure
				Debug.Log ("Authentication successful");
				// This text is built only for the log; nothing is stored.
				string userInfo = "Username: " + Social.localUser.userName + 
					"\nUser ID: " + Social.localUser.id + 
					"\nIsUnderage: " + Social.localUser.underage;
				Debug.Log (userInfo);
			}
			else
				Debug.Log ("Authentication failed");
		});
	}



	public void showachivementsui()
	{

		Debug.Log ("achieveee");

		Social.ShowAchievementsUI ();

	}

	public void showleaderboardui()
	{
		Debug.Log ("leaderboard");

		Social.ShowLeaderboardUI ();

	}



	// Update is called once per frame
	void Update () {
		
	// Keeps the device screen from dimming or locking while this object runs.
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
