// Stand-in for the publisher's ads and analytics SDK (GSSdk): ads are not rebuilt; it prints what
// it is asked and keeps whether the banner shows.
using System;

public class GSSdk
{
	static GSSdk instance;

	public static GSSdk Instance { get { return instance ?? (instance = new GSSdk ()); } }

	public bool admobBanner;

	/// <summary>A plain default: the publisher's store page.</summary>
	public string gpMoreFunURL = "https://play.google.com/store/apps/developer?id=Example+Publisher";

	public void LogScreen (string name) { Console.WriteLine ("GSSdk: screen " + name); }
	public void ShowSequence (int sequence) { Console.WriteLine ("GSSdk: ad sequence " + sequence); }

	public void ShowBanner ()
	{
		admobBanner = true;
		Console.WriteLine ("GSSdk: banner shown");
	}

	public void HideBanner ()
	{
		admobBanner = false;
		Console.WriteLine ("GSSdk: banner hidden");
	}
}
