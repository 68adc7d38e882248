/*
 * Button handlers for the gameplay scene. Start clears the static startGamePlay flag and slows
 * time almost to a stop; PlayButton sets the flag and restores normal time. Pause, weapon and
 * camera handlers act only after that. The Mode values written into GameUI drive its state
 * machine. NextButton advances the saved level index and unlocks the next level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePlayUIButtonManager : MonoBehaviour 
{
	public static bool startGamePlay;

	GameUI menuController;
	FlightSystem flight;
	FlightView View;

	void Start ()
	{
		startGamePlay=false;
		// Time stays near zero until PlayButton or Resume sets it back to 1.
		Time.timeScale = 0.00001f;

		menuController = (GameUI) FindObjectOfType(typeof(GameUI));
		flight = (FlightSystem)FindObjectOfType (typeof(FlightSystem));
		View = (FlightView)FindObjectOfType (typeof(FlightView));
	}
	
	public void GameRestart()
	{
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	public void MainMenu()
	{
		Application.LoadLevel("Mainmenu");
		PlayerPrefs.SetInt("Pause",1);
	}
	
	public void Resume()
	{
		menuController.Mode = 0;
		Time.timeScale = 1f;
	}

	public void PausedButton()
	{
		PlayerPrefs.SetInt("Pause",1);
		if(startGamePlay)
		{
			// Mode 2 is GameUI's paused state. Its OnGUI sets timeScale to 0 on each pass, so the
			// 1 here does not last.
			menuController.Mode = 2;
			Time.timeScale = 1f;
		}
	}

	public void ChangeWeapon()
	{
		if (startGamePlay && flight)
		{
			flight.WeaponControl.SwitchWeapon ();
		}
	}

	public void ChangeCamera()
	{
		if (startGamePlay && View)
		{
			View.SwitchCameras ();
		}
	}

	public void NextButton()
	{
		int level = PlayerPrefs.GetInt("SelectLevel");
		if (level >= 0 && level <= 7)
		{
			// For example, SelectLevel 3 gives next 4, which unlocks "Level5" and loads
			// "Fighter5". At SelectLevel 7, next stays 7 and "Fighter8" reloads.
			int next = Mathf.Min(level + 1, 7);
			PlayerPrefs.SetInt("Pause",1);
			PlayerPrefs.SetInt("SelectLevel",next);
			PlayerPrefs.SetInt("Level" + (next + 1),1);
			ShowLoader();
			Application.LoadLevel("Fighter" + (next + 1));
		}
	}

	public void PlayButton()
	{
		startGamePlay = true;
		int level = PlayerPrefs.GetInt("SelectLevel");
		if (level >= 0 && level <= 7)
		{
			menuController.btn_dialog.SetActive(false);
		}
		Time.timeScale = 1f;
	}

	void ShowLoader()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		Handheld.StartActivityIndicator ();
	}
}
