/*
 * When a car enters, plays the optional sound, disables this trigger so it fires once, destroys
 * the object tagged NGUII, clears the main camera's CarCameras target and reloads the current
 * scene half a second later.
 */
using UnityEngine;
using System.Collections;

public class finishCPU : MonoBehaviour {
	GameObject tempCar;
	GameObject cam;
	void Start()
	{
		cam=GameObject.FindGameObjectWithTag("MainCamera");
	}
	void OnTriggerEnter (Collider other) 
	{
		print("1");
		if(other.transform.tag.Equals("Car"))
		{
			print("2");
			if(audio)
			{
				audio.Play();
			}
			transform.collider.enabled=false;
			Destroy(GameObject.FindGameObjectWithTag("NGUII"));
			tempCar=GameObject.Find("SVAZKA(Clone)");
			cam.GetComponent<CarCameras>().target=null;
			StartCoroutine(EndRace(1f));
		}
	}
	IEnumerator EndRace(float waitingTime)
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevelAsync(Application.loadedLevelName);
	}
}
