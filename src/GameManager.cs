using UnityEngine;

public class GameManager : MonoBehaviour
{
	// points and kills of this match
	public int Score = 0;
	public int Killed = 0;

	// called for a kill alone
	public void AddScore (int score)
	{
		Score += score;
		Killed += 1;
	}

	public void GameOver ()
	{
		GameUI menuController = (GameUI) FindObjectOfType (typeof(GameUI));
		menuController.Mode = 1;
	}

	// SelectLevel 0 is Fighter1, and its win unlocks "Level2"
	public void MissionComplete ()
	{
		PlayerPrefs.SetInt ("Level" + (PlayerPrefs.GetInt ("SelectLevel") + 2), 1);
	}
}
