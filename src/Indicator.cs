/*
 * Holds a plane's cockpit cameras; the array is empty until set.
 */
using UnityEngine;

public class Indicator : MonoBehaviour
{
	public Camera[] CockpitCamera = new Camera[0];
}
