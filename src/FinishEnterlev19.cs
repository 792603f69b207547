/*
 * Finish trigger that brakes the car found as the collider's parent and sets the camera's camWarp
 * before detaching it, then unlocks the next level, shows the end screen at 1.5 s and destroys the
 * car at 4 s.
 */
using UnityEngine;
using System.Collections;

public class FinishEnterlev19 : MonoBehaviour {
	
	GameObject cam;
	
	public GameObject tempCar;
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
			 tempCar = other.transform.parent.gameObject;
			 tempCar.GetComponent<MobileCarController>().brakeButton = true;
			 cam.GetComponent<CarCameras>().camWarp = true;
			 cam.GetComponent<CarCameras>().target = null;
			StartCoroutine(EndRace(1f));
		}
	}
	
	IEnumerator EndRace(float waitingTime) {
		// Saved before any wait, so the delays cannot skip the unlock.
		PlayerPrefs.SetInt(NextLevelName, 1);
		yield return new WaitForSeconds(1.5f);
		EndRoot.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		Destroy(tempCar);
	}

}
