/*
 * Keeps a networked object's position and rotation in step across peers. The owning instance sends
 * its pose when it changes enough, and other instances apply the poses they receive.
 */
using UnityEngine;

public class PlayerSync : MonoBehaviour {
	private Vector3 lastPosition;
	private Quaternion lastRotation;
	private Transform myTransform;

	// Use this for initialization
	void Start () {
		if(networkView.isMine){
			myTransform = transform;
			if(!Network.isServer){
				networkView.RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
			}
		}
		else{
			// Non-owners turn this script off, so Update and its sends run only on the owning
			// instance.
			enabled = false;
		}

	}
	
	[RPC] void SetUsername( string name ){
		gameObject.name = name;
	}
	
	// Update is called once per frame
	void Update () {
		// A send happens after moving at least 0.1 units or turning at least 5 degrees.
		// OthersBuffered also delivers the calls to peers that join later.
		if (Vector3.Distance(myTransform.position, lastPosition) >= 0.1f)
		{
			lastPosition = myTransform.position;
			networkView.RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
		}
		if (Quaternion.Angle(myTransform.rotation, lastRotation) >= 5.0f)
		{
			lastRotation = myTransform.rotation;
			networkView.RPC("UpdateMovement", RPCMode.OthersBuffered, myTransform.position, myTransform.rotation);
		}
	}
	
	[RPC]
	void UpdateMovement(Vector3 newPosition, Quaternion newRotation)
	{
		transform.position = newPosition;
		transform.rotation = newRotation;
	}
}
