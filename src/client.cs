using UnityEngine;

public class client : MonoBehaviour {
	public GameObject PanelMove;
	// Use this for initialization
	void Start () {
		GameObject tag = GameObject.FindGameObjectWithTag("playerServer");
		// Buffered, so players who connect later also receive DestroyWait.
		tag.networkView.RPC("DestroyWait",RPCMode.AllBuffered,new object[0]);
	}
	
	[RPC]
	void CanMove () {
		PanelMove.SetActive(true);
	}
}
