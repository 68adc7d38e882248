using UnityEngine;

public class Envoriment_Enable : MonoBehaviour
{
	// bases still standing in the loaded level
	public static int counterObject = 0;

	void Awake ()
	{
		counterObject++;
	}

	void OnDestroy ()
	{
		counterObject--;
	}
}
