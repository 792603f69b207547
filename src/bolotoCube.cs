/*
 * While a car is inside the trigger, its maximum torque is halved and its body drag is set to 1;
 * both are restored on exit.
 */
using UnityEngine;

public class bolotoCube : MonoBehaviour {
	float maxTorquee;
	void Start () {
	
	}
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			// The torque is kept in a field so that exit can put it back, e.g. 300 becomes 150
			// inside.
			maxTorquee=other.transform.parent.gameObject.GetComponent<Drivetrain>().maxTorque;
			other.transform.parent.gameObject.GetComponent<Drivetrain>().maxTorque=maxTorquee/2;
			other.transform.parent.gameObject.rigidbody.drag=1;
		}
	}
	void OnTriggerExit (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			other.transform.parent.gameObject.GetComponent<Drivetrain>().maxTorque=maxTorquee;
			other.transform.parent.gameObject.rigidbody.drag=0;
		}
	}
}
