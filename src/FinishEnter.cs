/*
 * Handles a car crossing the finish trigger: the trigger disables itself so it fires once, the
 * race UI is removed, the camera let go, the next level unlocked, and after delays the end screen
 * shown and the car destroyed.
 */
using UnityEngine;
using System.Collections;

public class FinishEnter : MonoBehaviour {
	
	GameObject cam;
	
	GameObject tempCar;
	public GameObject EndRoot;
	
	public string NextLevelName;

    void Start()
    {
	    cam = GameObject.FindGameObjectWithTag("MainCamera"); 
		
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag.Equals("Car")){
			audio.Play();
			transform.collider.enabled = false;
			Destroy(GameObject.FindGameObjectWithTag("NGUII"));
			cam.GetComponent<CarCameras>().target = null;
			// EndRace runs to its first wait before tempCar is set below, but only reads tempCar
			// after 4 s.
			StartCoroutine(EndRace(1f));
			if(!Application.loadedLevelName.Equals("level17")&&!Application.loadedLevelName.Equals("level24")&&!Application.loadedLevelName.Equals("level20")){
				 tempCar = other.transform.parent.gameObject;
			     tempCar.GetComponent<MobileCarController>().brakeButton = true;
			     tempCar.GetComponent<Drivetrain>().gear = 1;
				
			} else {
				tempCar = GameObject.Find("SVAZKA(Clone)");
			}
		     // From a zero start rek2 reads 0, 1, 2 then resets, so every third finish, beginning
		     // with the second, shows an ad.
		     if(PlayerPrefs.GetInt("rek2")==1)
		      SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd() ;
		     PlayerPrefs.SetInt("rek2",PlayerPrefs.GetInt("rek2")+1);
		     if(PlayerPrefs.GetInt("rek2")==3)
		       PlayerPrefs.SetInt("rek2",0);	
		}
	}
	
	IEnumerator EndRace(float waitingTime) {
		PlayerPrefs.SetInt(NextLevelName, 1);
		yield return new WaitForSeconds(1.5f);
		EndRoot.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		Destroy(tempCar);
	}

    
}
