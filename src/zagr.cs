using UnityEngine;

/// <summary>
/// The load panel: shown while the next scene loads.
/// </summary>
public class zagr : MonoBehaviour {

	public void StartLev(string level){
		Application.LoadLevelAsync(level);
	}
}
