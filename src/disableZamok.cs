/*
 * A stored 1 under the parent's name sets LevelEnter.can true and destroys this object; any other
 * value sets it false.
 */
using UnityEngine;

public class disableZamok : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt(transform.parent.name)==1)
		{
			transform.parent.GetComponent<LevelEnter>().can=true;
			Destroy(gameObject);
		}
		else
		{
			transform.parent.GetComponent<LevelEnter>().can=false;
		}
	}
}
