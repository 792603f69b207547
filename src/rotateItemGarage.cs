/*
 * Spins a garage item about its vertical axis at 3 degrees per second. Its yaw resets to startRotY
 * on each enable.
 */
using UnityEngine;

public class rotateItemGarage : MonoBehaviour {
	public int startRotY;

	private Transform _transform;
	private bool can;
	// Use this for initialization
	void Start () {
		_transform = transform;
	}
	
	void OnEnable () {
		transform.localEulerAngles = new Vector3(0,startRotY,0);
	}
	
	void Update () {
		_transform.Rotate(Vector3.up * Time.deltaTime*3);
	}
}
