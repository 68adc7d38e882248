using UnityEngine;

// Player manager, attach to player prefab
[RequireComponent( typeof(Indicator) )]
[RequireComponent( typeof(PlayerController) )]
[RequireComponent( typeof(RadarSystem) )]
[RequireComponent( typeof(PlayerDead) )]

public class PlayerManager : MonoBehaviour {
		
	[HideInInspector]
	public PlayerController	PlayerControl;
				
	[HideInInspector]
	public Indicator 		Indicate;
	
	// inicialization
	void Awake () 
	{
		// These are fetched in Awake so they are set before any Start reads them.
		Indicate =   GetComponent< Indicator >();
		PlayerControl =  GetComponent< PlayerController >();
	}
	
	// inicialization
	void Start () 
	{	
		// A FlightView must exist whenever cockpit cameras are set. Null camera entries are
		// skipped.
		FlightView fview = (FlightView) FindObjectOfType (typeof(FlightView));
		if( Indicate.CockpitCamera.Length > 0 )
		{				
			for( int i = 0; i < Indicate.CockpitCamera.Length; ++i )
				if( Indicate.CockpitCamera[i] != null ) 
					fview.AddCamera( Indicate.CockpitCamera[i].gameObject );	
		}
	}
	
	// update is called once per frame
	void Update () {
	}
}
