/*
 * Pressing Escape sends an OnPress message carrying true to bNext.
 */
using UnityEngine;

public class EscapeBattle : MonoBehaviour {
	public GameObject bNext;
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)) {
			bNext.SendMessage ("OnPress",true);
		}
	}
}
