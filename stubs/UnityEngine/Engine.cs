// Stand-in for the Unity 4 player loop: scenes registered by build index, frames at a fixed 1/30 s,
// messages found by name (Awake, Start, Update, OnGUI, OnTriggerEnter, Invoke), coroutines,
// rigidbody motion, triggers, delayed Destroy and scene loads. Its public members are the host's:
// the example and the tests register scenes, step frames, press keys, click and read the output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour owner;
			public string method;
			public float time, repeat;
		}

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float wake;
			public int frame;
		}

		const float FrameTime = 1f / 30, Early = 1e-4f;
		static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly List<Routine> routines = new List<Routine> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<(Object obj, float time)> doomed = new List<(Object, float)> ();
		internal static Vector2? click;
		internal static int? pendingLevel;
		static bool loading;
		static int frame;

		/// <summary>Every console line: what scripts print and what a phone would show.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>The draws of the last GUI pass: kind, texture or style, rect.</summary>
		public static readonly List<string> Draws = new List<string> ();
		public static bool quit;

		public static void Register (int index, string name, Action build)
		{
			scenes [index] = (name, build);
		}

		internal static int IndexOf (string name) => scenes.Where (s => s.Value.name == name).Select (s => (int?)s.Key).FirstOrDefault () ?? -1;

		/// <summary>Destroys the scene and builds the one registered under index.</summary>
		public static void Load (int index)
		{
			pendingLevel = null;
			foreach (GameObject g in objects) {
				g.destroyed = true;
			}
			objects.Clear ();
			timers.Clear ();
			routines.Clear ();
			doomed.Clear ();
			touching.Clear ();
			Draws.Clear ();
			Application.loadedLevel = index;
			Output ("scene " + index + " loaded");
			loading = true;
			scenes [index].build ();
			loading = false;
			foreach (GameObject g in objects.ToList ()) {
				Awake (g);
			}
		}

		/// <summary>Takes an object built for the scene out of it, as a prefab to instantiate.</summary>
		public static void Prefab (GameObject prefab)
		{
			objects.Remove (prefab);
			foreach (Transform child in prefab.transform.children) {
				Prefab (child.gameObject);
			}
		}

		public static void Press (KeyCode key) => Input.keys.Add (key);

		public static void PressButton (string buttonName) => Input.buttons.Add (buttonName);

		/// <summary>A touch at a screen point, taken by the first button under it in the next GUI pass.</summary>
		public static void Click (float x, float y) => click = new Vector2 (x, y);

		/// <summary>Active objects of the scene, in the order they were made.</summary>
		public static IEnumerable<GameObject> Live () => objects.Where (g => g.activeInHierarchy).ToList ();

		internal static void Enter (GameObject clone)
		{
			objects.Add (clone);
			foreach (Transform child in clone.transform.children) {
				Enter (child.gameObject);
			}
			Awake (clone);
		}

		internal static void Awake (GameObject g)
		{
			if (loading || !g.activeInHierarchy || !objects.Contains (g)) {
				return;
			}
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().Where (b => !b.awoken).ToList ()) {
				b.awoken = true;
				Send (b, "Awake");
			}
			foreach (Transform child in g.transform.children.ToList ()) {
				Awake (child.gameObject);
			}
		}

		static bool Runs (MonoBehaviour b) => b.enabled && !b.destroyed && !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Behaviours () => Live ().SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();

		static void Guard (Action action, MonoBehaviour b, string method)
		{
			try {
				action ();
			} catch (Exception e) {
				Exception cause = e is TargetInvocationException ? e.InnerException : e;
				Output (cause.GetType ().Name + ": " + cause.Message + " (" + b.GetType ().Name + "." + method + ")");
			}
		}

		/// <summary>Calls the behaviour's method of that name, private or public, if it has one.</summary>
		internal static void Send (MonoBehaviour b, string method, params object[] args)
		{
			if (!methods.TryGetValue ((b.GetType (), method), out MethodInfo info)) {
				info = methods [(b.GetType (), method)] = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (info != null) {
				Guard (() => info.Invoke (b, info.GetParameters ().Length == 0 ? null : args), b, method);
			}
		}

		internal static void Resume (Routine routine)
		{
			Guard (() => {
				if (routine.body.MoveNext ()) {
					routine.frame = frame;
					routine.wake = routine.body.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
					if (!routines.Contains (routine)) {
						routines.Add (routine);
					}
				} else {
					routines.Remove (routine);
				}
			}, routine.owner, "coroutine");
		}

		/// <summary>One frame: Start, Update, Invoke calls and coroutines, physics, OnGUI, Destroys, then a pending scene load.</summary>
		public static void Step ()
		{
			frame++;
			Time.deltaTime = FrameTime;
			Time.time = frame * FrameTime;
			foreach (MonoBehaviour b in Behaviours ().Where (b => !b.started)) {
				if (Runs (b)) {
					b.started = true;
					Send (b, "Start");
				}
			}
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				if (Runs (b)) {
					Send (b, "Update");
				}
			}
			foreach (Timer t in timers.ToList ()) {
				if (timers.Contains (t) && t.time <= Time.time + Early && !t.owner.gameObject.destroyed) {
					if (t.repeat < 0) {
						timers.Remove (t);
					} else {
						t.time += t.repeat;
					}
					Send (t.owner, t.method);
				}
			}
			foreach (Routine r in routines.ToList ()) {
				if (routines.Contains (r) && r.frame < frame && r.wake <= Time.time + Early && !r.owner.gameObject.destroyed) {
					Resume (r);
				}
			}
			Physics.Step ();
			Draws.Clear ();
			foreach (MonoBehaviour b in Behaviours ().Where (b => b.started)) {
				if (Runs (b)) {
					GUI.Reset ();
					Send (b, "OnGUI");
				}
			}
			click = null;
			foreach (var d in doomed.ToList ()) {
				if (d.time <= Time.time + Early) {
					doomed.Remove (d);
					Kill (d.obj);
				}
			}
			Input.keys.Clear ();
			Input.buttons.Clear ();
			if (pendingLevel != null) {
				Load (pendingLevel.Value);
			}
		}

		/// <summary>Sends the message to every script on the object.</summary>
		internal static void Message (GameObject g, string method, object arg)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour> ().ToList ()) {
				Send (b, method, arg);
			}
		}

		internal static void Touch (Collider a, Collider b, bool overlap)
		{
			if (!overlap) {
				touching.Remove ((a, b));
			} else if (touching.Add ((a, b))) {
				Message (a.gameObject, "OnTriggerEnter", b);
				Message (b.gameObject, "OnTriggerEnter", a);
			}
		}

		static void Kill (Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject g) {
				objects.Remove (g);
				g.transform.Attach (null);
				foreach (Transform child in g.transform.children.ToList ()) {
					Kill (child.gameObject);
				}
			} else if (obj is Component c) {
				c.gameObject.components.Remove (c);
			}
		}

		internal static void Draw (string kind, string what, Rect rect)
		{
			Draws.Add (kind + " " + what + " " + rect);
		}

		internal static bool Clicked (Rect rect)
		{
			if (click == null || !rect.Contains (click.Value)) {
				return false;
			}
			click = null;
			return true;
		}
	}
}
