/*
 * Shared harness for the game tests: the constructor captures console output and resets engine,
 * PlayerPrefs, singletons and store state, Do passes text commands to Player, and the helpers look
 * up objects, components and sprites by name. The assembly attribute makes tests run one at a
 * time, since they share Console.Out, the singletons and the engine.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, cleared PlayerPrefs and fresh singletons, runs
/// the levels through the player's level table, and reads what the game printed.</summary>
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Runs once, before the first test, and points XDG_DATA_HOME at a temp folder named for this
	/// process id.
	/// </summary>
	static GameTest ()
	{
		Environment.SetEnvironmentVariable ("XDG_DATA_HOME", Path.Combine (Path.GetTempPath (), "icecream-tests-" + Environment.ProcessId));
	}

	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected GameTest ()
	{
		Console.SetOut (output);
		Engine.LevelLoader = Levels.Fill;
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		// Clearing each private static instance field keeps objects from an earlier test out of
		// this one.
		foreach (Type t in new[] { typeof(GameManager), typeof(AdsHandler), typeof(GSSdk), typeof(FSCMainScript) })
			t.GetField ("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, null);
		typeof(StoreSound).GetField ("isToggle", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, false);
		Application.platform = RuntimePlatform.Android;
		// Static event fields are nulled so handlers subscribed in earlier tests no longer fire.
		foreach (FieldInfo f in typeof(StoreEvents).GetFields ())
			f.SetValue (null, null);
		SoomlaStore.goods = new VirtualGood[0];
	}

	public void Dispose () { Console.SetOut (console); }

	protected string Output { get { return output.ToString (); } }
	/// <summary>
	/// Counts non-overlapping occurrences: splitting "a-b-a" on "a" gives three pieces, so 2.
	/// </summary>
	protected int Count (string text) { return Output.Split (text).Length - 1; }

	/// <summary>Runs the player's commands.</summary>
	protected static void Do (params string[] commands)
	{
		foreach (string c in commands)
			Player.Execute (c);
	}

	protected static GameManager GM { get { return GameManager.Instance; } }
	protected static int Level { get { return Application.loadedLevel; } }
	protected static GameObject Obj (string name) { return Engine.Find (name, true); }
	/// <summary>
	/// Tests rely on a null result when the object lacks the component.
	/// </summary>
	protected static T Part<T> (string name) where T : Component { return (T)Obj (name).Get (typeof(T)); }
	protected static tk2dSprite Sprite (string name) { return Part<tk2dSprite> (name); }
	protected static string SpriteName (string name) { return Sprite (name).spriteName; }
	protected static float Alpha (string name) { return Sprite (name).color.a; }
	protected static bool Enabled (string button) { return Part<tk2dButton> (button).enabled; }
	protected static Vector3 Position (string name) { return Obj (name).transform.position; }
	protected static bool Locked (string key) { return PlayerPrefsX.GetBool (key, true); }

	protected static void AssertAt (float x, float y, string name)
	{
		// Precision 2 compares both values after rounding to two decimals.
		Assert.Equal (x, Position (name).x, 2);
		Assert.Equal (y, Position (name).y, 2);
	}

	/// <summary>Loads a level and runs its scripts' start.</summary>
	protected static void Start (int level, params string[] arrange)
	{
		Do ("load " + level);
		// Arrange commands run before the wait, so they change the scene before its start-up runs.
		Do (arrange);
		Do ("wait 0.1");
	}

	/// <summary>A button of the current screen leads to a level.</summary>
	protected static void AssertLeads (int from, string button, string message, int to)
	{
		Start (from);
		Do ("click " + button + " " + message);
		Assert.Equal (to, Level);
	}
}
