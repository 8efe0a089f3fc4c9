/*
 * Loads races from the garage with level_call and checks the race managers, lap counting on the
 * finish trigger, bike switching, and the trigger and glide scripts in level 1's race. Lap
 * counters, completion flags and manager settings are static fields, so they carry across tests,
 * and tests that need a known value set it before acting.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The race scenes 2, 3 and 4 through the example host, and the garage on the way back.</summary>
public class RaceTests
{
	/// <summary>The race of that level, loaded from the garage: the last frame of the wait is its first.</summary>
	static Host Race(int level)
	{
		var host = Game.Started();
		host.Run("GarageManager.level_call " + level);
		// Two seconds covers the 1.98 s delay after which level_call loads the race scene.
		host.Run("wait 2");
		return host;
	}

	/// <summary>
	/// Sends an enter of a Player-tagged collider to the lap trigger. Leave sends the matching
	/// exit.
	/// </summary>
	static void Cross(Host host) => host.Run("mylapcount.OnTriggerEnter Player");

	static void Leave(Host host) => host.Run("mylapcount.OnTriggerExit Player");

	[Fact]
	public void RaceManagerTakesTheStoredLaps()
	{
		// Zeroing the static lap target first proves that loading level 5 is what sets it to 3.
		bike_level1_manager.lap_set_to = 0;
		Race(5);
		Assert.Equal(2, Engine.loadedScene);
		Assert.Equal(3, bike_level1_manager.lap_set_to);
	}

	[Fact]
	public void NextButtonOpensTheGarageOnTheLevelListOnce()
	{
		var host = Race(8);
		// The next button reloads the garage scene and raises next_pressed. After one frame the
		// garage opens on the level list and every manager's flag is cleared, so the following
		// start shows the main canvas again.
		host.Run("bike_level2_manager.onnextpressed");
		Assert.Equal(1, Engine.loadedScene);
		Assert.True(bike_level2_manager.next_pressed);
		host.Run("wait 0.02");
		Assert.True(host.Shown("level_canvas"));
		Assert.False(host.Shown("Main_canvas"));
		Assert.False(bike_level1_manager.next_pressed || bike_level2_manager.next_pressed || bike_level3_manager.next_pressed);
		host = Game.Again();
		Assert.True(host.Shown("Main_canvas"));
		Assert.False(host.Shown("level_canvas"));
	}

	[Fact]
	public void EachCrossingCountsOnceAndTheLastLapEndsTheRaceAfterTwoSeconds()
	{
		var host = Race(3);
		// A second enter without a leave in between is not counted. The count rises only after the
		// player has left the trigger.
		Cross(host);
		Cross(host);
		Assert.Equal(1, mylapcount.lapcount);
		Leave(host);
		Cross(host);
		Leave(host);
		Assert.Equal(2, mylapcount.lapcount);
		Assert.False(host.Shown("level end camera"));
		// The third counted crossing ends the race and shows the level end camera.
		// player_completed is set between 1.96 and 1.98 s later, and volume drops to 0 within a
		// further 0.1 s.
		Cross(host);
		Assert.Equal(3, mylapcount.lapcount);
		Assert.True(host.Shown("level end camera"));
		host.Run("wait 1.96");
		Assert.False(mylapcount.player_completed);
		host.Run("wait 0.02");
		Assert.True(mylapcount.player_completed);
		Assert.NotEqual(0, AudioListener.volume);
		host.Run("wait 0.1");
		Assert.Equal(0, AudioListener.volume);
	}

	[Theory]
	[InlineData(7, 3)]
	[InlineData(13, 4)]
	public void LaterLevelRangesUseTheirManagerAndEndAfterOnePointThreeSeconds(int level, int scene)
	{
		var host = Race(level);
		Assert.Equal(scene, Engine.loadedScene);
		// Levels 7 and 13 load scenes 3 and 4. Both level 1's manager target and the one picked by
		// scene are zeroed, and with them zeroed a single crossing does not complete the race even
		// after 2 s.
		bike_level1_manager.lap_set_to = 0;
		(scene == 3 ? ref bike_level3_manager.lap_set_to : ref bike_level2_manager.lap_set_to) = 0;
		Cross(host);
		Leave(host);
		host.Run("wait 2");
		Assert.False(mylapcount.player_completed);
		// The next crossing completes after 1.28 s rather than 2, and no level end camera is shown
		// in these scenes.
		Cross(host);
		host.Run("wait 1.26");
		Assert.False(mylapcount.player_completed);
		host.Run("wait 0.02");
		Assert.True(mylapcount.player_completed);
		Assert.NotEqual(0, AudioListener.volume);
		host.Run("wait 0.1");
		Assert.Equal(0, AudioListener.volume);
		Assert.False(host.Shown("level end camera"));
	}

	[Fact]
	public void OnlyThePlayerCounts()
	{
		var host = Race(1);
		// Enemy and untagged colliders change neither the lap count nor count_enemies.
		host.Run("mylapcount.OnTriggerEnter enemy");
		host.Run("mylapcount.OnTriggerEnter Untagged");
		Assert.Equal(0, mylapcount.lapcount);
		Assert.Equal(0, mylapcount.count_enemies);
	}

	[Fact]
	public void CurrentBikeGetsControlAndTheCamera()
	{
		var host = Race(1);
		// Index 1 gives control only to the second bike and points the camera's target, switch
		// view and rider at it, with Switch reset to 0.
		host.Run("mybikechange.CurrentBikeActive 1");
		var bikes = host.Get<mybikechange>().bikes.Select(b => b.GetComponent<BikeControl>()).ToArray();
		var camera = host.Get<BikeCamera>();
		Assert.Equal(new[] { false, true }, bikes.Select(b => b.activeControl));
		Assert.Same(bikes[1].transform, camera.target);
		Assert.Equal(0, camera.Switch);
		Assert.Same(bikes[1].bikeSetting.cameraSwitchView, camera.cameraSwitchView);
		Assert.Same(host.Find("bike 1 rider").transform, camera.BikerMan);
		// An index with no bike turns control off for both bikes and leaves the camera on bike 1.
		host.Run("mybikechange.CurrentBikeActive 2");
		Assert.DoesNotContain(bikes, b => b.activeControl);
		Assert.Same(bikes[1].transform, camera.target);
	}

	[Fact]
	public void SwitchOffLogsEnemyAndPlayerEntries()
	{
		var host = Race(1);
		Assert.Contains("AI set this car engine off", host.Logged("switch_off_script.OnTriggerEnter enemy"));
		Assert.Contains("PLayer set this car engine off", host.Logged("switch_off_script.OnTriggerEnter myplayer"));
		// Only enemy and myplayer tags log an engine-off message. Untagged logs nothing.
		Assert.DoesNotContain("engine off", host.Logged("switch_off_script.OnTriggerEnter Untagged"));
	}

	[Fact]
	public void TestGlidesTowardItsTargetAndSwitchesOffAfterFivePointFiveSeconds()
	{
		var host = Race(1);
		var glider = host.Find("test").transform;
		float first = glider.position.z;
		host.Run("wait 1");
		// The glider starts above z = 0.001 and moves forward at least 0.001 in one second while
		// staying below 100.
		Assert.InRange(first, 0.001f, glider.position.z - 0.001f);
		Assert.True(glider.position.z < 100);
		host.Run("wait 4.48");
		Assert.True(host.Shown("test"));
		// It is still shown 5.48 s into the race and hidden by 5.5 s.
		host.Run("wait 0.02");
		Assert.False(host.Shown("test"));
	}
}
