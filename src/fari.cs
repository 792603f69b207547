/*
 * Keeps this object only in the listed scenes; in any other scene it destroys itself when enabled.
 */
using UnityEngine;

public class fari : MonoBehaviour
{
	void OnEnable () 
	{
		// A matching scene name falls into the empty branch and leaves the object alone.
		if(Application.loadedLevelName.Equals("level9")||Application.loadedLevelName.Equals("level16")||Application.loadedLevelName.Equals("level21")||Application.loadedLevelName.Equals("level22")||Application.loadedLevelName.Equals("level24")||Application.loadedLevelName.Equals("level25")||Application.loadedLevelName.Equals("night"))
		{
			
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
