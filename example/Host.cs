// The example host: the engine's part and no more. It builds the game's scenes through the engine
// stand-in, passes on the player's presses, drags, touches and triggers, runs the frames, and
// tells what changed on screen and in the sound.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the game from text commands and reports, after each one, only what changed on screen and
/// in the sound. The constructor hooks Build into the engine before loading scene 1, so every scene
/// load goes through Garage or Race. Run turns a line into input, a script call or waiting, and
/// runs frames through Engine.Frame. Changes then compares the scene with the state saved at the
/// last report (reported, reportedDetails, reportedLoads), prints the differences and saves the new
/// state as the baseline.
/// </summary>
public class Host
{
	/// <summary>
	/// Seconds per frame; "wait 2" runs Math.Round(2 / 0.02) = 100 frames, and "wait 0.01" rounds
	/// 0.5 to even, so it runs no frame.
	/// </summary>
	const float FrameTime = 0.02f;
	/// <summary>
	/// loads counts Build calls; a report says "loaded" once when it differs from the count at the
	/// last report, even if several loads happened since.
	/// </summary>
	int loads, reportedLoads;
	/// <summary>
	/// Keyed by object reference, so after a reload every new object counts as unreported and old
	/// objects simply drop out, with no "hidden" line.
	/// </summary>
	Dictionary<GameObject, (bool shown, string text, bool enabled)> reported = new Dictionary<GameObject, (bool, string, bool)>();
	Dictionary<(GameObject, string), string> reportedDetails;
	// What an object's details are before anything sets them.
	static readonly Dictionary<string, string> Blank = new Dictionary<string, string> { ["angles"] = "0, 0, 0", ["position"] = "0, 0, 0", ["value"] = "0", ["control"] = "off", ["target"] = "none" };

	/// <summary>A new start of the game: the garage, scene 1, is loaded and awake; its first frame has not run.</summary>
	public Host()
	{
		Engine.Reset();
		Engine.Build = Build;
		Engine.Load(1);
		// Only the scene-free keys (volume, sleep) become the baseline, so the first report lists
		// each object detail that differs from Blank, such as the garage camera's angles 15, 180,
		// 0.
		reportedDetails = Details().Where(d => d.Key.Item1 == null).ToDictionary(d => d.Key, d => d.Value);
	}

	/// <summary>The loaded scene's component of that type.</summary>
	public T Get<T>() where T : Component => Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

	/// <summary>
	/// The first object with that name, or null.
	/// </summary>
	public GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

