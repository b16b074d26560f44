// The game's start: a console player that does the engine's part and no more. It loads the levels
// with their scripts, runs frames on the engine stand-in and passes a user's typed taps and
// messages on, one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Each level's scene: the scripts that run its screen, each on a GameObject named after its class, and what they rely on.</summary>
public static class Levels
{
	/// <summary>
	/// Indexed by level number. Fill adds one GameObject per listed type, so a level with two
	/// scripts gets two objects, and the first type's name becomes the level's name. Scenes is read
	/// with the same n, so it must keep the same length and order as this array.
	/// </summary>
	public static readonly Type[][] Scripts = {
		new[] { typeof(IC_Splash) },
		new[] { typeof(IC_Mainmenu) },
		new[] { typeof(IC_SelectionScene) },
		new[] { typeof(IC_SelectionFlavor) },
		new[] { typeof(Scene1) },
		new[] { typeof(minigame) },
		new[] { typeof(MixingMachine) },
		new[] { typeof(biscuitScene) },
		new[] { typeof(addson) },
		new[] { typeof(FinalScene), typeof(FSCMainScript) },
		new[] { typeof(SSTouchScript), typeof(StoreSound) },
	};

	static readonly string[] Flavours = { "choclate", "banana", "mango", "orange", "grapes", "strawberry" };
	/// <summary>
	/// Level 8 pairs each topping with the numbers 1 to 4, which gives 20 objects, bunty1 to face4,
	/// each tagged with its number as text, for example "set fruit3 tag 3".
	/// </summary>
	static readonly string[] Toppings = { "bunty", "cookie", "fruit", "syrup", "face" };
	/// <summary>
	/// Level 9 makes each of these a child of a buttons object, for example "add buttons/Btn_Home
	/// tk2dButton".
	/// </summary>
	static readonly string[] Tools = { "Btn_Home", "Btn_replay", "Btn_camera", "Btn_facebook" };
	/// <summary>
	/// Levels 1 and 9 both use this line, and it runs right after the dialog's Rating script is
	/// added, placing it at x -16, y 0.
	/// </summary>
	const string RatingOffScreen = "set RatingDialog transform.position -16,0";

	/// <summary>What else each level's scene holds for its scripts, as the player's own add and set lines.</summary>
	public static readonly string[][] Scenes = {
		new[] { "add LockInApps LockInApps", "add SoomlaFoo SoomlaFoo", "set SoomlaFoo SoomlaFoo.purchaseIDs noads,waffles,addons,flavours" },
		new[] { "add RatingDialog Rating", RatingOffScreen },
		new string[0],
		Flavours.Select (f => "add Flavours/" + f + " tk2dButton").ToArray (),
		new[] { "add egg Drag", "set egg tag egg", "set egg transform.position -3,1.5", "add bowl EggWorking", "set MilkBottleBtn tag milk",
			"set MilkBottleBtn transform.position 2.576828,1.223755", "set IcecreamPowderBtn tag powder", "set IcecreamPowderBtn transform.position 3.832694,0.8828773",
			"set mixer tag mixer", "set mixer transform.position -2.943385,-0.08863045" },
		new[] { "add buntyBowl Bunties", "set buntyBowl transform.position -3.25,0", "add tofeesBowl tofees", "set tofeesBowl transform.position 3.08,0",
			"set bunty tag bunties", "set bunty transform.position 0,10", "set tofee tag tofees", "set tofee transform.position 0,10",
			"set minigame minigame.candies bunty,tofee", "set progressBar transform.localScale 1,0", "set nextBtn tk2dButton.enabled false" },
		new[] { "add IceCube Drag", "set IceCube transform.position -2,-2.5", "add spoon/flavorInSpoon tk2dSprite", "set spoon transform.position -4,1",
			"add flavorInBowl BoxCollider", "set flavorInBowl transform.position -1.5,2", "set machine transform.position 1.871423,-0.5625278" },
		new string[0],
		new[] { "add cookieObj itemsDrag", "add fruitObj itemsDrag" }.Concat (from t in Toppings from n in Enumerable.Range (1, 4) select "set " + t + n + " tag " + n).ToArray (),
		new[] { "add RatingDialog Rating", RatingOffScreen, "set FSCMainScript FSCMainScript.btn btn" }.Concat (Tools.Select (b => "add buttons/" + b + " tk2dButton")).ToArray (),
		new string[0],
	};

