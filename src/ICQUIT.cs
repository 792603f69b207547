/*
 * Quits the application as soon as its object is pressed down.
 */
using UnityEngine;

public class ICQUIT : MonoBehaviour {
	
	 void OnPress(bool isPressed){
			if(isPressed){
				     Application.Quit();
			   }
	 }
	
}
