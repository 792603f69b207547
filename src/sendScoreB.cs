/*
 * On press, stores the score label as an integer under LS, then passes name and score to
 * SendResult.
 */
using UnityEngine;

public class sendScoreB : MonoBehaviour {
	public HighScores_cs HighScoresB;
	public UILabel nameB;
	public UILabel scoreB;
	public void OnPress (bool isPressed) {
		if(isPressed){
		PlayerPrefs.SetInt("LS",int.Parse(scoreB.text));
		HighScoresB.SendResult(nameB.text,scoreB.text);
		}
	}
}
