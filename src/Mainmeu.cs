/*
 * Runs the main menu. Start restores the control scheme from the saved Touch preference into
 * static flags other scripts can read, shows the saved earnings and delays the plane spawner by a
 * second. The button handlers switch between the menu, settings and controls panels, or load
 * scenes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Mainmeu : MonoBehaviour 
{
	public GameObject menuObject;
	public GameObject settingObject;
	public GameObject selectedControlsObject;

	public Slider resetTiltSlider;
	public Slider resetTouchSlider;

	public static bool tiltController;
	public static float tiltValues;

	public static bool touchController;
	public static float touchValues;
	
	public GameObject PlanesSpawner;

	public GameObject lbl_earning;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine ("waitForSpawn");
		// Resets timeScale, since gameplay screens can leave it at 0 or near 0 before coming back
		// here.
		Time.timeScale = 1;
		menuObject.SetActive(true);
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);

		// An unset Touch preference reads as 0, so touch control is the default; Tilt stores 1.
		if (PlayerPrefs.GetInt ("Touch") == 0) 
		{
			touchController = true;
			tiltController = false;
			Debug.Log("touchController");
		}
		else
		{
			touchController = false;
			tiltController = true;
			Debug.Log("tiltController");
		}
		Debug.Log ("touchController :" + touchController + "  tiltController" + tiltController);

		lbl_earning.GetComponent<Text> ().text = "eArning :"+PlayerPrefs.GetInt("Score");

	}

	public void Play()
	{
		Application.LoadLevel ("Plane_Selector");
		PlayerPrefs.SetInt("Pause", 1);

	}
		
	public void MoreGames()
	{
		// Opens an external store page in the device's browser or store app.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Ralsazo&hl=en");
	}

	public void ShareGames()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.telvotro.f16.air.fighter");
	}

	public void Setting()
	{
		menuObject.SetActive(false);
		settingObject.SetActive(true);
		selectedControlsObject.SetActive(false);
	}
		
	public void Tilt()
	{
		PlayerPrefs.SetInt ("Touch", 1);

		tiltController = true;
		touchController = false;

		menuObject.SetActive(true);
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);

	}
	public void Touch()
	{
		PlayerPrefs.SetInt ("Touch", 0);
		tiltController = false;
		touchController = true;

		menuObject.SetActive(true);
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
	}

	public void Controls()
	{
		menuObject.SetActive(false);
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(true);
	}

	public void ResetControls()
	{
		// Both sliders go back to 2, and the same values are saved as tiltValue and touchValue.
		resetTiltSlider.value = 2f;
		PlayerPrefs.SetFloat ("tiltValue", resetTiltSlider.value);

		resetTouchSlider.value = 2f;
		PlayerPrefs.SetFloat ("touchValue", resetTouchSlider.value);
	}

	public void Back()
	{
		menuObject.SetActive(true);
		settingObject.SetActive(false);
		selectedControlsObject.SetActive(false);
	}

	private IEnumerator waitForSpawn()
	{
		// The spawner stays inactive for one second of scaled time, which Start sets to 1.
		PlanesSpawner.SetActive (false);
		yield return new WaitForSeconds (1f);
		PlanesSpawner.SetActive (true);
	}
}
