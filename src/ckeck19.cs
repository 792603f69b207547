/*
 * On a car's entry, enables the optional next collider, reports c to Finish through GetCheck and
 * disables its own collider.
 */
using UnityEngine;

public class ckeck19 : MonoBehaviour {

	public GameObject Finish;
	public int c;
	
	public Collider nextCollider;
	
	void OnTriggerEnter (Collider other) 
	{
		if(other.transform.tag.Equals("Car"))
		{
			if(nextCollider)
			{
				nextCollider.enabled=true;
			}
			Finish.SendMessage("GetCheck", c);
			transform.collider.enabled=false;
		}
	}
}
