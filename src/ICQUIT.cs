using UnityEngine;

public class ICQUIT : MonoBehaviour {
	
	 void OnPress(bool d){
			// NGUI calls OnPress on both press and release; quitting happens only on press.
			if(d){
				     Application.Quit();
			   }
	 }
	
}
