// Stand-in for UnityEngine's objects and components: a plain scene of GameObjects that the
// stand-in Engine runs one frame at a time. Not the engine; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static void Destroy (Object obj)
		{
			if (obj != null)
				Engine.destroyQueue.Add (obj);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? (target is Component c ? c.gameObject : null);
			if (go != null)
				go.keptOnLoad = true;
		}

		/// <summary>A copy of a GameObject with its tag and its components' public fields.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject is accepted, because the cast throws for anything else. Its
			// children are not copied, and only public instance fields are. Unity's Instantiate
			// clones any Object with its whole hierarchy and serialized state.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				if (c is Transform || c is iTween)
					continue;
				Component added = copy.Attach (c.GetType ());
				foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
					f.SetValue (added, f.GetValue (c));
			}
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		bool active = true;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = (Transform)Attach (typeof(Transform));
			Engine.objects.Add (this);
		}

		/// <summary>The active object of that name, or a blank placeholder for the missing scene object.</summary>
		public static GameObject Find (string name)
		{
			// A missing name gives a new empty object here; Unity's GameObject.Find returns null.
			return Engine.Find (name, false) ?? new GameObject (name);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// No OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }
		public Component AddComponent (string className) { return AddComponent (Engine.TypeNamed (className)); }

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (Get (r.type) == null)
					AddComponent (r.type);
			// Awake and OnEnable are not called here, unlike Unity; Start comes later, in the
			// engine's next frame.
			return Attach (type);
		}

		internal Component Attach (Type type)
		{
			Component c = (Component)Activator.CreateInstance (type, true);
			c.go = this;
			components.Add (c);
			return c;
		}

		internal Component Get (Type type)
		{
			return components.Find (c => type.IsInstanceOfType (c) && !c.destroyed);
		}

		/// <summary>The T it holds, or a blank placeholder T added to it.</summary>
		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }
		/// <summary>
		/// A missing component is added blank instead of giving null as in Unity, and the renderer,
		/// audio, particleSystem and collider shortcuts below do the same.
		/// </summary>
		internal Component GetComponent (Type type) { return Get (type) ?? AddComponent (type); }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		/// <summary>
		/// A message with no receiver is ignored silently; Unity's default SendMessage logs an
		/// error.
		/// </summary>
		public void SendMessage (string methodName) { Send (methodName, false, null); }
		public void SendMessage (string methodName, object value) { Send (methodName, true, value); }

		internal void Send (string methodName, bool hasValue, object value)
		{
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && !b.destroyed)
					b.Call (methodName, hasValue, value);
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go == null ? null : go.transform; } }
		public override string name { get { return go == null ? null : go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public Renderer renderer { get { return go.renderer; } }
		public AudioSource audio { get { return go.audio; } }
		public ParticleSystem particleSystem { get { return go.particleSystem; } }
		public Collider collider { get { return go.collider; } }
		public T GetComponent<T> () where T : Component { return go.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Debug.Log (message); }

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine (this, routine);
			Engine.routines.Add (c);
			Engine.Step (c);
			return c;
		}

		public void StopCoroutine (IEnumerator routine)
		{
			foreach (Coroutine c in Engine.routines)
				if (c.owner == this && c.body == routine)
					c.done = true;
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			Engine.invocations.Add (new Engine.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke (string methodName)
		{
			Engine.invocations.RemoveAll (i => i.owner == this && i.method == methodName);
		}

		/// <summary>Calls a method of this script by name, as Unity's messages do; an exception is printed.</summary>
		internal void Call (string methodName, bool hasValue, object value)
		{
			MethodInfo method = null;
			foreach (MethodInfo m in GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (m.Name != methodName)
					continue;
				int count = m.GetParameters ().Length;
				if (hasValue && count == 1 || count == 0 && method == null)
					method = m;
			}
			if (method == null)
				return;
			try {
				object[] args = new object[0];
				if (method.GetParameters ().Length == 1) {
					Type type = method.GetParameters () [0].ParameterType;
					args = new[] { value == null || type.IsInstanceOfType (value) ? value : Convert.ChangeType (value, type, System.Globalization.CultureInfo.InvariantCulture) };
				}
				object result = method.Invoke (this, args);
				if (result is IEnumerator routine)
					StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Engine.Report (e.InnerException);
			} catch (Exception e) {
				Engine.Report (e);
			}
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			// Only the parent's position is added; Unity also applies the parent's rotation and
			// scale.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			if (index < 0 || index >= children.Count)
				throw new IndexOutOfRangeException ("Transform child out of bounds");
			return children [index];
		}

		internal List<Transform> Children { get { return children; } }

		/// <summary>
		/// The translation is added in world space; Unity's default Translate moves along the
		/// object's own rotated axes.
		/// </summary>
		public void Translate (Vector3 translation) { position = position + translation; }
	}

	public class Material
	{
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Renderer : Behaviour
	{
		public int sortingOrder;
		public Material material = new Material ();
	}

	public class MeshRenderer : Renderer
	{
	}

	/// <summary>Plays nothing: each sound played is printed with its object's name.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; Console.WriteLine ("sound: " + name); }
		public void Stop () { isPlaying = false; }
	}

	public class ParticleSystem : Component
	{
		public void Play () { }
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public Bounds bounds {
			get {
				Vector3 s = transform.localScale;
				Vector3 scaled = new Vector3 (Math.Abs (size.x * s.x), Math.Abs (size.y * s.y), Math.Abs (size.z * s.z));
				return new Bounds (transform.position + new Vector3 (center.x * s.x, center.y * s.y, center.z * s.z), scaled);
			}
		}
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		internal Collision (GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
	}

	public class Collision2D
	{
		internal Collision2D (GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
	}

	/// <summary>An orthographic camera: 100 screen pixels to a world unit, world (0,0) at the screen's centre.</summary>
	public class Camera : Behaviour
	{
		/// <summary>
		/// One fixed camera, never null and tied to no scene object, where Unity finds the enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main { get; } = new Camera ();

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			return new Vector3 (p.x * 100 + Screen.width / 2f, p.y * 100 + Screen.height / 2f, p.z);
		}

		public Vector3 ScreenToWorldPoint (Vector3 p)
		{
			return new Vector3 ((p.x - Screen.width / 2f) / 100, (p.y - Screen.height / 2f) / 100, p.z);
		}
	}
}
