using UnityEngine;
using System.Collections;

/// <summary>
/// Shows one of three planes (0, 1, 2) with its UI, and unlocks planes 1 and 2 by spending "Score".
/// The index order must match the planes, planesUI and lockUI arrays.
/// </summary>
public class Plane_SelectionScript : MonoBehaviour {
	public GameObject[] planes;
	public GameObject[] planesUI;
	public GameObject[] lockUI;
	public GameObject nextbuttons;
	public GameObject[] labels;
	private int planeSelect;
	private bool swatPriceShown;
	private bool shadowPriceShown;

	// Use this for initialization
	void Start () {
		// 0 means no plane chosen yet. MissionSelection stores index + 1, so 1 to 3.
		PlayerPrefs.SetInt("Plane_Selected", 0);
		planes [0].SetActive (true);
		planes [1].SetActive (false);
		planes [2].SetActive (false);
		planesUI [0].SetActive (true);
		planesUI [1].SetActive (false);
		planesUI [2].SetActive (false);
		swatPriceShown = false;
		shadowPriceShown = false;

		if(PlayerPrefs.GetInt("Swat") == 1){
			lockUI[0].SetActive(false);
		}
		if(PlayerPrefs.GetInt("Shadow") == 1){
			lockUI[1].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey(KeyCode.Escape)) {
			Application.LoadLevel ("Mainmenu");
		}
		// Runs every frame, so labels follow the unlock flags and the price timers without extra
		// calls.
		Plane_Selected ();
	}

	void Plane_Selected (){
		//Falcon = 0
		//Swat = 1
		//Shadow = 2
		if (planeSelect == 0) 
		{
			planes [0].SetActive (true);
			planes [1].SetActive (false);
			planes [2].SetActive (false);
			planesUI [0].SetActive (true);
			planesUI [1].SetActive (false);
			planesUI [2].SetActive (false);
		} 
		else if (planeSelect == 1) 
		{
			planes [0].SetActive (false);
			planes [1].SetActive (true);
			planes [2].SetActive (false);
			planesUI [0].SetActive (false);
			planesUI [1].SetActive (true);
			planesUI [2].SetActive (false);
			if(PlayerPrefs.GetInt("Swat")==1){
				labels[0].SetActive(false);
				labels[1].SetActive(false);

				// Cong_Swat stays 1 once set, so the congratulation label shows only once across
				// sessions.
				if(PlayerPrefs.GetInt("Cong_Swat")==0){
					PlayerPrefs.SetInt("Cong_Swat",1);
					StartCoroutine(waitForSwat_Cong_Label());
				}
				labels[6].SetActive(false);
			}
			else
			{
				labels[0].SetActive(true);
				// The price label stays visible only during the 3 seconds after a press on the
				// mission button.
				if(swatPriceShown){
					labels[1].SetActive(true);
				}
				else
				{
					labels[1].SetActive(false);
				}
			}
		} 
		else if (planeSelect == 2) 
		{
			planes [0].SetActive (false);
			planes [1].SetActive (false);
			planes [2].SetActive (true);
			planesUI [0].SetActive (false);
			planesUI [1].SetActive (false);
			planesUI [2].SetActive (true);
			if(PlayerPrefs.GetInt("Shadow")==1){
				labels[2].SetActive(false);
				labels[3].SetActive(false);
				// Cong_Shadow stays 1 once set, so the congratulation label shows only once across
				// sessions.
				if(PlayerPrefs.GetInt("Cong_Shadow")==0){
					PlayerPrefs.SetInt("Cong_Shadow",1);
					StartCoroutine(waitForShadow_Cong_Label());
				}
				labels[7].SetActive(false);
			}
			else
			{
				labels[2].SetActive(true);
				if(shadowPriceShown){
					labels[3].SetActive(true);
				}
				else
				{
					labels[3].SetActive(false);
				}
			}
		} 
	}
	
	public void FALCON_Button()
	{
		if (PlayerPrefs.GetInt("FX") == 0) 
		{
		}
		planeSelect = 0;
	}
	
	public void SWAT_Button()
	{
		if (PlayerPrefs.GetInt("FX") == 0) 
		{
		}
		planeSelect = 1;
	}

	public void SHADOW_Button()
	{
		if (PlayerPrefs.GetInt("FX") == 0) 
		{
		}
		planeSelect = 2;
	}

	public void MissionSelection(){
		//Falcon = 0
		//Swat = 1
		//Shadow = 2
		if(planeSelect==0){
			PlayerPrefs.SetInt ("Plane_Selected", 1);
			Application.LoadLevel ("Mission_Selector");
			Debug.Log("It Me FALCON");
		}else if(planeSelect==1){
			// The price timer starts on every press, even when the plane is owned.
			StartCoroutine(waitForSwatLabel());
			if(PlayerPrefs.GetInt("Swat")==1){
				lockUI[0].SetActive(false);
				PlayerPrefs.SetInt("Plane_Selected",2);
				Application.LoadLevel ("Mission_Selector");

			}
			Debug.Log("It Me SWAT");
		}else if(planeSelect==2){
			StartCoroutine(waitForShadowLabel());
			if(PlayerPrefs.GetInt("Shadow")==1){
				lockUI[1].SetActive(false);
				PlayerPrefs.SetInt ("Plane_Selected", 3);
				Application.LoadLevel ("Mission_Selector");
			}

			Debug.Log("It Me SHADOW");

		}
		// Purchase runs after the load check. A press that buys the plane does not load; the next
		// press does.
		if(planeSelect==1)
		{
			if(PlayerPrefs.GetInt("Swat")==0){
				// Needs at least 7500 points. For example, 9000 leaves 1500.
				if(PlayerPrefs.GetInt("Score")>= 7500){
					PlayerPrefs.SetInt("Swat",1);
					PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score")- 7500);
				}
			}
		}
		if(planeSelect==2){
			if(PlayerPrefs.GetInt("Shadow")==0){
				// Needs at least 15000 points. For example, 20000 leaves 5000.
				if(PlayerPrefs.GetInt("Score")>= 15000){
					PlayerPrefs.SetInt("Shadow",1);
					PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score")- 15000);
				}
			}
		}

	}

	IEnumerator waitForSwatLabel(){
		swatPriceShown = true;
		yield return new WaitForSeconds(3f);
		swatPriceShown = false;
	}

	IEnumerator waitForShadowLabel(){
		shadowPriceShown = true;
		yield return new WaitForSeconds(3f);
		shadowPriceShown = false;		
	}

	IEnumerator waitForSwat_Cong_Label(){
		labels[4].SetActive(true);
		yield return new WaitForSeconds (3f);
		labels[4].SetActive(false);
	}

	IEnumerator waitForShadow_Cong_Label(){
		labels[5].SetActive(true);
		yield return new WaitForSeconds (3f);
		labels[5].SetActive(false);
	}

}
