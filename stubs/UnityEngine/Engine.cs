// Stand-in for the engine's player loop: it is not Unity. It holds the loaded scene and runs the
// scripts' lifecycle one frame at a time for a host (the player program, the tests), and lets the
// host deliver what the real engine's input and physics would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator body;
		internal object wait;
		internal int frame;
		internal float until;
		internal bool done;

		internal Coroutine (MonoBehaviour owner, IEnumerator body)
		{
			this.owner = owner;
			this.body = body;
		}
	}

	public static class Engine
	{
		public const float FrameTime = 1 / 30f;

		internal sealed class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due, rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroyQueue = new List<Object> ();
		internal static readonly List<Coroutine> routines = new List<Coroutine> ();
		internal static readonly List<Invocation> invocations = new List<Invocation> ();
		static int pendingLevel = -1;
		static bool inFrame;

		/// <summary>Set by the host: fills level n with its scripts and gives the level's name.</summary>
		public static Func<int, string> LevelLoader;

		/// <summary>True once the game has called Application.Quit.</summary>
		public static bool Quit { get; internal set; }

		/// <summary>Runs frames for the given seconds of unscaled time, 30 a second.</summary>
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / FrameTime); i > 0 && !Quit; i--)
				Frame ();
		}

		/// <summary>One frame of 1/30 s, in Unity's order; the host's events (taps, messages, contacts)
		/// are delivered after the Starts and before the Updates, as the engine's input and physics are.</summary>
		public static void Frame (Action events = null)
		{
			inFrame = true;
			Time.frameCount++;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;

			List<MonoBehaviour> fresh;
			while ((fresh = Behaviours ().Where (b => !b.started && b.enabled).ToList ()).Count > 0)
				foreach (MonoBehaviour b in fresh) {
					b.started = true;
					b.Call ("Start", false, null);
				}
			if (events != null)
				events ();
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && !b.destroyed)
					b.Call ("Update", false, null);

			foreach (Invocation i in invocations.ToArray ()) {
				if (i.owner.destroyed)
					invocations.Remove (i);
				else if (i.due <= Time.time && invocations.Contains (i)) {
					i.due += i.rate;
					i.owner.Call (i.method, false, null);
				}
			}

			foreach (Coroutine c in routines.ToArray ())
				if (!(c.wait is WaitForEndOfFrame) && Due (c))
					Step (c);
			foreach (Coroutine c in routines.ToArray ())
				if (c.wait is WaitForEndOfFrame && !c.done)
					Step (c);
			routines.RemoveAll (c => c.done || c.owner.destroyed || c.owner.gameObject != null && !c.owner.gameObject.activeInHierarchy);

			while (destroyQueue.Count > 0) {
				Object o = destroyQueue [0];
				destroyQueue.RemoveAt (0);
				Kill (o);
			}
			inFrame = false;
			Input.Clear ();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel (level);
			}
		}

		static bool Due (Coroutine c)
		{
			if (c.done || c.frame >= Time.frameCount && !(c.wait is Coroutine))
				return false;
			if (c.wait is WaitForSeconds)
				return Time.time >= c.until;
			return !(c.wait is Coroutine inner) || inner.done;
		}

		/// <summary>Runs a coroutine to its next yield.</summary>
		internal static void Step (Coroutine c)
		{
			try {
				if (!c.body.MoveNext ()) {
					c.done = true;
					return;
				}
				object y = c.body.Current;
				c.frame = Time.frameCount;
				c.wait = y is IEnumerator nested ? c.owner.StartCoroutine (nested) : y;
				if (y is WaitForSeconds w)
					c.until = Time.time + w.seconds;
			} catch (Exception e) {
				c.done = true;
				Report (e);
			}
		}

		static List<MonoBehaviour> Behaviours ()
		{
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).Where (b => !b.destroyed).ToList ();
		}

		static void Kill (Object o)
		{
			if (o.destroyed)
				return;
			o.destroyed = true;
			if (o is GameObject g) {
				foreach (Transform child in g.transform.Children.ToArray ())
					Kill (child.gameObject);
				g.transform.parent = null;
				foreach (Component c in g.components.ToArray ())
					Kill (c);
				objects.Remove (g);
			} else if (o is Component c) {
				if (c is MonoBehaviour b)
					b.Call ("OnDestroy", false, null);
				c.gameObject.components.Remove (c);
			}
		}

		/// <summary>Loads level n at once: called by the host, or at the end of the frame that asked for it.</summary>
		public static void LoadLevel (int n)
		{
			if (inFrame) {
				pendingLevel = n;
				return;
			}
			foreach (GameObject g in objects.ToArray ())
				if (!g.keptOnLoad && g.transform.parent == null)
					Kill (g);
			Console.WriteLine ("level " + n);
			Application.loadedLevel = n;
			Application.loadedLevelName = LevelLoader == null ? string.Empty : LevelLoader (n);
		}

		/// <summary>Prints an exception as Unity's console would.</summary>
		internal static void Report (Exception e)
		{
			string at = (e.StackTrace ?? string.Empty).Split ('\n') [0].Trim ();
			Console.WriteLine (e.GetType ().Name + ": " + e.Message + (at.Length > 0 ? " (" + at + ")" : string.Empty));
		}

		internal static GameObject Find (string name, bool inactiveToo)
		{
			return objects.FirstOrDefault (o => o.name == name && !o.destroyed && (inactiveToo || o.activeInHierarchy));
		}

		internal static Type TypeNamed (string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (className) ?? a.GetType ("UnityEngine." + className)).FirstOrDefault (t => t != null && typeof(Component).IsAssignableFrom (t));
			if (type == null)
				throw new ArgumentException ("no component class " + className);
			return type;
		}

		/// <summary>The mouse is at a screen point, with its button pressed or released in the next frame.</summary>
		public static void Mouse (Vector3 screenPoint, bool press, bool release)
		{
			Input.mousePosition = screenPoint;
			Input.buttonDown = press;
			Input.buttonUp = release;
		}

		/// <summary>The key is down in the next frame.</summary>
		public static void Key (KeyCode key) { Input.key = key; }

		/// <summary>OnMouseDown, OnMouseDrag or OnMouseUp to an object's scripts.</summary>
		public static void MouseMessage (GameObject target, string message) { target.Send (message, false, null); }

		public static void Trigger (GameObject target, GameObject other) { target.Send ("OnTriggerEnter", true, other.collider); }

		public static void Collide (GameObject target, GameObject other)
		{
			target.Send ("OnCollisionEnter2D", true, new Collision2D (other));
			target.Send ("OnCollisionEnter", true, new Collision (other));
		}

		/// <summary>An empty scene at time 0, for a fresh start.</summary>
		public static void Reset ()
		{
			objects.Clear ();
			destroyQueue.Clear ();
			routines.Clear ();
			invocations.Clear ();
			pendingLevel = -1;
			Quit = false;
			Time.time = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Input.Clear ();
		}
	}
}
