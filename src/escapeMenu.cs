/*
 * Handles Escape in a fixed order: press bBack if it is active, else hide welcome, else press
 * bBackBonus, else quit the application.
 */
using UnityEngine;

public class escapeMenu : MonoBehaviour {
	public GameObject welcome;
	public GameObject bBack;
	public GameObject bNext;
	public GameObject bBackBonus;
		void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (bBack.activeInHierarchy)
			{
				// OnPress(true) is called directly to act as a press of that button.
				bBack.GetComponent<ButtonBackMenu>().OnPress(true);
			}
			else if(welcome.activeInHierarchy)
			{
				welcome.SetActive(false);
			}
			else if (bBackBonus.activeInHierarchy)
			{
				bBackBonus.GetComponent<ButtonBackMenu>().OnPress(true);
			}
			else
			{
				Application.Quit();
			}
		}
	}
}
