/*
 * Each enable refreshes the label with saved LocalScores, prefixed "$ ".
 */
using UnityEngine;

public class PlayerPointsMenu : MonoBehaviour {
	private UILabel label;
	// Use this for initialization
	void OnEnable () {
		label = GetComponent<UILabel> ();
		label.text = "$ "+PlayerPrefs.GetInt ("LocalScores").ToString();
	}
}
