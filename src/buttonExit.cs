/*
 * Loads the "menu" scene when clicked, or when Escape is pressed through the same handler.
 */
using UnityEngine;

public class buttonExit : MonoBehaviour {
	public GameObject UIRoot;
	public GameObject Panel2;
	public GameObject Panel3;
	void OnClick () 
	{
		Application.LoadLevel("menu");
	}
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape)) OnClick();
	}
}
