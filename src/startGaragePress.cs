/*
 * Makes a garage slot button open or locked based on its object name and saved level flags. Open
 * slots are tinted green and locked slots red. Pressing an open slot tells the main camera to
 * start that garage and hides a menu ancestor, while pressing a locked slot plays a sound.
 */
using UnityEngine;

public class startGaragePress : MonoBehaviour {
	private GameObject mCam;

	private bool canPress;
	public UISprite backGR;

	void Start () {
		// The red tint is the default, and each matching branch below overrides it with green.
		// Slot 1 is always open.
		backGR.color = new Color(1,0,0,0.5f);
		if(transform.name.Equals("1")){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("2") && PlayerPrefs.GetInt("level5") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("3") && PlayerPrefs.GetInt("level14") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("4") && PlayerPrefs.GetInt("level22") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("5") && PlayerPrefs.GetInt("level31") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("6") && PlayerPrefs.GetInt("level36") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		else if(transform.name.Equals("7") && PlayerPrefs.GetInt("level40") == 1){
			canPress = true;
			backGR.color = new Color(0,1,0,0.3f);
		}
		
		mCam = GameObject.FindGameObjectWithTag("MainCamera");
	}
	
	public void OnPress (bool isPressed) {
		if(canPress){
		if(isPressed){
		mCam.SendMessage("StartGarage",transform.name);
		// Hides the object three parents up once the garage has been started.
		transform.parent.parent.parent.gameObject.SetActive(false);
		}
		}
		else{
			// Locked slots react only on press down, by playing this object's AudioSource.
			if(isPressed)
				audio.Play();
		}
	}
}
