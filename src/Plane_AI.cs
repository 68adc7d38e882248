/*
 * Empty marker whose RequireComponent makes Unity add an AIController with it.
 */
using UnityEngine;

[RequireComponent (typeof (AIController))]

public class Plane_AI : MonoBehaviour
{
	void Start ()
	{

	}	
}
