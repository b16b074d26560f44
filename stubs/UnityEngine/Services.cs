// Stand-in for UnityEngine's static services (time, input, screen, application, PlayerPrefs,
// Debug), textures, web forms and the Android bridge: what the game's scripts call, done plainly
// on this machine. Not the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }
	public enum RuntimePlatform { OSXEditor, Android }
	public enum TextureFormat { RGB24 }

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame
	{
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent (Type requiredComponent) { type = requiredComponent; }
	}

	public class Sprite : Object
	{
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 in this stub, whatever the display; Unity reports the real screen
		/// size.
		/// </summary>
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static bool showCursor = true;
	}

	public static class Input
	{
		internal static bool buttonDown, buttonUp;
		internal static KeyCode? key;

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 can report a press here; Unity also reports the right and middle mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && buttonDown; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && buttonUp; }
		public static bool GetKeyDown (KeyCode k) { return key == k; }

		internal static void Clear ()
		{
			buttonDown = buttonUp = false;
			key = null;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("Error: " + message); }
	}

	public static class Application
	{
		static string dataPath;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = string.Empty;
		/// <summary>The player stands for an Android device; a host may set another platform.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;

		public static void LoadLevel (int index) { Engine.LoadLevel (index); }
		/// <summary>
		/// Only prints the address here; Unity opens it in the browser or in the app that handles
		/// it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			Engine.Quit = true;
		}

		/// <summary>A blank PNG of the screen's size, since nothing renders.</summary>
		public static void CaptureScreenshot (string filename)
		{
			File.WriteAllBytes (Path.Combine (persistentDataPath, filename), Png.Encode (Screen.width, Screen.height));
		}

		/// <summary>A folder under the user's local application data, made when first asked.</summary>
		public static string persistentDataPath {
			get {
				if (dataPath == null)
					dataPath = Directory.CreateDirectory (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "icecream-player")).FullName;
				return dataPath;
			}
		}
	}

	/// <summary>Kept in a file in persistentDataPath: read on first use, written by Save().</summary>
	public static class PlayerPrefs
	{
		static SortedDictionary<string, object> values;

		internal static SortedDictionary<string, object> All {
			get {
				if (values == null) {
					values = new SortedDictionary<string, object> ();
					if (File.Exists (FilePath))
						foreach (string[] f in File.ReadAllLines (FilePath).Select (l => l.Split ('\t', 3)))
							values [f [1]] = f [0] == "int" ? int.Parse (f [2]) : (object)f [2];
				}
				return values;
			}
		}

		static string FilePath { get { return Path.Combine (Application.persistentDataPath, "prefs.tsv"); } }

		public static void SetInt (string key, int value) { All [key] = value; }
		public static int GetInt (string key) { return All.TryGetValue (key, out object v) && v is int i ? i : 0; }
		public static bool HasKey (string key) { return All.ContainsKey (key); }
		public static void SetString (string key, string value) { All [key] = value; }
		public static void DeleteAll () { All.Clear (); }

		public static void Save ()
		{
			File.WriteAllLines (FilePath, All.Select (p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}
	}

	public class Texture2D : Object
	{
		readonly int width, height;
		public Texture2D (int width, int height, TextureFormat format, bool mipmap) { this.width = width; this.height = height; }
		/// <summary>
		/// Does nothing here, so the texture stays blank; Unity copies the screen's pixels into the
		/// texture.
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY) { }
		public void Apply () { }
		public byte[] EncodeToPNG () { return Png.Encode (width, height); }
	}

	/// <summary>Writes a real PNG of blank (black) RGB pixels.</summary>
	static class Png
	{
		internal static byte[] Encode (int width, int height)
		{
			MemoryStream pixels = new MemoryStream ();
			using (ZLibStream z = new ZLibStream (pixels, CompressionLevel.Optimal, true))
				z.Write (new byte[(width * 3 + 1) * height]);
			MemoryStream png = new MemoryStream ();
			png.Write (new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			Chunk (png, "IHDR", BigEndian (width).Concat (BigEndian (height)).Concat (new byte[] { 8, 2, 0, 0, 0 }).ToArray ());
			Chunk (png, "IDAT", pixels.ToArray ());
			Chunk (png, "IEND", new byte[0]);
			return png.ToArray ();
		}

		static byte[] BigEndian (int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

		static void Chunk (Stream png, string type, byte[] data)
		{
			byte[] body = System.Text.Encoding.ASCII.GetBytes (type).Concat (data).ToArray ();
			uint crc = 0xffffffff;
			foreach (byte b in body) {
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
			}
			png.Write (BigEndian (data.Length));
			png.Write (body);
			png.Write (BigEndian ((int)~crc));
		}
	}

	public static class WWW
	{
		/// <summary>Form encoding: a space becomes '+'.</summary>
		public static string EscapeURL (string s) { return System.Net.WebUtility.UrlEncode (s); }
	}

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		internal readonly List<KeyValuePair<string, byte[]>> files = new List<KeyValuePair<string, byte[]>> ();
		public void AddField (string fieldName, string value) { fields.Add (new KeyValuePair<string, string> (fieldName, value)); }
		/// <summary>
		/// The file name is dropped here; Unity sends it with the data as part of the multipart
		/// form.
		/// </summary>
		public void AddBinaryData (string fieldName, byte[] contents, string fileName) { files.Add (new KeyValuePair<string, byte[]> (fieldName, contents)); }
	}

	/// <summary>The device's Java side is not here: a call is printed, and nothing answers back by itself.
	/// Off Android there is no Java side, and making an object throws, as the engine's does.</summary>
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className)
		{
			if (Application.platform != RuntimePlatform.Android)
				throw new Exception ("JNI: no Java side off Android");
			this.className = className;
		}

		public void Call (string methodName, params object[] args)
		{
			Console.WriteLine ("android: " + className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T CallStatic<T> (string methodName, params object[] args) { return StandIn<T> (); }
		public T GetStatic<T> (string fieldName) { return StandIn<T> (); }
		/// <summary>
		/// A call that asks for an object gets a new one for this same class name, and any other
		/// type gets its default; Unity returns what the Java method or field gives.
		/// </summary>
		T StandIn<T> () { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject (className) : default(T); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className) { }
	}
}
