/*
 * Keyed by prefsname: a stored 1 sets the parent's LevelEnterBonus.can true and destroys this
 * object, otherwise it is set false.
 */
using UnityEngine;

public class disableZamokBonus : MonoBehaviour {
	public string prefsname;
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.GetInt(prefsname)==1)
		{
			transform.parent.GetComponent<LevelEnterBonus>().can=true;
			Destroy(gameObject);
		}
		else
		{
			transform.parent.GetComponent<LevelEnterBonus>().can=false;
		}
	}
}
