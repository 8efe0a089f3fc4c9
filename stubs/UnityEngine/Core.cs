// Stand-in for the Unity engine's plain types and services that the scripts call: vectors and
// maths, time, input, the components without behaviour, sound, screen, log and application.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);

		/// <summary>The point the fraction t, held between 0 and 1, of the way from a to b.</summary>
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	/// <summary>What the player does this frame; the host sets it.</summary>
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public class Collider : Component { }

	public class Camera : Component { }

	public class AudioSource : Component { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Screen
	{
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static bool isEditor => false;

		/// <summary>Asks the engine for scene n in place of the loaded one, at the end of this frame.</summary>
		public static void LoadLevel(int index) => Engine.pendingScene = index;

		public static void OpenURL(string url) => Console.WriteLine("open in the browser: " + url);
	}
}
