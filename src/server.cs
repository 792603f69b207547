using UnityEngine;

/// <summary>
/// The server's player, client's counterpart: it waits for the opponent, then the lights start.
/// </summary>
public class server : MonoBehaviour {
	public GameObject PanelMove;
	public GameObject wait;
	public GameObject svetofor;

	[RPC]
	void DestroyWait () {
		// The opponent has come in. Only the server's own copy starts the lights, on every player.
		Destroy(wait);
		if(networkView.isMine)
			svetofor.networkView.RPC("StartingS",RPCMode.All);
	}

	[RPC]
	void CanMove () {
		PanelMove.SetActive(true);
	}
}
