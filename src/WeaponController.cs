/*
 * Fires whichever launcher CurrentWeapon picks; SwitchWeapon steps to the next one and wraps back
 * to 0.
 */
using UnityEngine;

public class WeaponController : MonoBehaviour
{
	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon = 0;

	public void SwitchWeapon ()
	{
		CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
	}

	public void LaunchWeapon ()
	{
		WeaponLists[CurrentWeapon].Shoot ();
	}
}
