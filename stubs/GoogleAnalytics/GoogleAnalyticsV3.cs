// Stand-in for Google Analytics' script: analytics are not rebuilt; it prints the events it is asked to log.
public class GoogleAnalyticsV3 : UnityEngine.MonoBehaviour
{
	public void LogEvent (string eventCategory, string eventAction, string eventLabel, long value)
	{
		System.Console.WriteLine ("Google Analytics: event " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
