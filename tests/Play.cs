using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Each test plays the game from the main menu, with an empty PlayerPrefs file of its own.
public class Play
{
	protected StringWriter screen = new StringWriter ();

	static Play ()
	{
		Scenes.Register ();
	}

	public Play ()
	{
		Console.SetOut (screen);
		Environment.SetEnvironmentVariable ("PLAYERPREFS", Path.GetTempFileName ());
		Engine.Held.Clear ();
		Slider_Script.speedControler = 0;
		WavePointsTrigger.counter = 0;
		Engine.Start ("Mainmenu");
	}

	protected static void Do (params string[] lines)
	{
		foreach (string line in lines)
			Host.Do (line);
	}

	// from the main menu into a level, through plane and mission selection
	protected static void Enter (string plane, int level)
	{
		Do ("click Mainmeu.Play", "click Plane_SelectionScript." + plane + "_Button", "click Plane_SelectionScript.MissionSelection",
			"click LevelSelection_Script.Level_Selection" + level);
	}

	protected static void Restart ()
	{
		PlayerPrefs.Save ();
		Engine.Start ("Mainmenu");
	}

	protected static T Find<T> () where T : Component { return (T)UnityEngine.Object.FindObjectOfType (typeof (T)); }
	protected static bool Shown (string name) { return GameObject.Find (name); }
	protected static string Text (string name) { return GameObject.Find (name).GetComponent<Text> ().text; }
}
