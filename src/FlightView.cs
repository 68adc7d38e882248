using UnityEngine;
using System.Collections.Generic;

public class FlightView : MonoBehaviour
{
	// the scene's own cameras first, then the added ones
	public List<GameObject> Cameras = new List<GameObject> ();
	int index = 0;

	public void AddCamera (GameObject cam)
	{
		cam.SetActive (false);
		Cameras.Add (cam);
	}

	public void SwitchCameras ()
	{
		index = (index + 1) % Cameras.Count;
		for (int i = 0; i < Cameras.Count; i++)
			Cameras[i].SetActive (i == index);
	}
}
