using UnityEngine;

public class Explosion : MonoBehaviour 
{
	public int   	  Force = 0;
	public int  	  Radius = 0;
	public AudioClip[] Sounds;

	void Start () 
	{		
		Vector3 center = transform.position;	
		// With Radius 0 no bodies are caught, so only the sound plays.
		Collider[] overlaps = Physics.OverlapSphere( center, Radius );
		
		// Sound
		if( Sounds.Length > 0 ) 
			AudioSource.PlayClipAtPoint( Sounds[ Random.Range( 0, Sounds.Length ) ], transform.position );	
		
		// explosion force
		foreach( Collider c in overlaps ) 
			if( c.rigidbody )
				c.rigidbody.AddExplosionForce( Force, center, Radius, 3.0f );
	}
}
