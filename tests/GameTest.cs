using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, cleared PlayerPrefs and fresh singletons, and reads what the game printed.</summary>
public abstract class GameTest : IDisposable
{
	static GameTest ()
	{
		Environment.SetEnvironmentVariable ("XDG_DATA_HOME", Path.Combine (Path.GetTempPath (), "icecream-tests-" + Environment.ProcessId));
	}

	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected GameTest ()
	{
		Console.SetOut (output);
		Engine.Reset ();
		PlayerPrefs.DeleteAll ();
		foreach (Type t in new[] { typeof(GameManager), typeof(AdsHandler), typeof(GSSdk) })
			t.GetField ("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, null);
	}

	protected string Output { get { return output.ToString (); } }

	public void Dispose () { Console.SetOut (console); }
}
