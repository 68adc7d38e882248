using UnityEngine;

public class PlayerDead : FlightOnDead {
	
	void Start () 
	{	
	}

	public override void OnDead( GameObject killer ) 
	{
		
		// A GameManager must exist in the scene. GameOver runs before the base death handling.
		GameManager gameplaymanager = (GameManager) FindObjectOfType (typeof(GameManager));
		gameplaymanager.GameOver ();
		
		// call basic class
		base.OnDead( killer );
	}
	
}
