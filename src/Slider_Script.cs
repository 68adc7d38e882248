using UnityEngine;
using UnityEngine.UI;

public class Slider_Script : MonoBehaviour {
	public Slider valueSlider;

	/// <summary>
	/// Static, so other scripts read it without a reference. It lasts for the session but is never
	/// saved.
	/// </summary>
	static public float speedControler = 0;
   public void SensitivityAndSpeed(){
		speedControler = valueSlider.value;
	}
}
