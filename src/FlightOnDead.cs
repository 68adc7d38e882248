/*
 * Spawns the Effect prefab, if set, at this object's position and rotation, then destroys the
 * object.
 */
using UnityEngine;

public class FlightOnDead : MonoBehaviour
{
	// death effect prefab
	public GameObject Effect;

	public virtual void OnDead (GameObject killer)
	{
		if (Effect)
			Instantiate (Effect, transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
