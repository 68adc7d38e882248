/*
 * Fires instant hits at the nearest DamageManager ahead, held back by a FireRate cooldown and,
 * unless ammo is infinite, by a magazine that refills ReloadTime seconds after it empties.
 */
using UnityEngine;

public class WeaponLauncher : MonoBehaviour
{
	public int Ammo = 4;
	public bool InfinityAmmo = false;
	public float ReloadTime = 3;
	public float FireRate = 0.5f;
	public int Damage = 50;
	public float Range = 600;

	// 1 when the last shot is gone, down to 0 when loaded again
	[HideInInspector]
	public float ReloadingProcess = 0;

	int ammoMax;
	float nextFire = 0;

	void Start ()
	{
		ammoMax = Ammo;
	}

	void Update ()
	{
		nextFire -= Time.deltaTime;
		if (ReloadingProcess > 0)
		{
			ReloadingProcess -= Time.deltaTime / ReloadTime;
			if (ReloadingProcess <= 0)
			{
				ReloadingProcess = 0;
				Ammo = ammoMax;
			}
		}
	}

	public void Shoot ()
	{
		if (nextFire > 0 || (Ammo <= 0 && !InfinityAmmo))
			return;
		nextFire = FireRate;
		// The last round sets ReloadingProcess to 1; Update lowers it to 0 over ReloadTime and
		// then refills Ammo.
		if (!InfinityAmmo && --Ammo <= 0)
			ReloadingProcess = 1;

		// the nearest target ahead within range
		DamageManager target = null;
		float nearest = Range;
		foreach (DamageManager damage in FindObjectsOfType (typeof(DamageManager)))
		{
			Vector3 offset = damage.transform.position - transform.position;
			// A dot product above 0.9 means within about 26 degrees of forward, and nearest
			// shrinks as targets are found, so the closest one wins.
			if (damage.gameObject != gameObject && offset.magnitude <= nearest && Vector3.Dot (transform.forward, offset.normalized) > 0.9f)
			{
				target = damage;
				nearest = offset.magnitude;
			}
		}
		if (target)
			target.ApplyDamage (Damage, gameObject);
	}
}
