/*
 * Plays a sound and activates finish when a car enters; if that car object is later destroyed,
 * Update hides finish again.
 */
using UnityEngine;

public class checkPoint : MonoBehaviour {
	
	public GameObject finish;
	bool checkedd;
	GameObject tempCar;
	
	void Update () 
	{
		if(checkedd&&tempCar==null)
		{
			finish.SetActive(false);
			checkedd=false;
		}
	}
	
	
	void OnTriggerEnter (Collider other) 
	{
		if(other.transform.tag.Equals("Car"))
		{
			audio.Play();
			tempCar=other.gameObject;
			checkedd=true;
			finish.SetActive(true);
		}
	}
}
