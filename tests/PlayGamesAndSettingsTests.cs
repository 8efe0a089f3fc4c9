/*
 * Checks playgamescript sign-in, achievements and leaderboard, the screen sleep setting, the
 * volume and sensitivity sliders, and the garage's drag and touch controls. A host from
 * Game.Loaded has not yet run its start-up code, so a first wait of 0.02 s is what triggers
 * activation, sign-in and the sleep change. Game.Started is used where the garage must already be
 * running.
 */
using UnityEngine;
using Xunit;

/// <summary>Play Games, settings and controls through the example host.</summary>
public class PlayGamesAndSettingsTests
{
	[Fact]
	public void StartActivatesThePlatformAndSignsIn()
	{
		var host = Game.Loaded();
		string log = host.Logged("wait 0.02");
		Assert.Contains("Authentication successful", log);
		Assert.Contains("Username: " + Social.localUser.userName + "\nUser ID: " + Social.localUser.id + "\nIsUnderage: False", log);
		Assert.True(Social.localUser.authenticated);
	}

	[Fact]
	public void SignInFailsBeforeThePlatformIsActivated()
	{
		var host = Game.Loaded();
		// Calling Signin before that first wait reports failure, because nothing has activated the
		// platform yet.
		Assert.StartsWith("Authentication failed", host.Logged("playgamescript.Signin"));
	}

	[Fact]
	public void AchievementsReportFullProgressAndAddCoinsOnEveryCall()
	{
		var host = Game.Loaded();
		// This first unlock reports nothing, yet its 5000 coins still count. The total is 500 +
		// 5000 + 5000 + 7000 + 9000 = 26500, which shows that each call pays again, repeats
		// included.
		host.Run("playgamescript.unlockoneachivement");
		Assert.Contains("none reported", host.Logged("playgamescript.showachivementsui"));
		host.Run("playgamescript.unlockoneachivement");
		host.Run("playgamescript.unlocktwoachivement");
		host.Run("playgamescript.unlockthreeachivement");
		Assert.Equal(500 + 5000 + 5000 + 7000 + 9000, PlayerPrefs.GetInt("score"));
		// Any achievement ID passed here is reported at 100%, alongside the three fixed ones.
		host.Run("playgamescript.unlockachivement SOME_ACHIEVEMENT");
		string shown = host.Logged("playgamescript.showachivementsui");
		Assert.Contains("ACHIEVEMENT_LOCAL_RIDER_ID 100%", shown);
		Assert.Contains("ACHIEVEMENT_DOMESTIC_RIDER_ID 100%", shown);
		Assert.Contains("ACHIEVEMENT_WORLD_BIKE_RIDER_ID 100%", shown);
		Assert.Contains("SOME_ACHIEVEMENT 100%", shown);
	}

	[Fact]
	public void LeaderboardListOpens()
	{
		Assert.Contains("leaderboard: LEADERBOARD_TOP_STARS_ID", Game.Started().Logged("playgamescript.showleaderboardui"));
	}

	[Fact]
	public void ScreenNeverSleeps()
	{
		var host = Game.Loaded();
		// The sleep timeout changes only once the first frame has run.
		Assert.NotEqual(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		host.Run("wait 0.02");
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void VolumeStartsAtHalfOnlyOnTheFirstStartAndASavedZeroStaysMuted()
	{
		var host = Game.Started();
		// Volume starts at 0.5 only when nothing is saved. A saved 0.8 is restored, and a saved 0
		// stays muted instead of falling back to 0.5.
		Assert.Equal(0.5f, host.Get<value_s>().volume.value);
		Assert.Equal(0.5f, AudioListener.volume);
		host.Run("value_s.OnValueChanged 0.8");
		Assert.Equal(0.8f, AudioListener.volume);
		host = Game.Again();
		Assert.Equal(0.8f, host.Get<value_s>().volume.value);
		host.Run("value_s.OnValueChanged 0");
		host = Game.Again();
		Assert.Equal(0f, host.Get<value_s>().volume.value);
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void SensitivityStartsAtTheSavedValueAndReadsZeroAsUnset()
	{
		var host = Game.Started();
		// Unlike volume, a saved sensitivity of 0 counts as unset and falls back to the 2.1
		// default.
		Assert.Equal(2.1f, host.Get<value_slider_2>().sensitivity.value);
		host.Run("value_slider_2.OnValueChanged 3.5");
		Assert.Equal(3.5f, Game.Again().Get<value_slider_2>().sensitivity.value);
		PlayerPrefs.SetFloat("gyro2", 0);
		Assert.Equal(2.1f, Game.Again().Get<value_slider_2>().sensitivity.value);
	}

	[Fact]
	public void DraggingTurnsTheCarAgainstTheDrag()
	{
		var host = Game.Started();
		host.Run("drag 10");
		// Each unit of drag turns the stand 3 degrees the opposite way. Dragging 10 gives 360 - 30
		// = 330, and dragging -5 then gives 330 + 15 = 345.
		Assert.Equal(330, host.Find("car stand").transform.eulerAngles.y, 3);
		host.Run("drag -5");
		Assert.Equal(345, host.Find("car stand").transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TouchTiltsTheCameraWithPitchHeldBetweenTenAndTwentyFive()
	{
		var host = Game.Started();
		var camera = host.Find("garage camera").transform;
		host.Run("touch began 0 0");
		host.Run("touch moved 0 1000");
		// Moving the touch by 1000 in y leaves a pitch of 14 degrees. Yaw stays at 180 even when x
		// moves by 500.
		Assert.Equal(14, camera.eulerAngles.x, 3);
		Assert.Equal(180, camera.eulerAngles.y);
		host.Run("touch moved 500 -100000");
		// Pitch rises as y goes negative and falls as y goes positive, clamped at 25 and 10 for
		// extreme moves.
		Assert.Equal(25, camera.eulerAngles.x);
		host.Run("touch moved 0 100000");
		Assert.Equal(10, camera.eulerAngles.x);
		Assert.Equal(180, camera.eulerAngles.y);
	}
}
