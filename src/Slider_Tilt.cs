/*
 * Writes the tilt and touch slider values to PlayerPrefs as tiltValue and touchValue.
 */
using UnityEngine;
using UnityEngine.UI;
public class Slider_Tilt : MonoBehaviour {
	public Slider tilt_Slider;
	public Slider touch_Slider;

	// Use this for initialization
	void Start () {
	}
	
	public 	void TiltSensitivity() {
			PlayerPrefs.SetFloat ("tiltValue", tilt_Slider.value);
		}
	public 	void TouchSensitivity(){
			PlayerPrefs.SetFloat ("touchValue",touch_Slider.value);
		}
		
	/// <summary>
	/// Rewrites and saves both values every frame, so they are stored even if the two public
	/// setters are never called.
	/// </summary>
	void Update() {
		PlayerPrefs.SetFloat ("touchValue",touch_Slider.value);
		PlayerPrefs.SetFloat ("tiltValue", tilt_Slider.value);
		PlayerPrefs.Save ();
	}
}
