/*
 * Loads the scene named drag when this object is clicked.
 */
using UnityEngine;

public class startDrag : MonoBehaviour {
	
	void OnClick () {
		Application.LoadLevel("drag");
	}
}
