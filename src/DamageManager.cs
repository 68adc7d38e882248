/*
 * Subtracts each hit from HP and calls OnDead once, on the hit that reaches zero.
 */
using UnityEngine;

public class DamageManager : MonoBehaviour
{
	public int HP = 100;

	public void ApplyDamage (int damage, GameObject killer)
	{
		if (HP <= 0)
			return;
		HP -= damage;
		if (HP <= 0)
			GetComponent<FlightOnDead> ().OnDead (killer);
	}
}