	/// <summary>Runs one command line and tells what changed since the last one.</summary>
	public string Run(string line)
	{
		// An empty line makes words[0] throw IndexOutOfRangeException, which is reported as not
		// understood.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (words[0])
			{
				case "wait":
					for (int frames = (int)Math.Round(Number(words[1]) / FrameTime); frames > 0; frames--)
						Engine.Frame(FrameTime);
					break;
				case "drag":
					// The rotobj's drag handler reads the "Mouse X" axis, which stays set for the
					// call and one frame and is then cleared.
					var stand = Get<rotobj>();
					if (stand == null)
						return "no rotobj in scene " + Engine.loadedScene + "\n";
					Input.axes["Mouse X"] = Number(words[1]);
					Send(stand, "OnMouseDrag", null);
					Engine.Frame(FrameTime);
					Input.axes.Clear();
					break;
				case "touch":
					// For example, "touch moved 100 200"; the phase name ignores case, and an
					// unknown one throws ArgumentException.
					Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase>(words[1], true), position = new Vector2(Number(words[2]), Number(words[3])) } };
					Engine.Frame(FrameTime);
					Input.touches = new Touch[0];
					break;
				default:
					// "Type.method [value]", for example "GarageManager.level_call 3"; the script
					// is the first component of that type name on any object, hidden or shown.
					var call = words[0].Split('.');
					var script = Engine.objects.SelectMany(o => o.components).FirstOrDefault(c => c.GetType().Name == call[0]);
					if (script == null || call.Length != 2)
						return "no " + words[0] + " in scene " + Engine.loadedScene + "\n";
					// Only the first word after the call is passed on; any further words are
					// ignored.
					Send(script, call[1], words.Length > 1 ? words[1] : null);
					Engine.Frame(FrameTime);
					break;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException || e is MissingMethodException)
		{
			// No report is made here, so changes made before the failure stay unreported until the
			// next successful command.
			return "not understood: " + line + " (" + e.Message + ")\n";
		}
		return Changes();
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	/// <summary>
	/// For example, 0.5 gives "0.5", 1/3 gives "0.33" and 2 gives "2".
	/// </summary>
	static string Number(float value) => value.ToString("0.##", CultureInfo.InvariantCulture);

	static string Numbers(Vector3 v) => Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z);

	/// <summary>Calls a script's method as a button, slider or collider would; a Collider comes from an object tagged with the value.</summary>
	static void Send(Component script, string method, string value)
	{
		// The match is by name and by parameter count alone: 0 without a value, 1 with one.
		var found = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (value == null ? 0 : 1));
		if (found == null)
			throw new MissingMethodException(script.GetType().Name, method);
		object argument = null;
		if (value != null)
		{
			var type = found.GetParameters()[0].ParameterType;
			if (type == typeof(Collider))
			{
				// The new object joins Engine.objects, but Changes and Details skip objects that
				// have a Collider, so it never shows in a report.
				var other = new GameObject(value) { tag = value };
				argument = other.AddComponent<Collider>();
			}
			else
				argument = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
		// DoNotWrapExceptions lets a script's own exception surface as itself instead of a
		// TargetInvocationException.
		found.Invoke(script, BindingFlags.DoNotWrapExceptions, null, argument == null ? null : new[] { argument }, null);
	}

	/// <summary>The scene loaded, objects shown or hidden, buttons enabled or disabled, texts and other details since the last report.</summary>
	string Changes()
	{
		var lines = new List<string>();
		if (loads != reportedLoads)
			lines.Add("scene " + Engine.loadedScene + " loaded");
		var now = Engine.objects.Where(o => o.GetComponent<Collider>() == null)
			.ToDictionary(o => o, o => (shown: o.activeInHierarchy, text: o.GetComponent<Text>()?.text, enabled: o.GetComponent<Button>()?.interactable ?? true));
		// An object never reported counts as hidden and enabled, with empty text if it has a Text.
		// So a new shown object is listed as shown, a new disabled button as disabled, and an
		// empty new Text not at all.
		var was = now.ToDictionary(p => p.Key, p => reported.TryGetValue(p.Key, out var state) ? state : (shown: false, text: p.Value.text == null ? null : "", enabled: true));
		void List(string change, Func<GameObject, bool> changed)
		{
			var names = now.Keys.Where(changed).Select(o => o.name).ToList();
			if (names.Count > 0)
				lines.Add(change + ": " + string.Join(", ", names));
		}
		List("shown", o => now[o].shown && !was[o].shown);
		List("hidden", o => !now[o].shown && was[o].shown);
		List("enabled", o => now[o].enabled && !was[o].enabled);
		List("disabled", o => !now[o].enabled && was[o].enabled);
		// Text changes are listed one object per line, after the grouped show, hide, enable and
		// disable lines.
		lines.AddRange(now.Keys.Where(o => now[o].text != was[o].text).Select(o => o.name + ": " + now[o].text));
		var details = Details();
		// Blank is looked up only for per-object details; the volume and sleep keys are always in
		// reportedDetails from the constructor on.
		lines.AddRange(details.Where(d => d.Value != (reportedDetails.TryGetValue(d.Key, out var value) ? value : Blank[d.Key.Item2]))
			.Select(d => (d.Key.Item1 == null ? "" : d.Key.Item1.name + " ") + d.Key.Item2 + ": " + d.Value));
		// These become the baseline for the next report, whether or not anything was printed.
		reported = now;
		reportedDetails = details;
		reportedLoads = loads;
		return string.Concat(lines.Select(l => l + "\n"));
	}

	/// <summary>The sound volume, the screen's sleep setting, and each object's angles, position, slider value, bike control and camera target.</summary>
	static Dictionary<(GameObject, string), string> Details()
	{
		var details = new Dictionary<(GameObject, string), string>
		{
			[(null, "sound volume")] = Number(AudioListener.volume),
			[(null, "screen sleep")] = Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never" : "system setting",
		};
		// Collider objects are skipped here too, matching Changes.
		foreach (var o in Engine.objects.Where(o => o.GetComponent<Collider>() == null))
		{
			details[(o, "angles")] = Numbers(o.transform.eulerAngles);
			details[(o, "position")] = Numbers(o.transform.position);
			if (o.GetComponent<Slider>() is Slider slider)
				details[(o, "value")] = Number(slider.value);
			if (o.GetComponent<BikeControl>() is BikeControl bike)
				details[(o, "control")] = bike.activeControl ? "on" : "off";
			if (o.GetComponent<BikeCamera>() is BikeCamera camera)
				details[(o, "target")] = camera.target == null ? "none" : camera.target.gameObject.name;
		}
		return details;
	}

	/// <summary>
	/// Scenes outside 1-4 stay empty but still count as a load.
	/// </summary>
	void Build(int scene)
	{
		loads++;
		if (scene == 1)
			Garage();
		else if (scene >= 2 && scene <= 4)
			Race(scene);
	}

	static GameObject Shown(string name) => new GameObject(name);

	static GameObject Hidden(string name)
	{
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}

	static GameObject[] Hidden(string name, int count) => Enumerable.Range(0, count).Select(i => Hidden(name + "[" + i + "]")).ToArray();

	/// <summary>
	/// Each button gets its own shown object, named with its index, such as locks[0].
	/// </summary>
	static Button[] Buttons(string name, int count, bool enabled) => Enumerable.Range(0, count).Select(i => Shown(name + "[" + i + "]").AddComponent<Button>()).Select(b => { b.interactable = enabled; return b; }).ToArray();

	/// <summary>Scene 1: the garage, its menus and panels, the sign-in, the settings and the car stand.</summary>
	static void Garage()
	{
		// The holder stays hidden while its fields are set, because adding GarageManager to a
		// shown object would call its Awake at once, before they exist.
		var holder = Hidden("GarageManager");
		var garage = holder.AddComponent<GarageManager>();
		// Each listed public field gets a hidden object with the field's name.
		foreach (var field in new[] { "Main_canvas", "car_selection_canvas", "level_canvas", "loading_canvas", "quit_canvas", "setting_panel", "panel_privacy_policy", "rate_us_panel", "more_games_panel", "Panels_coins_not_enough", "Panels_coins_not_enough2", "Panels_coins_not_enough3", "onadmobbtoneeee", "onadmobbttwoooo" })
			typeof(GarageManager).GetField(field).SetValue(garage, Hidden(field));
		garage.CARS = Hidden("CARS", 5);
		garage.performance_panels = Hidden("performance_panels", 5);
		garage.buybuttons = Hidden("buybuttons", 5);
		garage.damn_stars = Hidden("damn_stars", 72);
		garage.locks = Buttons("locks", 17, false);
		garage.unity_buttons = Buttons("unity_buttons", 3, true);
		garage.Score = Shown("Score").AddComponent<Text>();
		garage.total_stars_text = Shown("total_stars_text").AddComponent<Text>();
		Shown("playgamescript").AddComponent<playgamescript>();
		// Showing the holder wakes GarageManager now, with all of its fields in place.
		holder.SetActive(true);
		Shown("value_s").AddComponent<value_s>().volume = Shown("volume slider").AddComponent<Slider>();
		Shown("value_slider_2").AddComponent<value_slider_2>().sensitivity = Shown("sensitivity slider").AddComponent<Slider>();
		Shown("car stand").AddComponent<rotobj>();
		var camera = Shown("garage camera").AddComponent<Camera>();
		// These angles appear in the first report, since they differ from Blank.
		camera.transform.eulerAngles = new Vector3(15, 180, 0);
		Shown("swiper").AddComponent<swiper>().cam = camera;
		Shown("mysound").AddComponent<mysound>().my = Shown("music").AddComponent<AudioSource>();
	}

	/// <summary>Scenes 2, 3 and 4: the races of levels 1-6, 7-12 and 13-18.</summary>
	static void Race(int scene)
	{
		var manager = Shown("race manager");
		if (scene == 2)
			manager.AddComponent<bike_level1_manager>();
		else if (scene == 3)
			manager.AddComponent<bike_level2_manager>();
		else
			manager.AddComponent<bike_level3_manager>();
		Shown("finish line").AddComponent<mylapcount>();
		// The level-end camera stays hidden until camerabikeendsss.oncameralevelendsmthd shows it.
		Shown("camerabikeendsss").AddComponent<camerabikeendsss>().cameralevelend = Hidden("level end camera");
		var bikes = Shown("mybikechange").AddComponent<mybikechange>();
		bikes.shhhcamera = Shown("bike camera").AddComponent<BikeCamera>().transform;
		// Both bikes start with control off, so reports list a change when mybikechange turns one
		// on.
		bikes.bikes = new[] { Bike("bike 0"), Bike("bike 1") };
		Shown("switch_off_script").AddComponent<switch_off_script>();
		var glide = Shown("test").AddComponent<test>();
		glide.rcc = Shown("test target").transform;
		// Placed 100 units ahead on z, so that test has a target to move toward.
		glide.rcc.position = new Vector3(0, 0, 100);
	}

	/// <summary>
	/// Builds a bike with its own view and rider objects, both shown, and returns the bike's
	/// transform for mybikechange.
	/// </summary>
	static Transform Bike(string name)
	{
		var bike = Shown(name).AddComponent<BikeControl>();
		bike.bikeSetting.cameraSwitchView.Add(Shown(name + " view").transform);
		bike.bikeSetting.bikerMan = Shown(name + " rider").transform;
		return bike.transform;
	}
}
