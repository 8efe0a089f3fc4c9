// Stand-in for the Unity engine's scenes and frames: the objects of the loaded scene, their
// components, Awake, Start, Update and FixedUpdate, Invoke and coroutines. Engine is the host's
// handle on it: the host builds each scene and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds scene n into the emptied scene; the host sets it.</summary>
		public static Action<int> Build;
		public static int loadedScene = -1;
		public static double time;
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(double due, MonoBehaviour owner, string method)> invokes = new List<(double, MonoBehaviour, string)>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static int pendingScene = -1;
		// A wait that ends within this much of a frame's time ends in that frame.
		const double Slack = 1e-4;

		/// <summary>A new start of the program: no scene, no time, no input, no platform.</summary>
		public static void Reset()
		{
			Empty();
			loadedScene = -1;
			time = 0;
			Time.deltaTime = 0;
			Input.touches = new Touch[0];
			Input.axes.Clear();
			AudioListener.volume = 1;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Social.Active = null;
		}

		/// <summary>Replaces the loaded scene with scene n.</summary>
		public static void Load(int n)
		{
			Empty();
			loadedScene = n;
			Build(n);
		}

		static void Empty()
		{
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			pendingScene = -1;
		}

		/// <summary>One frame of dt seconds, then the scene load that it asked for.</summary>
		public static void Frame(float dt)
		{
			time += dt;
			Time.deltaTime = dt;
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (var behaviour in Behaviours())
				behaviour.Call("FixedUpdate");
			foreach (var behaviour in Behaviours())
				behaviour.Call("Update");
			foreach (var call in invokes.Where(i => i.due <= time + Slack).ToList())
			{
				invokes.Remove(call);
				call.owner.Call(call.method);
			}
			foreach (var routine in routines.Where(r => r.due <= time + Slack).ToList())
				if (routines.Contains(routine))
					routine.Step();
			if (pendingScene >= 0)
				Load(pendingScene);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			foreach (var behaviour in objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList())
				if (behaviour.gameObject.activeInHierarchy)
					yield return behaviour;
		}
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => active;

		/// <summary>Showing an object wakes its behaviours the first time; hiding it stops their coroutines.</summary>
		public void SetActive(bool value)
		{
			active = value;
			if (value)
				foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
					behaviour.Wake();
			else
				Engine.routines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (active && component is MonoBehaviour behaviour)
				behaviour.Wake();
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		/// <summary>Turns about a world axis such as Vector3.up through the object's own position, by angle in radians.</summary>
		public void RotateAround(Vector3 axis, float angle)
		{
			float degrees = angle / Mathf.Deg2Rad;
			eulerAngles = new Vector3(Turn(eulerAngles.x, axis.x * degrees), Turn(eulerAngles.y, axis.y * degrees), Turn(eulerAngles.z, axis.z * degrees));
		}

		static float Turn(float angle, float degrees) => ((angle + degrees) % 360 + 360) % 360;
	}

	public class MonoBehaviour : Component
	{
		internal bool awake, started;

		internal void Wake()
		{
			if (awake)
				return;
			awake = true;
			Call("Awake");
		}

		/// <summary>Calls the parameterless method of that name, as the engine calls its messages.</summary>
		internal void Call(string method)
		{
			var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			found?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public void Invoke(string methodName, float time) => Engine.invokes.Add((Engine.time + time, this, methodName));

		public void StartCoroutine(IEnumerator routine) => new Routine(this, routine).Step();
	}

	internal class Routine
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator steps;
		internal double due;

		internal Routine(MonoBehaviour owner, IEnumerator steps)
		{
			this.owner = owner;
			this.steps = steps;
		}

		/// <summary>Runs up to the next yield and waits as long as it asks.</summary>
		internal void Step()
		{
			Engine.routines.Remove(this);
			if (!steps.MoveNext())
				return;
			due = Engine.time + (steps.Current is WaitForSeconds wait ? wait.seconds : 0);
			Engine.routines.Add(this);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
