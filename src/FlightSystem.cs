/*
 * Each frame, turns the plane by Pitch and Yaw times TurnSpeed degrees per second, then moves it
 * forward at Speed times Throttle.
 */
using UnityEngine;

public class FlightSystem : MonoBehaviour
{
	public float Speed = 40;
	public float TurnSpeed = 30;

	[HideInInspector]
	public float Throttle = 1;
	[HideInInspector]
	public float Pitch;
	[HideInInspector]
	public float Yaw;
	[HideInInspector]
	public WeaponController WeaponControl;

	void Awake ()
	{
		WeaponControl = GetComponent<WeaponController> ();
	}

	void Update ()
	{
		// Pitch 1 with TurnSpeed 30 over a 0.05 s frame turns the plane by 1.5 degrees.
		transform.rotation = transform.rotation * Quaternion.Euler (Pitch * TurnSpeed * Time.deltaTime, Yaw * TurnSpeed * Time.deltaTime, 0);
		transform.position += transform.forward * Speed * Throttle * Time.deltaTime;
	}
}
