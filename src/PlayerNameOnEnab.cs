/*
 * Shows the saved player name on the label whenever enabled; on press, plays the optional sound,
 * activates welcome and hides parent.
 */
using UnityEngine;

public class PlayerNameOnEnab : MonoBehaviour {
	private UILabel label;
	public GameObject soundBman;
	public GameObject parent;
	public GameObject welcome;
	// Use this for initialization
	void OnEnable () {
			label = GetComponent<UILabel>();
			label.text = PlayerPrefs.GetString("PlayerName");
	}
	void OnPress (bool isPressed){
		if (isPressed) {
			if (soundBman) {
				soundBman.audio.Play ();
			}
			welcome.SetActive (true);
			this.parent.SetActive (false);
		}
	}
}
