/*
 * Moves the entering car's center of mass to x 0 and z -0.9 while keeping its height, and puts it
 * back 2.5 seconds after the car leaves.
 */
using UnityEngine;
using System.Collections;

public class cubeTrump14 : MonoBehaviour {
	Transform cog;

	Vector3 originalPosition;
	bool shifted;
	void OnTriggerEnter (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			cog=other.transform.parent.gameObject.GetComponent<CarDynamics>().centerOfMass;
			// Saves the original position, unless a restore is still pending; exit restores it after 2.5 seconds.
			if(!shifted) originalPosition=cog.localPosition;
			shifted=true;
			cog.localPosition=new Vector3(0,cog.localPosition.y,-0.9f);
		}
	}
	void OnTriggerExit (Collider other) {
		if(other.transform.tag.Equals("Car"))
		{
			StartCoroutine("RestoreCenterOfMass");
		}
	}
	IEnumerator RestoreCenterOfMass()
	{
		yield return new WaitForSeconds(2.5f);
		shifted=false;
		// Skips the restore if the center-of-mass object was destroyed during the wait.
		if(cog)
		{
			cog.localPosition=originalPosition;
		}
	}
}
