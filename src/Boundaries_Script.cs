using UnityEngine;

public class Boundaries_Script : MonoBehaviour
{
	public static bool outOfBoundary = false;
	// distance from this object that the player may fly
	public float Size = 1000;

	void Start ()
	{
		outOfBoundary = false;
	}

	void Update ()
	{
		PlayerController player = (PlayerController) FindObjectOfType (typeof(PlayerController));
		outOfBoundary = player && Vector3.Distance (player.transform.position, transform.position) > Size;
	}
}
