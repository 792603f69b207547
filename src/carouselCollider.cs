/*
 * Keeps this body almost massless, at 0.0001, until a car enters its trigger, then gives it a mass
 * of 0.5 until the car leaves.
 */
using UnityEngine;

public class carouselCollider : MonoBehaviour {
	Rigidbody rb;
	// Use this for initialization
	void Start () {
		rb=rigidbody;
		rb.mass=0.0001f;
	}
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			rb.mass=0.5f;
		}
	}
	void OnTriggerExit (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			rb.mass=0.0001f;
		}
	}
}
