/*
 * Empty marker whose RequireComponent makes Unity add a PlayerManager with it.
 */
using UnityEngine;

[RequireComponent(typeof(PlayerManager))]

public class Plane_Player : MonoBehaviour 
{
	void Start ()
	{
	}
	
	void Update ()
	{	
	}
}
