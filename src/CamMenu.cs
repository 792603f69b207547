/*
 * Orbits the camera around the target's starting position, shows an ad on one start in five, and
 * opens the level panel for a chosen garage.
 */
using UnityEngine;

public class CamMenu : MonoBehaviour {
	public Transform target;
	private Vector3 point;
	private int raz;
	public float speedMod = 10.0f;
	public GameObject PanelLevels;
	
	void Start(){
		// rek cycles 0 to 4, resetting on reaching 5, so the ad plays when it reads 0.
		if(PlayerPrefs.GetInt("rek")==0)
		    SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd() ;	
		PlayerPrefs.SetInt("rek",PlayerPrefs.GetInt("rek")+1);
		if(PlayerPrefs.GetInt("rek")==5)
		       PlayerPrefs.SetInt("rek",0);		
	    point = target.transform.position;
        transform.LookAt(point); 
	}
	
    void Update () {
        transform.RotateAround(point, Vector3.up, 20 * Time.deltaTime*speedMod);
    }

	// startGaragePress hands over the chosen car by name; the level pages come next.
	void StartGarage(string garage){
		PanelLevels.SetActive(true);
	}
}
