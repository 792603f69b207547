/*
 * Turning splash off and then on makes it activate again even when it is already active.
 */
using UnityEngine;

public class cubeSplash : MonoBehaviour {
	public GameObject splash;
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			splash.SetActive(false);
			splash.SetActive(true);
		}
	}
}
