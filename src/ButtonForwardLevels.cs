/*
 * Drives a forward button that steps a row of ten level pages on by one page. When pressed, it
 * plays a click sound, finds the lowest-numbered page active in the hierarchy, hides the other
 * pages and shows the next one. The page objects and the sound object must be assigned in the
 * Inspector.
 */
using UnityEngine;

public class ButtonForwardLevels : MonoBehaviour {


	/// <summary>
	/// Pages one to ten, in the order the press handler steps through them.
	/// </summary>
	public GameObject PanelLevels1;
	public GameObject PanelLevels2;
	public GameObject PanelLevels3;
	public GameObject PanelLevels4;
	public GameObject PanelLevels5;
	public GameObject PanelLevels6;
	public GameObject PanelLevels7;
	public GameObject PanelLevels8;
	public GameObject PanelLevels9;
    public GameObject PanelLevels10;
    /// <summary>
    /// Object whose audio component gives the click sound on each handled press.
    /// </summary>
    public GameObject soundBman;



	/// <summary>
	/// Private but still reached by name as a message, so it needs no public access.
	/// </summary>
	void OnPress(bool isPressed)
	{
        
            // Only the press itself is handled; a release call with false leaves everything as it
            // is.
            if (isPressed)
            {
                // The sound plays even when page ten is active and no page changes.
                soundBman.audio.Play();
                // Pages are checked from one upwards, so if several are active the lowest one
                // decides the move. Each branch hides the other pages and shows the next, so page
                // 3 active leads to page 4 alone being shown. Page ten has no branch, so pressing
                // while it is active changes nothing. Nothing changes either when no page is
                // active.
                if (PanelLevels1.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels5.SetActive(false); PanelLevels2.SetActive(true); }
                else if (PanelLevels2.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels1.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(true); }
                else if (PanelLevels3.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels5.SetActive(false); PanelLevels4.SetActive(true); }
                else if (PanelLevels4.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels5.SetActive(true); }
                else if (PanelLevels5.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels5.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels6.SetActive(true); }
                else if (PanelLevels6.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels7.SetActive(true); }
                else if (PanelLevels7.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels8.SetActive(true); }
                else if (PanelLevels8.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels9.SetActive(true); }
                else if (PanelLevels9.activeInHierarchy) { PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels4.SetActive(false); PanelLevels10.SetActive(true); }
            }
        
	}
}
