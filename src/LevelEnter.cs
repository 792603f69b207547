using UnityEngine;

/// <summary>
/// A level button: disableZamok sets can from the lock. An open button shows its load panel, whose
/// zagr loads the scene named like the button.
/// </summary>
public class LevelEnter : MonoBehaviour {
	public bool can;
	public GameObject loadPanel;

	public void OnPress(bool isPressed){
		// A locked button loads nothing.
		if(isPressed&&can){
			loadPanel.SetActive(true);
			loadPanel.GetComponent<zagr>().StartLev(name);
		}
	}
}
