// Stand-in for the online score board (not the board): there is no server, so SendResult keeps and logs
// what it was sent.
using System.Collections.Generic;
using UnityEngine;

public class HighScores_cs : MonoBehaviour
{
	public List<string[]> sent = new List<string[]>();

	public void SendResult(string playerName, string score)
	{
		sent.Add(new[] { playerName, score });
		Debug.Log("Score board stand-in got " + playerName + ": " + score);
	}
}
