/*
 * HUD and end-of-level state machine keyed on Mode: 0 is in game, 1 is game over, 2 is paused and
 * 3 is mission complete. OnGUI checks the win and timer conditions, sets Mode and applies time and
 * player effects. Update switches the panels and fills the labels for the current Mode. One-shot
 * flags make sure each end-of-level coroutine and its score award run once per scene.
 * GamePlayUIButtonManager writes Mode to pause and resume, and earnings build up in the
 * PlayerPrefs key "Score".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameUI : MonoBehaviour
{
	public GameObject lbl_redPoint;
	public GameObject btn_dialog;
	public Sprite[] weapon_Icons;
	public GameObject image_weapon;
	public GameObject lbl_kills;
	public GameObject lbl_score;
	public GameObject lbl_base;
	public GameObject lbl_noOfBullets;
	public GameObject lbl_playerArmor;
	public GameObject lbl_gameOverEaring;
	public GameObject lbl_missionCompleteEaring;
	public GameObject lbl_outofBoundary;

	/// <summary>
	/// Built in OnGUI and shown by Update. It keeps its previous value (null at first) while the
	/// current weapon has infinite ammo.
	/// </summary>
	string str_bullets = null;


	public GameObject gameOver;
	public GameObject missionComplete;
	public GameObject Paused;
	public GameObject gamePlay;
	public GameObject endGamePlay;

	public GameObject[] planes;
	
	/// <summary>
	/// 0 in game, 1 game over, 2 paused, 3 mission complete.
	/// </summary>
	public int Mode = 0;
	
	GameManager game;
	PlayerController play;
	WeaponController weapon;
	
	/// <summary>
	/// Shared by both end coroutines, so game.Score is added to the saved "Score" only once.
	/// </summary>
	bool callOnce = false;


	/// <summary>
	/// Set the first time the "GameOverAd" flag is written, so that flag is written once per scene.
	/// </summary>
	public bool Ad_Showing = false;


	/// <summary>
	/// Static and true only while Mode is 2.
	/// </summary>
	public static bool pause = false;
    

	void Start ()
	{
		pause = false;
		callOnce = false;
		game = (GameManager)FindObjectOfType(typeof(GameManager));

		play = (PlayerController)FindObjectOfType(typeof(PlayerController));
		
		// A PlayerController must exist at Start, because GetComponent is called on it directly.
		weapon = play.GetComponent<WeaponController>();

		gameOver.SetActive (false);
		missionComplete.SetActive (false);
		Paused.SetActive (false);
		gamePlay.SetActive (true);
	}
	public bool ISgame_Over = false;
	public bool ISgame_Complete = false;
	/// <summary>
	/// The mission check runs before the timer check. If both hold in the same pass, Mode 3 is
	/// overwritten by Mode 1.
	/// </summary>
	public void OnGUI ()
	{
		if (lbl_redPoint) 
		{
			lbl_redPoint.GetComponent<Text>().text = "Red Point :"+WavePointsTrigger.counter;
		}
		PlaneSelectedInGamePlay ();

		MissionCompleted ();

		// This forces game over on every pass once the timer reaches zero, whatever the current
		// Mode.
		if(Timer_csharp.seconds <= 0)
		{
			Mode = 1;
			pause = false;
		}
		
		switch (Mode)
		{
			
		case 0:	// in game
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Mode = 2;
				pause = false;


			}
			if (play)
			{
				play.Active = true;
				// Shows reload progress only when the magazine is empty and reloading is under
				// way. For example, ReloadingProcess 0.25 gives "Reloading75%".
				if(weapon.WeaponLists[weapon.CurrentWeapon].Ammo <= 0 && weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess > 0)
				{
					if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo)
					{
						str_bullets = "Reloading" + Mathf.Floor((1-weapon.WeaponLists[weapon.CurrentWeapon].ReloadingProcess)*100)+"%";
					}
				}
				else
				{
					if(!weapon.WeaponLists[weapon.CurrentWeapon].InfinityAmmo)
					{
						str_bullets = weapon.WeaponLists[weapon.CurrentWeapon].Ammo.ToString();
					}
				}
			}
			else
			{
				// If the player is gone, look it up again. If none is found, switch to game over.
				play = (PlayerController)FindObjectOfType(typeof(PlayerController));
				if (play)
					weapon = play.GetComponent<WeaponController>();
				else
					Mode = 1;
			}
			break;
		case 1:	// stop
			if (play)
			{
				play.Active = false;	
			}
			pause=false;
			break;
			
		case 2:	//Paused
			if (play)
			{
				play.Active = false;	
			}
			pause=true;
			// Resume undoes this by setting Mode 0 and timeScale 1.
			Time.timeScale = 0f;

			if(!Ad_Showing)
			{
				PlayerPrefs.SetInt("GameOverAd",1);
				Ad_Showing = true;
			}
			
			break;

		}
	}

	void Update()
	{
		switch (Mode)
		{
		case 0:
			// The HUD refreshes only after PlayButton has set startGamePlay.
			if (GamePlayUIButtonManager.startGamePlay && play)
			{
				pause=false;
				gameOver.SetActive (false);
				missionComplete.SetActive (false);
				Paused.SetActive (false);
				gamePlay.SetActive (true);
				// weapon_Icons needs one sprite for each weapon index.
				image_weapon.GetComponent<Image>().sprite=weapon_Icons[weapon.CurrentWeapon];
				lbl_kills.GetComponent<Text>().text="Kills "+game.Killed;
				lbl_score.GetComponent<Text>().text="Score "+game.Score;
				lbl_base.GetComponent<Text>().text="Base :"+Envoriment_Enable.counterObject;
				lbl_playerArmor.GetComponent<Text>().text="ARMOR "+play.GetComponent<DamageManager>().HP;
				lbl_noOfBullets.GetComponent<Text>().text=str_bullets;

				play.gameObject.GetComponent<RadarSystem>().enabled=true;

				if(Boundaries_Script.outOfBoundary)
				{
					lbl_outofBoundary.SetActive(true);
				}
				else
				{
					lbl_outofBoundary.SetActive(false);
				}
			}
			break;
		case 1:
			lbl_outofBoundary.SetActive(false);
			// Update runs every frame in Mode 1. The flag makes the coroutine start only once.
			if(!ISgame_Over)
			{
				StartCoroutine(waitForGameOver());
				Debug.Log("GameOver");
				ISgame_Over = true;
			}
			break;
		
		case 2:	//Paused
			Debug.Log ("Pause");
			lbl_outofBoundary.SetActive(false);
			endGamePlay.SetActive(true);
			gameOver.SetActive (false);
			missionComplete.SetActive (false);
			Paused.SetActive (true);
			gamePlay.SetActive (false);
			if(play)
				play.gameObject.GetComponent<RadarSystem>().enabled=false;
			break;
		case 3:
			lbl_outofBoundary.SetActive(false);
			if(!ISgame_Complete)
			{
				StartCoroutine(waitForMissionComplete());
				ISgame_Complete = true;
				Debug.Log("MissionComplete");
			}
			break;
		}
	}

	/// <summary>
	/// Plane_Selected values 1 to 3 show planes[0] to planes[2]; any other value leaves them
	/// unchanged. Mode 2 shows the bar at once. Modes 1 and 3 show it through waitForBarApear after
	/// a one-second delay.
	/// </summary>
	void PlaneSelectedInGamePlay()
	{
		if (Mode == 2) 
		{
			endGamePlay.SetActive(true);
			if(PlayerPrefs.GetInt("Plane_Selected") == 1)
			{
				planes[0].SetActive(true);
				planes[1].SetActive(false);
				planes[2].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("Plane_Selected") == 2)
			{
				planes[0].SetActive(false);
				planes[1].SetActive(true);
				planes[2].SetActive(false);
			}
			else if(PlayerPrefs.GetInt("Plane_Selected") == 3)
			{
				planes[0].SetActive(false);
				planes[1].SetActive(false);
				planes[2].SetActive(true);
			}
		}
		
		if(Mode == 0 )
		{
			endGamePlay.SetActive(false);
		}
		else if(Mode != 2)
		{
			StartCoroutine(waitForBarApear());
		}
	}

	private IEnumerator waitForGameOver()
	{
		// The delay counts one second of scaled game time.
		yield return new WaitForSeconds(1f);
		gameOver.SetActive(true);
		missionComplete.SetActive(false);
		Paused.SetActive(false);
		gamePlay.SetActive(false);
		if(play)
			play.gameObject.GetComponent<RadarSystem>().enabled=false;

		// First shows the saved total before this round's score is added.
		lbl_gameOverEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
		if(!callOnce)
		{	
			callOnce = true;
		// For example, a saved 1000 plus a game.Score of 250 gives 1250.
		PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + game.Score));
			lbl_gameOverEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
		}	
		//ads
		if(!Ad_Showing)
		{
			PlayerPrefs.SetInt("GameOverAd",1);
			Ad_Showing = true;
		}

	}

	private IEnumerator waitForMissionComplete()
	{
		yield return new WaitForSeconds(1f);
		game.MissionComplete ();
		gameOver.SetActive(false);
		missionComplete.SetActive(true);
		Paused.SetActive(false);
		gamePlay.SetActive(false);
		if(play)
			play.gameObject.GetComponent<RadarSystem>().enabled=false;
		if(!callOnce)
		{	
			callOnce = true;
			// The level bonus comes on top of the round score. For example, SelectLevel 2, a saved
			// 1000 and a Score of 300 give 1300, then 3300 after the 2000 bonus.
			PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + game.Score));
			if(PlayerPrefs.GetInt("SelectLevel") == 0)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 500));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 1)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 1500));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 2)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 2000));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 3)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 2500));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 4)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 2750));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 5)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 3000));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 6)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 3500));
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 7)
			{
				PlayerPrefs.SetInt("Score", (PlayerPrefs.GetInt("Score") + 4000));
			}

			lbl_missionCompleteEaring.GetComponent<Text>().text = "eArning :"+PlayerPrefs.GetInt("Score");
		}	
		// Freezes the game after the result panel is shown.
		Time.timeScale = 0;


		//ads
		if(!Ad_Showing)
		{
			PlayerPrefs.SetInt("GameOverAd",1);
			Ad_Showing = true;
		}
	}


	private IEnumerator waitForBarApear()
	{
		yield return new WaitForSeconds(1f);
		endGamePlay.SetActive(true);
		if(PlayerPrefs.GetInt("Plane_Selected") == 1)
		{
			planes[0].SetActive(true);
			planes[1].SetActive(false);
			planes[2].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Plane_Selected") == 2)
		{
			planes[0].SetActive(false);
			planes[1].SetActive(true);
			planes[2].SetActive(false);
		}
		else if(PlayerPrefs.GetInt("Plane_Selected") == 3)
		{
			planes[0].SetActive(false);
			planes[1].SetActive(false);
			planes[2].SetActive(true);
		}
	}


	/// <summary>
	/// Levels 0 and 1 need WavePointsTrigger.counter to equal exactly 2 or 5. Levels 2 to 7 need
	/// game.Killed to equal the target exactly and Envoriment_Enable.counterObject to be at most
	/// zero, which is then clamped to 0. Any other SelectLevel never completes.
	/// </summary>
	void MissionCompleted()
	{
		if(PlayerPrefs.GetInt("SelectLevel") == 0)
			{
			if(WavePointsTrigger.counter == 2)
				Mode = 3;
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 1)
			{
			if(WavePointsTrigger.counter == 5)
				Mode = 3;
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 2)
			{
				if(game.Killed == 2)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
					
					
				}
					
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 3)
			{
				if(game.Killed == 5)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
				
				
				}			
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 4)
			{
				if(game.Killed == 8)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
					
					
				}
	
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 5)
			{
				if(game.Killed == 10)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
					
					
				}
				
				
			}
			else if(PlayerPrefs.GetInt("SelectLevel") == 6)
			{
			if(game.Killed == 12)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
					
					
				}
				
			}
		else if(PlayerPrefs.GetInt("SelectLevel") == 7)
			{
				if(game.Killed == 15)
				{
					if(Envoriment_Enable.counterObject <= 0)
					{
						Mode = 3;
						Envoriment_Enable.counterObject = 0;
					}
					
				}
			}
	}
}
