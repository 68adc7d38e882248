/*
 * Counts the static seconds down from 10 to 0 while the player is out of bounds and resets it to
 * 10 once back inside; GameUI ends the game at 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer_csharp : MonoBehaviour
{
	public static float seconds = 10;
	float miliseconds;
	public AudioClip tiktikSound;
	bool ticTic = false;

	void Update ()
	{
		if (Boundaries_Script.outOfBoundary == true)
		{
			if (miliseconds <= 0)
			{
				if (seconds <= 0)
				{
					
				} 
				else if (seconds >= 0)
				{
					seconds--;
				}
				// Refilled to 100 and drained at 100 per second, which gives one decrement per
				// second.
				miliseconds = 100;
			}
			miliseconds = miliseconds - Time.deltaTime * 100;
		}
		else
		{
			seconds = 10;
		}

		if (seconds <= 100 && ticTic == false)
		{
			ticTic = true;
			StartCoroutine(TimeTicToc());
		}
	}

	IEnumerator TimeTicToc()
	{
		yield return new WaitForSeconds (1);
		ticTic = false;
	}
}
