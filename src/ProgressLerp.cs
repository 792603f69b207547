/*
 * Animates a UISlider each frame toward a fill target chosen by two names: this object's name
 * (PBpower, PBgrip or PBweight) and the grid's centered child. progress grows by Time.deltaTime *
 * speed only while a listed item is centered, and only nullProgress resets it. Mathf.Lerp clamps
 * progress at 1, so the fill settles on the target.
 */
using UnityEngine;

public class ProgressLerp : MonoBehaviour {
	private  UISlider _slider;
	public UICenterOnChild scriptGrid;

	/// <summary>
	/// This is the fraction of the way to the target covered per second; at 0.5, the target is
	/// reached two seconds after a reset.
	/// </summary>
	public float speed = 0.5f;
	private string closestName;
	/// <summary>
	/// This is kept across item changes, so without nullProgress a newly centered item is drawn at
	/// the fraction already reached.
	/// </summary>
	private float progress;
	// Use this for initialization
	void Start ()
	{
		_slider = GetComponent<UISlider>();
	}
	public void nullProgress(){
		progress = 0;
	}
	// Update is called once per frame
	void Update ()
	{
		// This is read every frame and must not be null, since Equals is called on it below.
		closestName = scriptGrid.closestName;
		// Any other object name leaves the slider and progress untouched.
		if (name.Equals ("PBpower")) {
			if (closestName.Equals ("Item1")) {
				// With speed 0.5 and deltaTime 0.02, each frame adds 0.01; after 20 frames
				// progress is 0.2 and the slider shows 0.2 * 0.2 = 0.04.
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.2f, progress);	
			} else if (closestName.Equals ("Item2")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.5f, progress);
			} else if (closestName.Equals ("Item3")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.5f, progress);
			} else if (closestName.Equals ("Item4")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.6f, progress);
			}else if (closestName.Equals ("Item5")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.7f, progress);
			}else if (closestName.Equals ("Item6")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.8f, progress);
			} else if (closestName.Equals ("Item7")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 1f, progress);
			}
		} else if (name.Equals ("PBgrip")) {
			if (closestName.Equals ("Item1")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.4f, progress);	
			} else if (closestName.Equals ("Item2")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.5f, progress);
			} else if (closestName.Equals ("Item3")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.6f, progress);
			} else if (closestName.Equals ("Item4")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.7f, progress);
			}else if (closestName.Equals ("Item5")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.7f, progress);
			}else if (closestName.Equals ("Item6")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.9f, progress);
			} else if (closestName.Equals ("Item7")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 1f, progress);
			}
		}else if (name.Equals ("PBweight")) {
			// A child name outside Item1 to Item7 neither advances progress nor changes the
			// slider.
			if (closestName.Equals ("Item1")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.1f, progress);	
			} else if (closestName.Equals ("Item2")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.7f, progress);
			} else if (closestName.Equals ("Item3")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.6f, progress);
			} else if (closestName.Equals ("Item4")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.6f, progress);
			}else if (closestName.Equals ("Item5")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.4f, progress);
			}else if (closestName.Equals ("Item6")) {
				progress += Time.deltaTime * speed;
				_slider.value = Mathf.Lerp (0f, 0.7f, progress);
			} else if (closestName.Equals ("Item7")) {
				progress += Time.deltaTime * speed;
				// Item7 fills the slider completely in all three tables.
				_slider.value = Mathf.Lerp (0f, 1f, progress);
			}
		}
	}
}
