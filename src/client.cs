/*
 * On start, has the server player's object run DestroyWait everywhere. CanMove shows the movement
 * panel.
 */
using UnityEngine;

public class client : MonoBehaviour {
	public GameObject PanelMove;
	// Use this for initialization
	void Start () {
		GameObject.FindGameObjectWithTag("playerServer").networkView.RPC("DestroyWait",RPCMode.AllBuffered,new object[0]);
	}
	
	[RPC]
	void CanMove () {
		PanelMove.SetActive(true);
	}
}
