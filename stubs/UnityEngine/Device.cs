// Stand-in for the Unity engine: time, input, PlayerPrefs in a file, and the device's side (sound, URLs, GUI)
// as printed or recorded lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// Each frame counts as a fixed 0.05 s times timeScale here, whereas Unity measures the
		/// real frame time.
		/// </summary>
		public static float deltaTime { get { return Engine.Step * timeScale; } }
	}

	public enum KeyCode { Escape = 27, Space = 32 }

	public static class Input
	{
		public static Vector3 acceleration { get { return Engine.Tilt; } }
		public static bool GetKeyDown (KeyCode key) { return Engine.down.Contains (key); }
		public static bool GetKey (KeyCode key) { return Engine.Held.Contains (key) || GetKeyDown (key); }

		/// <summary>
		/// An axis that was never set reads 0 here, and set values come back unsmoothed; Unity
		/// throws for an axis not set up in its input settings.
		/// </summary>
		public static float GetAxis (string axisName)
		{
			float value;
			Engine.Axes.TryGetValue (axisName, out value);
			return value;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.Error.WriteLine (message); }
	}

	// Kept in the file that PLAYERPREFS names, else PlayerPrefs.txt in the working directory.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new Dictionary<string, string> ();
		static string Path { get { return Environment.GetEnvironmentVariable ("PLAYERPREFS") ?? "PlayerPrefs.txt"; } }

		internal static void Load ()
		{
			prefs.Clear ();
			if (File.Exists (Path))
				foreach (string line in File.ReadAllLines (Path)) prefs[line.Split ('=')[0]] = line.Split ('=')[1];
		}

		public static void Save () { File.WriteAllLines (Path, prefs.Select (p => p.Key + "=" + p.Value)); }
		public static void SetInt (string key, int value) { prefs[key] = value.ToString (CultureInfo.InvariantCulture); }
		public static void SetFloat (string key, float value) { prefs[key] = value.ToString (CultureInfo.InvariantCulture); }

		public static int GetInt (string key)
		{
			int value;
			prefs.TryGetValue (key, out string s);
			return int.TryParse (s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
		}

		public static float GetFloat (string key, float defaultValue)
		{
			float value;
			prefs.TryGetValue (key, out string s);
			return float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel (string name) { Engine.next = name; }
		/// <summary>
		/// Prints the URL instead of opening it.
		/// </summary>
		public static void OpenURL (string url) { Console.WriteLine ("open " + url); }
	}

	public static class AudioSource
	{
		/// <summary>
		/// Prints the clip and position instead of playing a sound.
		/// </summary>
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Console.WriteLine ("sound " + clip.name + " at " + position); }
	}

	public enum AndroidActivityIndicatorStyle { InversedLarge = 1, Small = 2 }

	// No device: the activity indicator shows nothing.
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator () { }
	}

	// What a frame's OnGUI drew, for the host to print.
	public static class GUI
	{
		public static List<string> Drawn = new List<string> ();
		public static void Label (Rect position, string text) { Drawn.Add (text + " at " + position.x.ToString ("F0") + ", " + position.y.ToString ("F0")); }
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class Camera : Behaviour
	{
	}
}
