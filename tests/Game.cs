using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example host does, with its prefs in memory.</summary>
static class Game
{
	/// <summary>A first start with these prefs saved: the garage is awake, its first frame has not run.</summary>
	public static Host Loaded(params (string key, int value)[] saved)
	{
		PlayerPrefs.Use(null);
		foreach (var (key, value) in saved)
			PlayerPrefs.SetInt(key, value);
		return new Host();
	}

	/// <summary>A first start with these prefs saved, after its first frame.</summary>
	public static Host Started(params (string key, int value)[] saved)
	{
		var host = Loaded(saved);
		host.Run("wait 0.02");
		return host;
	}

	/// <summary>The next start, keeping the prefs, after its first frame.</summary>
	public static Host Again()
	{
		var host = new Host();
		host.Run("wait 0.02");
		return host;
	}

	/// <summary>Races the level from the garage and comes back by the race's next button.</summary>
	public static void RaceAndReturn(this Host host, int level)
	{
		host.Run("GarageManager.level_call " + level);
		host.Run("wait 2");
		host.Run(new[] { "", "", "bike_level1_manager", "bike_level2_manager", "bike_level3_manager" }[Engine.loadedScene] + ".onnextpressed");
	}

	public static bool Shown(this Host host, string name) => host.Find(name).activeInHierarchy;

	/// <summary>What the game writes to standard output while the commands run.</summary>
	public static string Logged(this Host host, params string[] commands)
	{
		var output = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try
		{
			foreach (var command in commands)
				host.Run(command);
		}
		finally
		{
			Console.SetOut(output);
		}
		return log.ToString();
	}
}
