/*
 * Drives a fill-based sprite that is shared over the network. The local fill is broadcast whenever
 * it has risen by 0.1 or more. A timed sequence fills the sprite in three beeped steps, tells both
 * players' objects they may move, and then blinks the sprite off and on.
 */
using UnityEngine;
using System.Collections;

public class svetoforDrag : MonoBehaviour {
	private UISprite sp;
	private float fill;
	private float lastfill;
	// Use this for initialization
	void Start () {
		sp = GetComponent<UISprite>();
		sp.fillAmount = 0;
	}
	
	
	// Update is called once per frame
	 void Update () {
		fill = sp.fillAmount;
		// Only a rise of at least 0.1 is sent. A drop sends nothing and leaves lastfill unchanged,
		// so the fill must climb 0.1 above the last sent value before the next send.
		if(fill - lastfill >= 0.1f){
			networkView.RPC("UpdateMovement", RPCMode.OthersBuffered, fill);
			lastfill = fill;
		}
	}
	
	[RPC]
	void UpdateMovement(float newFill){ 
		sp.fillAmount = newFill;
	}
	
	
	[RPC]
	void StartingS () {
		StartCoroutine("S");
		
	}
	
	[RPC]
	IEnumerator S(){
		// Each gap is between 1 and 2 seconds, so the full fill arrives between 3.5 and 5.5
		// seconds after the start.
		float firstGap = Random.Range(1f,2f);
		float secondGap = Random.Range(1f,2f);
		
		yield  return  new  WaitForSeconds(1.5f);
		audio.Play();
		sp.fillAmount = 0.382f;
		yield  return  new  WaitForSeconds(firstGap);
		audio.Play();
		sp.fillAmount = 0.673f;
		yield  return  new  WaitForSeconds(secondGap);
		audio.Play();
		sp.fillAmount = 1;
		// The client player's object may be absent, so it is checked first. The server player's
		// object is looked up without a check.
		if(GameObject.FindGameObjectWithTag("playerClient")){
			GameObject.FindGameObjectWithTag("playerClient").networkView.RPC("CanMove",RPCMode.AllBuffered,new object[0]);
		}
		GameObject.FindGameObjectWithTag("playerServer").networkView.RPC("CanMove",RPCMode.AllBuffered,new object[0]);
		// The sprite then blinks with shrinking waits of 1, 0.5, 0.3, 0.2 and 0.1 seconds and ends
		// empty.
		yield  return  new  WaitForSeconds(1f);
		sp.fillAmount = 0f;
		yield  return  new  WaitForSeconds(0.5f);
		sp.fillAmount = 1f;
		yield  return  new  WaitForSeconds(0.3f);
		
		sp.fillAmount = 0f;
		yield  return  new  WaitForSeconds(0.2f);
		
		sp.fillAmount = 1f;
		yield  return  new  WaitForSeconds(0.1f);
		sp.fillAmount = 0f;
	}
}
