// Stand-in for the Facebook SDK: sign-in and posting are not rebuilt. Init and Login succeed at
// once, and API prints what would be posted and answers with what was posted.
using System;
using System.Linq;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { POST }
}

public class FBResult
{
	internal FBResult (string text) { Text = text; }
	public string Text { get; }
	public string Error { get { return null; } }
}

public static class FB
{
	public static bool IsLoggedIn { get; private set; }

	public static void Init (Action onInitComplete, Action<bool> onHideUnity) { onInitComplete (); }

	public static void Login (string scope, Action<FBResult> callback)
	{
		IsLoggedIn = true;
		Console.WriteLine ("FB: logged in for " + scope);
		callback (new FBResult ("logged in"));
	}

	public static void Logout ()
	{
		IsLoggedIn = false;
		Console.WriteLine ("FB: logged out");
	}

	public static void API (string query, Facebook.HttpMethod method, Action<FBResult> callback, WWWForm form)
	{
		string posted = string.Join (", ", form.fields.Select (f => f.Key + "=" + f.Value).Concat (form.files.Select (f => f.Key + "=" + f.Value.Length + " bytes")));
		Console.WriteLine ("FB: " + method + " " + query + " " + posted);
		callback (new FBResult ("posted to " + query + ": " + posted));
	}
}
