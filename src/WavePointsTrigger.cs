/*
 * Counts player entries across all wave point triggers in one static counter; each trigger entered
 * disables its collider and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class WavePointsTrigger : MonoBehaviour {
	public static int counter; 
	// Use this for initialization
	void Start () 
	{
		// Every instance resets the shared counter when it starts.
		counter = 0;
	}

	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter( Collider other )
	{
		if( other.tag == "Player" ) 
		{counter = counter + 1;
		gameObject.collider.enabled = false;
		Destroy (gameObject);
						}
	}
	/// <summary>
	/// After two seconds, completes the mission only if exactly two triggers were reached.
	/// </summary>
	IEnumerator waitToLevelComplete(){
		yield return new WaitForSeconds(2);
		if(counter == 2){
		GameManager gameplaymanager = (GameManager)FindObjectOfType (typeof(GameManager));
		gameplaymanager.MissionComplete();}
	}
}