	/// <summary>Fills level n with its scripts and its scene, and gives its name, the name of its first script.</summary>
	public static string Fill (int n)
	{
		// An out-of-range level adds nothing and gives an empty name, and the engine has already
		// cleared the old scene by then.
		if (n < 0 || n >= Scripts.Length)
			return string.Empty;
		// Objects are made before the scene lines run, so a line such as "set minigame
		// minigame.candies ..." finds the script's object through Obj instead of making an empty
		// one.
		foreach (Type script in Scripts [n])
			new GameObject (script.Name).AddComponent (script);
		// Each line goes through Execute, so a bad line prints a message and the lines after it
		// still run.
		foreach (string line in Scenes [n])
			Player.Execute (line);
		return Scripts [n] [0].Name;
	}
}

public static class Player
{
	/// <summary>
	/// Decimal numbers in commands and scene lines are read with this culture, so "-2.943385"
	/// parses the same whatever the machine's locale.
	/// </summary>
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Main ()
	{
		// The loader has to be set before the first LoadLevel; otherwise the engine gives an empty
		// level name and adds no scripts.
		Engine.LevelLoader = Levels.Fill;
		Engine.LoadLevel (0);
		string line;
		// The loop stops at the end of input or once the game has called Application.Quit. Time
		// moves only through the frames that commands ask for.
		while (!Engine.Quit && (line = Console.ReadLine ()) != null)
			Execute (line);
		// Preferences are saved once, after the loop, however it ended.
		PlayerPrefs.Save ();
	}

	/// <summary>A scene object by name, active or not; where there is none, the scene's placeholder.</summary>
	static GameObject Obj (string name)
	{
		// Inactive objects are found too, so commands can reach hidden buttons. A misspelt name
		// yields a new empty object, not an error.
		return Engine.Find (name, true) ?? new GameObject (name);
	}

	static Vector3 Point (string x, string y)
	{
		// Only x and y are given, and z is 0.
		return new Vector3 (float.Parse (x, Invariant), float.Parse (y, Invariant));
	}

