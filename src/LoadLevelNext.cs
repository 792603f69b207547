/*
 * On press, shows the loading panel and has its zagr component start a scene: the current one for
 * restart buttons, otherwise the NextLevelName of whichever finish script this scene uses, picked
 * by scene name.
 */
using UnityEngine;

public class LoadLevelNext : MonoBehaviour {
	
	public GameObject loadPanel;

	public FinishEnter finEnt;
	public FinishEnterlev19 finEnt19;
	public FinishEnterlev32 finEnt32;
	
	 void OnPress(bool isPressed){
			if(isPressed){
				    loadPanel.SetActive(true);
				  // A button whose object name contains "Restart" reloads the current scene.
				  if(name.Contains("Restart")){
				      loadPanel.GetComponent<zagr>().StartLev(Application.loadedLevelName);
				  } else if(!Application.loadedLevelName.Equals("level19")&!Application.loadedLevelName.Equals("level22")&!Application.loadedLevelName.Equals("level31")&!Application.loadedLevelName.Equals("level32")){
				      loadPanel.GetComponent<zagr>().StartLev(finEnt.NextLevelName);
				   } else if(Application.loadedLevelName.Equals("level32")){
					  loadPanel.GetComponent<zagr>().StartLev(finEnt32.NextLevelName);
				  }else {
			          // Reached only on level19, level22 and level31.
			          loadPanel.GetComponent<zagr>().StartLev(finEnt19.NextLevelName);
				  }
			        // The button's parent is hidden on both the restart and next-level paths.
			        transform.parent.gameObject.SetActive(false);
			   }
	 }
	
}
