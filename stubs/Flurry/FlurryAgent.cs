// Stand-in for the Flurry analytics agent: analytics are not rebuilt; it prints what it is asked.
using System;

public class FlurryAgent
{
	static FlurryAgent instance;

	public static FlurryAgent Instance { get { return instance ?? (instance = new FlurryAgent ()); } }

	public void onStartSession (string apiKey) { Console.WriteLine ("Flurry: session started"); }
	public void logEvent (string eventName) { Console.WriteLine ("Flurry: event " + eventName); }
	public void onEndSession () { Console.WriteLine ("Flurry: session ended"); }
}