	/// <summary>Runs one typed command.</summary>
	public static void Execute (string line)
	{
		// Splitting on any whitespace makes runs of spaces count as one separator. A first word
		// starting with # makes the whole line a comment.
		string[] w = line.Trim ().Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w [0].StartsWith ("#"))
			return;
		try {
			switch (w [0]) {
			case "load":
				Engine.LoadLevel (int.Parse (w [1]));
				break;
			case "add":
				Add (w [1], w [2]);
				break;
			case "set":
				// Everything after the member name is joined back with single spaces, so a value
				// may contain spaces.
				Set (Obj (w [1]), w [2], string.Join (" ", w.Skip (3)));
				break;
			case "wait":
				// For example, "wait 1" runs Math.Round(1 / (1/30)) = 30 frames.
				Engine.Run (float.Parse (w [1], Invariant));
				break;
			case "click":
				// An optional fourth word is an int, and it is passed instead of the button's
				// tk2dUIItem.
				Click (Obj (w [1]), w [2], w.Length > 3 ? (object)int.Parse (w [3]) : null);
				break;
			case "send":
				GameObject target = Obj (w [1]);
				// The argument's type is guessed from the fourth word. It is an int if it parses
				// as one, else a float, else the rest of the line as a string: "3" passes 3, "2.5"
				// passes 2.5f, and "hello world" passes a string. With no fourth word the message
				// is sent with no value.
				object arg = w.Length < 4 ? null : int.TryParse (w [3], out int i) ? i : float.TryParse (w [3], NumberStyles.Float, Invariant, out float f) ? f : (object)string.Join (" ", w.Skip (3));
				// The message is delivered inside the frame, after that frame's Starts and before
				// its Updates.
				Engine.Frame (() => target.Send (w [2], arg != null, arg));
				break;
			case "key":
				// Enum.Parse is case-sensitive, so the key must be spelt as its KeyCode name, for
				// example Space.
				Engine.Key (Enum.Parse<KeyCode> (w [1]));
				Engine.Frame ();
				break;
			case "tap":
				// Taps are given in world units and turned into pixels. At 100 pixels a unit,
				// world (1, 0) on an 800 by 600 screen becomes (500, 300).
				Vector3 p = Camera.main.WorldToScreenPoint (Point (w [1], w [2]));
				// Press and release go in separate frames because input is cleared at the end of
				// each frame. One frame sees the button go down and the next sees it go up.
				Engine.Mouse (p, true, false);
				Engine.Frame ();
				Engine.Mouse (p, false, true);
				Engine.Frame ();
				break;
			case "drag":
				// The drag takes ten frames unless a fifth word gives the count.
				Drag (Obj (w [1]), Point (w [2], w [3]), w.Length > 4 ? int.Parse (w [4]) : 10);
				break;
			case "trigger":
				// Only the first object gets OnTriggerEnter, with the second object's collider as
				// its argument.
				Engine.Frame (() => Engine.Trigger (Obj (w [1]), Obj (w [2])));
				break;
			case "collide":
				// Only the first object gets the messages, both the 2D and the 3D collision
				// message.
				Engine.Frame (() => Engine.Collide (Obj (w [1]), Obj (w [2])));
				break;
			case "show":
				Show (w [1]);
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.All)
					Console.WriteLine (pref.Key + " = " + pref.Value);
				break;
			default:
				Console.WriteLine ("unknown command: " + w [0]);
				break;
			}
		} catch (Exception e) {
			// Any failure, including a missing word, becomes one printed line, and the loop goes
			// on. An IndexOutOfRangeException from w[n] is worded as too few words.
			Console.WriteLine ("cannot " + line.Trim () + ": " + (e is IndexOutOfRangeException ? "too few words" : e.Message));
		}
	}

	/// <summary>A component on a scene object; "parent/child" makes the child under the parent.</summary>
	static void Add (string path, string className)
	{
		// The path is walked one name at a time. The first name is found anywhere in the scene or
		// made; each later name is looked up among the current object's children and made under it
		// if absent. So "spoon/flavorInSpoon" reuses an existing spoon and its child.
		GameObject go = null;
		foreach (string name in path.Split ('/')) {
			Transform child = go == null ? null : go.transform.Children.FirstOrDefault (c => c.name == name);
			GameObject next = child != null ? child.gameObject : go == null ? Obj (name) : new GameObject (name);
			// A newly made child stays at world (0, 0, 0), not at its parent's position, because
			// setting a parent keeps the world position.
			if (go != null)
				next.transform.parent = go.transform;
			go = next;
		}
		// A class name that names no component type throws, and Execute reports it.
		go.AddComponent (className);
	}

	/// <summary>What the scene's inspector would hold: tag, position, scale, or a component's field.</summary>
	static void Set (GameObject go, string member, string value)
	{
		// The tag takes the rest of the line as it was given.
		if (member == "tag") {
			go.tag = value;
			return;
		}
		string[] parts = member.Split ('.');
		if (parts.Length != 2)
			throw new ArgumentException ("unknown member " + member);
		// Any name other than transform is a component class. GetComponent adds a blank component
		// when the object has none, so setting a field of a missing script creates that script.
		object owner = parts [0] == "transform" ? go.transform : go.GetComponent (Engine.TypeNamed (parts [0]));
		// Only public instance fields and writable properties count. For example,
		// transform.position resolves to the property and transform.localScale to a field.
		MemberInfo field = owner.GetType ().GetMember (parts [1], BindingFlags.Public | BindingFlags.Instance).FirstOrDefault (m => m is FieldInfo || m is PropertyInfo p && p.CanWrite);
		if (field == null)
			throw new ArgumentException ("unknown member " + member);
		Type type = field is FieldInfo fi ? fi.FieldType : ((PropertyInfo)field).PropertyType;
		object parsed = Parse (type, value);
		if (field is FieldInfo f)
			f.SetValue (owner, parsed);
		else
			((PropertyInfo)field).SetValue (owner, parsed);
	}

	static object Parse (Type type, string value)
	{
		// List items are separated by commas with no spaces, because a space splits words before
		// Set is reached.
		string[] list = value.Split (',');
		if (type == typeof(Vector3) || type == typeof(Vector2)) {
			// A missing z is 0, so "2,1.5" gives (2, 1.5, 0). For a Vector2 the z is dropped.
			Vector3 v = new Vector3 (float.Parse (list [0], Invariant), float.Parse (list [1], Invariant), list.Length > 2 ? float.Parse (list [2], Invariant) : 0);
			return type == typeof(Vector2) ? (object)(Vector2)v : v;
		}
		if (type == typeof(string[]))
			return list;
		// An object is named and found through Obj, so an unknown name gives a new empty object.
		if (type == typeof(GameObject))
			return Obj (value);
		if (type == typeof(GameObject[]))
			return list.Select (Obj).ToArray ();
		// A component is named by the object holding it, and a missing one is added blank.
		if (typeof(Component).IsAssignableFrom (type))
			return Obj (value).GetComponent (type);
		// Any other type, such as bool, int or string, goes through Convert.ChangeType, so "false"
		// in "tk2dButton.enabled false" becomes the bool false.
		return Convert.ChangeType (value, type, Invariant);
	}

	/// <summary>A press of the object's tk2d button: when it is enabled and shown, the message goes to the scene's scripts.</summary>
	static void Click (GameObject go, string message, object number)
	{
		// activeInHierarchy also counts inactive parents. A refused click still runs one frame,
		// just as an accepted one does.
		if (!go.activeInHierarchy || !go.GetComponent<tk2dButton> ().enabled) {
			Console.WriteLine (go.name + "'s button is disabled");
			Engine.Frame ();
			return;
		}
		object arg = number ?? go.GetComponent<tk2dUIItem> ();
		Engine.Frame (() => {
			// The message goes to the scripts of every scene object, not only the button's. The
			// list is copied first because a handler may make new objects.
			foreach (GameObject scene in Engine.objects.ToArray ())
				scene.Send (message, true, arg);
		});
	}

	/// <summary>
	/// Sends one OnMouseDown frame, then one frame per step moving the pointer evenly, then
	/// OnMouseUp, so frames + 2 frames in all. With 10 frames from (0,0) to (2,0), the pointer goes
	/// to x 0.2, 0.4 and so on up to 2.0. The object itself is not moved here; its scripts must
	/// move it.
	/// </summary>
	static void Drag (GameObject go, Vector3 to, int frames)
	{
		Vector3 from = go.transform.position;
		// The press and release flags stay false, so only the messages, not the mouse button
		// state, tell scripts that a drag is under way.
		Engine.Mouse (Camera.main.WorldToScreenPoint (from), false, false);
		Engine.Frame (() => Engine.MouseMessage (go, "OnMouseDown"));
		for (int i = 1; i <= frames; i++) {
			Engine.Mouse (Camera.main.WorldToScreenPoint (from + (to - from) * ((float)i / frames)), false, false);
			Engine.Frame (() => Engine.MouseMessage (go, "OnMouseDrag"));
		}
		Engine.Frame (() => Engine.MouseMessage (go, "OnMouseUp"));
	}

	static void Show (string name)
	{
		// Unlike Obj, this makes no object when the name is missing.
		GameObject go = Engine.Find (name, true);
		if (go == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		// Get is used instead of GetComponent, so showing an object adds no blank components. Each
		// part is printed only if the object has it.
		Renderer r = (Renderer)go.Get (typeof(Renderer));
		tk2dSprite s = (tk2dSprite)go.Get (typeof(tk2dSprite));
		tk2dButton b = (tk2dButton)go.Get (typeof(tk2dButton));
		Console.WriteLine (name + ": position " + go.transform.position + " scale " + go.transform.localScale + " active " + go.activeSelf
			+ (r == null ? string.Empty : " renderer " + (r.enabled ? "on" : "off") + " order " + r.sortingOrder)
			+ (s == null ? string.Empty : " sprite " + (s.spriteName ?? "-") + " " + s.color)
			+ (b == null ? string.Empty : " button " + (b.enabled ? "enabled" : "disabled")) + " rotation " + go.transform.rotation.eulerAngles);
	}
}
