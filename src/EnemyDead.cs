/*
 * Gives the player 25 points through the scene's GameManager when an enemy is killed by a player
 * object, then runs the base death handling.
 */
using UnityEngine;

public class EnemyDead : FlightOnDead {
	// points for a kill by the player
	int ScoreAdd = 25;
	void Start () {
	
	}
	
	public override void OnDead( GameObject killer ) 
	{				
		
		// A null killer, or one without a PlayerManager, adds no score.
		if( killer && killer.GetComponent< PlayerManager >() )
		{	
			GameManager gameplaymanager = (GameManager) FindObjectOfType (typeof(GameManager));
			gameplaymanager.AddScore(ScoreAdd);
		}
		
		base.OnDead(killer);
	}
}
