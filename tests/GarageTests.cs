/*
 * Drives the garage scene through a host from Game.Started, which can seed preference keys as
 * name/value pairs, and checks its visible objects, PlayerPrefs and logged output. Commands go in
 * as text through Run or Logged, and state comes back through Get, Shown and PlayerPrefs.
 * Game.Again starts again on the preferences the previous start left, so persistence tests write
 * or change a key first and then call it. One test launches the built program as a separate
 * process and feeds it commands on standard input.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The garage, scene 1, through the example host.</summary>
public class GarageTests
{
	/// <summary>
	/// Returns the label text, so assertions compare strings such as "500" rather than numbers.
	/// </summary>
	static string Score(Host host) => host.Get<GarageManager>().Score.text;
	/// <summary>
	/// Maps a level number to locks[level - 2], so level 2 is index 0 and level 18 is index 16. For
	/// example, Open(host, 7) reads locks[5].
	/// </summary>
	static bool Open(Host host, int level) => host.Get<GarageManager>().locks[level - 2].interactable;

	[Fact]
	public void FirstStartGives500CoinsOnce()
	{
		// A first start with no saved score shows 500 coins. After score is rewritten to 20, the
		// next start shows 20, so the 500 is not granted again.
		Assert.Equal("500", Score(Game.Started()));
		PlayerPrefs.SetInt("score", 20);
		Assert.Equal("20", Score(Game.Again()));
	}

	[Fact]
	public void FourAndThreeStarsLightThatManyTwoLightsNone()
	{
		// With 4 + 3 stars on levels 1 and 2, only the first seven of the 72 star objects are lit.
		// Level 18's 2 stars light nothing but still count toward the total of 4 + 3 + 2 = 9.
		var host = Game.Started(("levelstar1", 4), ("levelstar2", 3), ("levelstar18", 2));
		var stars = host.Get<GarageManager>().damn_stars;
		Assert.Equal(Enumerable.Range(0, 72).Select(i => i < 7), stars.Select(s => s.activeInHierarchy));
		Assert.Equal(9, PlayerPrefs.GetInt("totalstars"));
		Assert.Equal("9", host.Get<GarageManager>().total_stars_text.text);
	}

	[Fact]
	public void LevelOpensOnExactlyTwo()
	{
		// Only a saved value of exactly 2 opens a level. The values 1 and 3 both leave it locked,
		// so the check is equality, not "at least".
		var host = Game.Started(("level 2", 2), ("level 3", 1), ("level 4", 3), ("level 18", 2));
		Assert.True(Open(host, 2));
		Assert.False(Open(host, 3));
		Assert.False(Open(host, 4));
		Assert.True(Open(host, 18));
	}

	[Theory]
	[InlineData(7, 13, false)]
	[InlineData(7, 14, true)]
	[InlineData(13, 29, false)]
	[InlineData(13, 30, true)]
	public void LevelsSevenAndThirteenAlsoNeedTheirStars(int level, int stars, bool open)
	{
		// Fills levelstar1..18 four at a time so the per-level values sum to the wanted total. For
		// stars = 14, levels 1 to 3 get 4 each, level 4 gets 14 - 12 = 2, and the rest clamp to 0.
		// The appended "level N" = 2 opens the level on its own terms, so only the star threshold
		// decides: level 7 needs 14 and level 13 needs 30.
		var saved = Enumerable.Range(1, 18).Select(n => ("levelstar" + n, Math.Clamp(stars - 4 * (n - 1), 0, 4)));
		var host = Game.Started(saved.Append(("level " + level, 2)).ToArray());
		// Confirms the start recomputed totalstars from the per-level keys before the lock is
		// checked.
		Assert.Equal(stars, PlayerPrefs.GetInt("totalstars"));
		Assert.Equal(open, Open(host, level));
	}

	[Theory]
	[InlineData(20, 5000, "ACHIEVEMENT_LOCAL_RIDER_ID 100%")]
	[InlineData(42, 12000, "ACHIEVEMENT_DOMESTIC_RIDER_ID 100%")]
	[InlineData(65, 21000, "ACHIEVEMENT_WORLD_BIKE_RIDER_ID 100%")]
	public void SavedStarsUnlockAchievementsWithTheirCoinsWhenSignedIn(int stars, int coins, string unlocked)
	{
		// A saved totalstars alone gives no achievement and no extra coins at start: the score
		// stays 500 and none are reported.
		var host = Game.Started(("totalstars", stars));
		Assert.Equal("500", Score(host));
		Assert.Contains("none reported", host.Logged("playgamescript.showachivementsui"));
		// Rewrites totalstars right before the race, so the value read on the way back is the one
		// under test, whatever the start stored.
		PlayerPrefs.SetInt("totalstars", stars);
		host.RaceAndReturn(1);
		// Higher thresholds also pay out the lower rewards. At 42 stars the bonus is 12000 = 5000
		// + 7000, and at 65 it is 21000 = 5000 + 7000 + 9000. Only the highest achievement ID is
		// asserted.
		Assert.Equal(500 + coins, PlayerPrefs.GetInt("score"));
		Assert.Contains(unlocked, host.Logged("playgamescript.showachivementsui"));
	}

	[Fact]
	public void RemoveAdsPicksTheAdButtonAndExtraOffSwaps()
	{
		var host = Game.Started();
		// Without Removeadsss, the first ad button shows and the second is hidden.
		// onadmobbtnextraofff swaps them, and a saved Removeadsss of 1 starts already swapped.
		Assert.True(host.Shown("onadmobbtoneeee"));
		Assert.False(host.Shown("onadmobbttwoooo"));
		host.Run("GarageManager.onadmobbtnextraofff");
		Assert.False(host.Shown("onadmobbtoneeee"));
		Assert.True(host.Shown("onadmobbttwoooo"));
		host = Game.Started(("Removeadsss", 1));
		Assert.False(host.Shown("onadmobbtoneeee"));
		Assert.True(host.Shown("onadmobbttwoooo"));
	}

	[Fact]
	public void PlayAndBackMoveBetweenMainAndLevelList()
	{
		var host = Game.Started();
		host.Run("GarageManager.play");
		Assert.False(host.Shown("Main_canvas"));
		Assert.True(host.Shown("level_canvas"));
		host.Run("GarageManager.back_from_chapters_to_main");
		Assert.True(host.Shown("Main_canvas"));
		Assert.False(host.Shown("level_canvas"));
	}

	[Fact]
	public void CarSelectionOpensOnCarZeroWithNoBuyButton()
	{
		// The saved car is 3 and a previous visit browsed to car 2. Reopening still starts at
		// COUNT 0 with car 0 shown, which has no buy button, and browsing leaves CarSelected
		// unchanged.
		var host = Game.Started(("CarSelected", 3));
		host.Run("GarageManager.car_selection");
		host.Run("GarageManager.next_car");
		host.Run("GarageManager.next_car");
		host.Run("GarageManager.back_from_car_selection");
		host.Run("GarageManager.car_selection");
		var garage = host.Get<GarageManager>();
		Assert.Equal(0, garage.COUNT);
		Assert.True(host.Shown("car_selection_canvas"));
		Assert.Equal(new[] { true, false, false, false, false }, garage.CARS.Select(c => c.activeInHierarchy));
		Assert.True(host.Shown("performance_panels[0]"));
		Assert.DoesNotContain(garage.buybuttons, b => b.activeInHierarchy);
		Assert.Equal(3, PlayerPrefs.GetInt("CarSelected"));
		host.Run("GarageManager.next_car");
		Assert.True(host.Shown("CARS[1]"));
	}

	[Fact]
	public void BackFromCarSelectionShowsOnlyTheSavedCar()
	{
		// Leaving the browser shows the saved car 1, not car 2 where browsing stopped.
		var host = Game.Started(("CarSelected", 1));
		host.Run("GarageManager.car_selection");
		host.Run("GarageManager.next_car");
		host.Run("GarageManager.next_car");
		host.Run("GarageManager.back_from_car_selection");
		var garage = host.Get<GarageManager>();
		Assert.Equal(new[] { false, true, false, false, false }, garage.CARS.Select(c => c.activeInHierarchy));
		Assert.DoesNotContain(garage.buybuttons, b => b.activeInHierarchy);
		Assert.True(host.Shown("Main_canvas"));
		Assert.False(host.Shown("car_selection_canvas"));
	}

	[Fact]
	public void CarBrowserStepsWithinZeroToFourShowingBuyButtonsOfCarsNotBought()
	{
		// Only car 2 is bought. buybuttons[i] belongs to car i + 1, so car 1 shows buybuttons[0],
		// car 2 shows none, and car 4 shows buybuttons[3].
		var host = Game.Started(("carsbought2", 1));
		var garage = host.Get<GarageManager>();
		host.Run("GarageManager.car_selection");
		// back_car at COUNT 0 stays at 0, so the lower bound clamps.
		host.Run("GarageManager.back_car");
		Assert.Equal(0, garage.COUNT);
		Assert.True(host.Shown("CARS[0]"));
		host.Run("GarageManager.next_car");
		Assert.True(host.Shown("buybuttons[0]"));
		host.Run("GarageManager.next_car");
		Assert.Equal(new[] { false, false, true, false, false }, garage.CARS.Select(c => c.activeInHierarchy));
		Assert.Equal(new[] { false, false, true, false, false }, garage.performance_panels.Select(c => c.activeInHierarchy));
		Assert.DoesNotContain(garage.buybuttons, b => b.activeInHierarchy);
		// Three presses from car 2 go to 3, then 4, then stay at 4, so the upper bound clamps too.
		for (int press = 0; press < 3; press++)
			host.Run("GarageManager.next_car");
		Assert.Equal(4, garage.COUNT);
		Assert.True(host.Shown("CARS[4]"));
		Assert.True(host.Shown("buybuttons[3]"));
		host.Run("GarageManager.back_car");
		Assert.Equal(3, garage.COUNT);
		Assert.True(host.Shown("buybuttons[2]"));
		Assert.False(host.Shown("buybuttons[3]"));
	}

	[Theory]
	[InlineData(0, 5000)]
	[InlineData(3, 30000)]
	public void BuyingPaysTheExactPriceAndOneCoinShortMovesNothing(int index, int price)
	{
		// Seeds firssst together with the score so the balance under test is exactly the seeded
		// value. Index 0 costs 5000 and index 3 costs 30000.
		var host = Game.Started(("firssst", 1), ("score", price - 1));
		// One coin short, the press leaves the score and carsbought(index + 1) unchanged and opens
		// the not-enough panel. A second press closes it.
		host.Run("GarageManager.buybutton " + index);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("score"));
		Assert.True(host.Shown("Panels_coins_not_enough"));
		Assert.Equal(0, PlayerPrefs.GetInt("carsbought" + (index + 1)));
		host.Run("GarageManager.buybutton " + index);
		Assert.False(host.Shown("Panels_coins_not_enough"));
		host = Game.Started(("firssst", 1), ("score", price));
		// At exactly the price, the purchase succeeds with the score dropping to 0 and
		// carsbought(index + 1) set to 1.
		host.Run("GarageManager.buybutton " + index);
		Assert.Equal("0", Score(host));
		Assert.Equal(1, PlayerPrefs.GetInt("carsbought" + (index + 1)));
	}

	[Fact]
	public void NotEnoughCoinsTwoAndThreeToggle()
	{
		var host = Game.Started();
		// Each of the two not-enough panels toggles on its own. Closing one leaves the other
		// shown.
		host.Run("GarageManager.not_enough_coins2");
		host.Run("GarageManager.not_enough_coins3");
		Assert.True(host.Shown("Panels_coins_not_enough2"));
		Assert.True(host.Shown("Panels_coins_not_enough3"));
		host.Run("GarageManager.not_enough_coins2");
		Assert.False(host.Shown("Panels_coins_not_enough2"));
	}

	[Fact]
	public void ChosenCarIsSavedAndShownOnTheNextStart()
	{
		var host = Game.Started();
		host.Run("GarageManager.car_selection");
		host.Run("GarageManager.next_car");
		host.Run("GarageManager.next_car");
		// From car 0, two next_car presses reach car 2. setcar_gameplay saves that index and moves
		// on to the level list.
		host.Run("GarageManager.setcar_gameplay");
		Assert.Equal(2, PlayerPrefs.GetInt("CarSelected"));
		Assert.True(host.Shown("level_canvas"));
		Assert.False(host.Shown("car_selection_canvas"));
		host = Game.Again();
		Assert.Equal(new[] { false, false, true, false, false }, host.Get<GarageManager>().CARS.Select(c => c.activeInHierarchy));
	}

	[Fact]
	public void LevelCallStoresTheRaceAndLoadsItsSceneAfterTwoSeconds()
	{
		var host = Game.Started();
		// Level 3 stores 2 enemies, 3 enemy laps and 2 laps, sets the static level, and shows the
		// loading canvas.
		host.Run("GarageManager.level_call 3");
		Assert.Equal(2, PlayerPrefs.GetInt("total_enemies"));
		Assert.Equal(3, PlayerPrefs.GetInt("laps_enemies"));
		Assert.Equal(2, PlayerPrefs.GetInt("number_of_laps"));
		Assert.Equal(3, GarageManager.level);
		Assert.True(host.Shown("loading_canvas"));
		// Run returns what the command logged, so an empty string means nothing happened. At 1.96
		// s the scene is still 1, and the load of scene 2 comes by 1.98 s.
		Assert.Equal("", host.Run("wait 1.96"));
		Assert.Equal(1, Engine.loadedScene);
		Assert.StartsWith("scene 2 loaded", host.Run("wait 0.02"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(19)]
	public void LevelOutsideOneToEighteenLoadsNothing(int level)
	{
		var host = Game.Started();
		// For levels 0 and 19 the loading interstitial is still requested. However, no loading
		// canvas appears, no scene loads within 3 s, and no lap count is stored.
		Assert.Contains("the loading interstitial", host.Logged("GarageManager.level_call " + level, "wait 3"));
		Assert.False(host.Shown("loading_canvas"));
		Assert.Equal(1, Engine.loadedScene);
		Assert.Equal(0, PlayerPrefs.GetInt("number_of_laps"));
	}

	[Fact]
	public void AdButtonsAskTheAdServicesAndUnityOnesWaitTenSeconds()
	{
		var host = Game.Started();
		// onfree150 adds 150 coins directly (500 to 650). Both rewarded buttons only log a request
		// and leave the score unchanged.
		host.Run("GarageManager.onfree150");
		Assert.Equal("650", Score(host));
		Assert.Contains("the AdMob rewarded video", host.Logged("GarageManager.onrewardedadmobaditwooooooooo"));
		Assert.Contains("the Unity rewarded video", host.Logged("GarageManager.onrewardedunityadi"));
		var buttons = host.Get<GarageManager>().unity_buttons;
		Assert.DoesNotContain(buttons, b => b.interactable);
		// The Unity rewarded button disables every unity_buttons entry for ten seconds. They are
		// still off at 9.96 s and all back on by 9.98 s.
		host.Run("wait 9.96");
		Assert.DoesNotContain(buttons, b => b.interactable);
		host.Run("wait 0.02");
		Assert.All(buttons, b => Assert.True(b.interactable));
		Assert.Equal("650", Score(host));
	}

	[Fact]
	public void PanelsToggleOpenAndClose()
	{
		var host = Game.Started();
		// Each of these four calls opens its panel on the first press and closes it on the second.
		foreach (var (toggle, panel) in new[] { ("setting", "setting_panel"), ("privacy_policy", "panel_privacy_policy"), ("rate_us", "rate_us_panel"), ("more_games", "more_games_panel") })
		{
			host.Run("GarageManager." + toggle);
			Assert.True(host.Shown(panel));
			host.Run("GarageManager." + toggle);
			Assert.False(host.Shown(panel));
		}
		// Unlike the toggles, two presses here leave the privacy panel open.
		host.Run("GarageManager.onprivacypolicyclickkkkkbtn");
		host.Run("GarageManager.onprivacypolicyclickkkkkbtn");
		Assert.True(host.Shown("panel_privacy_policy"));
		Assert.Contains("open in the browser: https://sites.google.com/view/examplestudio/home", host.Logged("GarageManager.onprivacypolicyyessss"));
		host.Run("GarageManager.onprivacypolicynoooo");
		Assert.False(host.Shown("panel_privacy_policy"));
		host.Run("GarageManager.more_games");
		Assert.Contains("open in the browser: https://play.google.com/store/apps/developer?id=Example+Studio", host.Logged("GarageManager.more_yes"));
		host.Run("GarageManager.more_no");
		Assert.False(host.Shown("more_games_panel"));
	}

	[Fact]
	public void QuitAsksTheAdShowsTheConfirmationAndNoQuitCloses()
	{
		var host = Game.Started();
		// Pressing quit requests the quit interstitial, shows the confirmation and sets quit to 1
		// while heyzap stays 0. no_quit hides the confirmation and sets quit back to 0.
		Assert.Contains("the quit interstitial", host.Logged("GarageManager.quit_pressed"));
		Assert.True(host.Shown("quit_canvas"));
		Assert.Equal(1, PlayerPrefs.GetInt("quit"));
		Assert.Equal(0, PlayerPrefs.GetInt("heyzap"));
		host.Run("GarageManager.no_quit");
		Assert.False(host.Shown("quit_canvas"));
		Assert.Equal(0, PlayerPrefs.GetInt("quit"));
	}

	[Fact]
	public void YesQuitEndsTheProgram()
	{
		// Runs Example.dll as a child process with a temporary preference file path as its
		// argument, so that yes_quit ends only the child.
		var prefs = Path.GetTempFileName();
		var start = new ProcessStartInfo("dotnet", new[] { Path.Combine(AppContext.BaseDirectory, "Example.dll"), prefs }) { RedirectStandardInput = true, RedirectStandardOutput = true };
		using var game = Process.Start(start);
		game.StandardInput.Write("GarageManager.yes_quit\nGarageManager.onfree150\n");
		// Closing standard input marks the end of the commands, so the child does not wait for
		// more.
		game.StandardInput.Close();
		string output = game.StandardOutput.ReadToEnd();
		Assert.True(game.WaitForExit(10000));
		Assert.Contains("Score: 500", output);
		// The onfree150 sent after yes_quit never takes effect, and the child exits with a nonzero
		// code within 10000 ms.
		Assert.DoesNotContain("Score: 650", output);
		Assert.NotEqual(0, game.ExitCode);
		File.Delete(prefs);
	}
}
