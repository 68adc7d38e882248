using UnityEngine;

public class DeadTime : MonoBehaviour 
{
	/// <summary>
	/// Seconds until this object destroys itself.
	/// </summary>
	public float  LifeTime = 3.0f;
	
	void Start () 
	{
		// class self destroy after n seconds
		Destroy( gameObject, LifeTime );
	}
	
	void Update () 
	{	
	}
}
