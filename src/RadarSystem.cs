using UnityEngine;

public class RadarSystem : MonoBehaviour
{
	public float Range = 1000;
	public float Scale = 0.05f;

	// one blip per enemy plane in range, placed by its offset from this plane
	void OnGUI ()
	{
		foreach (AIController enemy in FindObjectsOfType (typeof(AIController)))
		{
			Vector3 offset = enemy.transform.position - transform.position;
			if (offset.magnitude <= Range)
				GUI.Label (new Rect (50 + offset.x * Scale, 50 - offset.z * Scale, 10, 10), "+");
		}
	}
}
