/*
 * Level-select screen. Start hides the unlocked buttons. Each frame, Update reads the unlock flags
 * "Level2" to "Level8" (written by NextButton) and swaps the matching locked button for its
 * unlocked one. Each Level_SelectionN method stores the zero-based index N-1 as "SelectLevel",
 * sets the ad flag, starts the loading indicator and loads scene "FighterN". GameUI reads that
 * index for mission goals and bonuses, and GamePlayUIButtonManager reads it to advance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelection_Script : MonoBehaviour 
{
	public GameObject[] UnLockedButton;
	public GameObject[] LockedButton;
	public GameObject[] Mission_DialogBox;

	void Start ()
	{
		// The arrays need at least seven entries. Level 1 has no button here, so index i stands
		// for level i+2.
		for(int i=0; i<7;i++)
		{
			UnLockedButton[i].SetActive(false);
		}

	}
	
	// Update is called once per frame
	void Update ()
	{
		LevelHandler ();
	}

	void LevelHandler()
	{
		// Key "LevelK" maps to index K-2; for example, "Level5" maps to index 3.
		if(PlayerPrefs.GetInt("Level2") == 1)
		{
			UnLockedButton[0].SetActive(true);
			LockedButton[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level3") == 1)
		{
			UnLockedButton[1].SetActive(true);
			LockedButton[1].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level4") == 1)
		{
			UnLockedButton[2].SetActive(true);
			LockedButton[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level5") == 1)
		{
			UnLockedButton[3].SetActive(true);
			LockedButton[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level6") == 1)
		{
			Debug.Log ("sdas");
			UnLockedButton[4].SetActive(true);
			LockedButton[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level7") == 1)
		{
			UnLockedButton[5].SetActive(true);
			LockedButton[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Level8") == 1)
		{
			UnLockedButton[6].SetActive(true);
			LockedButton[6].SetActive(false);
		}
			

	}

	#region levelSelectionMethods
	public void Level_Selection1()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		// SelectLevel is zero-based, so Fighter1 stores 0.
		PlayerPrefs.SetInt("SelectLevel",0);
		ShowLoader();
		Application.LoadLevel ("Fighter1");
	}

	public void Level_Selection2()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",1);
		ShowLoader();
		Application.LoadLevel ("Fighter2");
	}

	public void Level_Selection3()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",2);
		ShowLoader();
		Application.LoadLevel ("Fighter3");
	}

	public void Level_Selection4()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",3);
		ShowLoader();
		Application.LoadLevel ("Fighter4");
	}

	public void Level_Selection5()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",4);
		ShowLoader();
		Application.LoadLevel ("Fighter5");
	}
	public void Level_Selection6()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",5);
		ShowLoader();
		Application.LoadLevel ("Fighter6");
	}
	public void Level_Selection7()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",6);
		ShowLoader();
		Application.LoadLevel ("Fighter7");
	}
	public void Level_Selection8()
	{
		PlayerPrefs.SetInt("GameOverAd",1);
		PlayerPrefs.SetInt("SelectLevel",7);
		ShowLoader();
		Application.LoadLevel ("Fighter8");
	}
	#endregion
	public void Back()
	{
		ShowLoader();
		Application.LoadLevel ("Mainmenu");
	}

	/// <summary>
	/// Starts the handheld activity indicator before the scene load.
	/// </summary>
	void ShowLoader()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();
	}

	void Level_Locked_UnLocked()
	{
		// Sets the unlock flags for levels 2 through 8.
		for(int i=2; i<=8; i++)
		{
			PlayerPrefs.SetInt("Level"+i,1);
		}
	}
}
