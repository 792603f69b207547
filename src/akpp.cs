/*
 * Maps positions of the attached slider onto the car's gear and brake settings, playing a sound on
 * each recognised position.
 */
using UnityEngine;

public class akpp : MonoBehaviour {

	public Drivetrain car; 
	public MobileCarController carcont; 
	UISlider slider ;
	bool f;
	public GameObject tormoz;
	int i;
	void  Awake (){
		slider = GetComponent<UISlider>();
		EventDelegate.Add (slider.onChange, mSender1);
	}

	public void mSender1 (){
		// Values are compared exactly, so only 0, 0.5 and 1 act; only position 1 sets both brake
		// flags and shows tormoz.
		if ( UIProgressBar.current.value == 0)
		{
			audio.Play();
			carcont.brakeButton = false;
			car.gear = 2; 
			carcont.handbrakeButton = false;
			tormoz.SetActive(false);
		}
		if ( UIProgressBar.current.value == 0.5f)
		{
			audio.Play();
			carcont.brakeButton = false;
			car.gear = 0; 
			carcont.handbrakeButton = false;
			tormoz.SetActive(false);
		}
		if ( UIProgressBar.current.value == 1)
		{
			audio.Play();
			car.gear = 1; 
			carcont.handbrakeButton = true;
			carcont.brakeButton = true;
			tormoz.SetActive(true);
		}
	}
}
