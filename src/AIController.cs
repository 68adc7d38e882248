/*
 * Each frame, turns this plane to face the first active PlayerController and fires its current
 * weapon while that player is within Range.
 */
using UnityEngine;

public class AIController : MonoBehaviour
{
	public float Range = 250;

	void Update ()
	{
		PlayerController player = (PlayerController) FindObjectOfType (typeof(PlayerController));
		if (!player)
			return;

		Vector3 offset = player.transform.position - transform.position;
		transform.rotation = Quaternion.LookRotation (offset);
		if (offset.magnitude <= Range)
			GetComponent<WeaponController> ().LaunchWeapon ();
	}
}
