/*
 * Finish trigger that accepts the car only once all fifteen checkpoints have been reported through
 * GetCheck and EndTimer has not been called. On success it finishes the Hummer clone like the
 * other finish triggers; after time-out it shows an error panel for three seconds instead.
 */
using UnityEngine;
using System.Collections;

public class FinishEnterlev32 : MonoBehaviour {
	
	GameObject cam;
	
	GameObject tempCar;
	public GameObject EndRoot;
	
	public string NextLevelName;
	
	public GameObject ErrorPanel;
	public UILabel errolLabel;
	
	public bool check1;
	public bool check2;
	public bool check3;
	public bool check4;
	public bool check5;
	public bool check6;
	public bool check7;
	public bool check8;
	public bool check9;
	public bool check10;
	public bool check11;
	public bool check12;
	public bool check13;
	public bool check14;
	public bool check15;
	
	 private bool endtimer;
	
    /// <summary>
    /// Numbers outside 1 to 15 change nothing, and repeats have no further effect.
    /// </summary>
    public void GetCheck(int c)
    {
	    if(c==1)
	        check1=true;
	    if(c==2)
	        check2=true;
	    if(c==3)
	        check3=true;
	    if(c==4)
	        check4=true;
	    if(c==5)
	        check5=true;
	    if(c==6)
	        check6=true;
	    if(c==7)
	        check7=true;
	    if(c==8)
	        check8=true;
	    if(c==9)
	        check9=true;
	    if(c==10)
	        check10=true;
	    if(c==11)
	        check11=true;
	    if(c==12)
	        check12=true;
	    if(c==13)
	        check13=true;
	    if(c==14)
	        check14=true;
	    if(c==15)
	        check15=true;
	}
	
	public void EndTimer(){
		endtimer = true;
	}
	
	void Start()
    {
	    cam = GameObject.FindGameObjectWithTag("MainCamera"); 
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.transform.tag.Equals("Car")){
			// The non-short-circuit & checks every flag; with a checkpoint missing and time left,
			// nothing happens and the trigger stays enabled for another pass.
			if(check1&check2&check3&check4&check5&check6&check7&check8&check9&check10&check11&check12&check13&check14&check15&!endtimer){
			   audio.Play();
			   transform.collider.enabled = false;
			   Destroy(GameObject.FindGameObjectWithTag("NGUII"));
			   tempCar = GameObject.Find("Hummer(Clone)");
			   tempCar.GetComponent<Drivetrain>().gear = 1;
			   cam.GetComponent<CarCameras>().target = null;
			   StartCoroutine(EndRace(1f));
			}else if(endtimer){
			    ErrorPanel.SetActive(true);
				// Each entry after time-out starts another hide timer, so an earlier one may hide
				// a panel reopened later.
				StartCoroutine("HideErrorPanel");
			}
		}
	}
	IEnumerator HideErrorPanel() {
		yield return new WaitForSeconds(3f);
		ErrorPanel.SetActive(false);
		}
	
	IEnumerator EndRace(float waitingTime) {
		PlayerPrefs.SetInt(NextLevelName, 1);
		yield return new WaitForSeconds(1.5f);
		EndRoot.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		Destroy(tempCar);
	}

    
}
