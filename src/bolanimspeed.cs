/*
 * Sets the playback speed of the "Take 001" state, then starts the default animation.
 */
using UnityEngine;

public class bolanimspeed : MonoBehaviour {

	public float speed=0.1f;

	void Start () 
	{
		animation["Take 001"].speed = speed;
		
		animation.Play();
	}
}
