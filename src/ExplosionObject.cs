using UnityEngine;

// create new object, spawn new obj position + offset
// offset is random in range,  and return to position

public class ExplosionObject : MonoBehaviour 
{
	public Vector3      	Force   	= new Vector3( 0, 0, 0 );
	public GameObject	  	Prefab;
	public int 				Num;
	public AudioClip[] 		Sounds;
	
	public bool				RandomScale = false;
	public int		  		Scale 		= 20;
	
	public float 			LifeTimeObject = 2.0f;
		
	void Start () 
	{				
		// Sound
		if( Sounds.Length > 0 ) 
			AudioSource.PlayClipAtPoint( Sounds[ Random.Range( 0, Sounds.Length ) ], transform.position );	
		
		if( Prefab ) 
		{			
			GameObject obj;		
			
			for( int i = 0; i < Num; ++i )
			{						
				// The integer Range excludes its maximum. The offset is -1.0 to 0.9 on x and z,
				// and -1.0 to 1.9 on y.
				Vector3 v = new Vector3( Random.Range( -10, 10), Random.Range( -10, 20), Random.Range( -10, 10) ) / 10.0f;
													
				obj = (GameObject) Instantiate( Prefab, transform.position + v, transform.rotation );
				
				// destroy
				Destroy( obj, LifeTimeObject );
				
				// scale
				float scale = Scale;
				// The integer Range excludes its maximum, so Scale 20 gives 1 to 19.
				if( RandomScale ) scale = Random.Range( 1, Scale );
				
				// set scale
				if( scale > 0 )
					obj.transform.localScale = new Vector3( scale, scale, scale );
				
				// move force
				if( obj.rigidbody )
				{					
					// Each component is picked within ±Force, so a zero component gives no push on
					// that axis.
					Vector3 pushVector = new Vector3( Random.Range( -Force.x, Force.x ), Random.Range( -Force.y, Force.y ), Random.Range( -Force.z, Force.z ) );
					obj.rigidbody.AddForce( pushVector );
				}
			}
		}		
	}
}
