/*
 * Drives the game from standard input: after registering the scenes and opening the main menu,
 * each typed line becomes a button call, a control input, frames to run or a printout of the
 * screen. PlayerPrefs reach their file only after end of input or quit.
 */
using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// The host's part: starts on the main menu, carries out typed commands and prints what the screen shows.
public static class Host
{
	static void Main ()
	{
		Scenes.Register ();
		Engine.Start ("Mainmenu");
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit")
			Do (line);
		PlayerPrefs.Save ();
	}

	public static void Do (string line)
	{
		// A blank line leaves word empty, so word[0] throws and the line is reported as not
		// understood, like an unknown command or a bad number.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			switch (word[0])
			{
			case "click":
				// a button press: the public method of the scene's active script, then a frame
				string[] call = word[1].Split ('.');
				// The type must exist in GameUI's assembly; with no active object of it, script is
				// null and the line is not understood.
				object script = UnityEngine.Object.FindObjectOfType (typeof (GameUI).Assembly.GetType (call[0], true));
				script.GetType ().GetMethod (call[1]).Invoke (script, null);
				Engine.Run (1);
				break;
			case "slide": GameObject.Find (word[1]).GetComponent<Slider> ().value = Number (word[2]); break;
			// key runs one frame, as the engine clears pressed keys after each frame; hold keeps
			// the key down until release.
			case "key": Engine.Press (Enum.Parse<KeyCode> (word[1])); break;
			case "hold": Engine.Held.Add (Enum.Parse<KeyCode> (word[1])); break;
			case "release": Engine.Held.Remove (Enum.Parse<KeyCode> (word[1])); break;
			case "axis": Engine.Axes[word[1]] = Number (word[2]); break;
			case "tilt": Engine.Tilt = new Vector3 (Number (word[1]), Number (word[2]), 0); break;
			case "run": Engine.Run (int.Parse (word[1])); break;
			case "show":
				Console.WriteLine ("scene " + Application.loadedLevelName);
				Show (null, "  ");
				foreach (string blip in GUI.Drawn) Console.WriteLine ("  radar " + blip);
				break;
			default: throw new FormatException ();
			}
		}
		catch (TargetInvocationException e) { Debug.Log (e.InnerException); }
		catch (Exception) { Console.WriteLine ("not understood: " + line); }
	}

	static float Number (string text) { return float.Parse (text, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Prints each active object under parent, roots first when parent is null, skipping inactive
	/// ones together with their subtrees.
	/// </summary>
	static void Show (Transform parent, string indent)
	{
		foreach (GameObject g in Engine.Objects)
		{
			if (!g.activeSelf || g.transform.parent != parent) continue;
			Text text = g.GetComponent<Text> ();
			Image image = g.GetComponent<Image> ();
			Slider slider = g.GetComponent<Slider> ();
			Console.WriteLine (indent + g.name + (text ? ": " + text.text : "") + (image && image.sprite ? " [" + image.sprite.name + "]" : "") + (slider ? " = " + slider.value : ""));
			Show (g.transform, indent + "  ");
		}
	}
}
