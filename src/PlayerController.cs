/*
 * While Active, steers this plane's FlightSystem from tilt or from the Vertical and Horizontal
 * axes, chosen by Mainmeu.tiltController and scaled by the saved sensitivity, and fires while
 * Space is held.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public bool Active;
	FlightSystem flight;

	void Start ()
	{
		flight = GetComponent<FlightSystem> ();
	}

	void Update ()
	{
		if (!Active)
			return;

		if (Mainmeu.tiltController)
		{
			float sensitivity = PlayerPrefs.GetFloat ("tiltValue", 2);
			flight.Pitch = Input.acceleration.y * sensitivity;
			flight.Yaw = Input.acceleration.x * sensitivity;
		}
		else
		{
			float sensitivity = PlayerPrefs.GetFloat ("touchValue", 2);
			flight.Pitch = Input.GetAxis ("Vertical") * sensitivity;
			flight.Yaw = Input.GetAxis ("Horizontal") * sensitivity;
		}
		// A speedControler of 0 leaves the throttle at 1.
		flight.Throttle = 1 + Slider_Script.speedControler;

		if (Input.GetKey (KeyCode.Space))
			flight.WeaponControl.LaunchWeapon ();
	}
}
