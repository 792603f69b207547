/*
 * Drives a back button that steps a row of ten level pages backwards one page at a time, and from
 * the first page returns to the main panel. Unity calls OnEnable whenever the component is
 * enabled, which hides the main panel. OnPress plays a click sound and reads which page is active
 * in the hierarchy to choose the one to show next. A button named "ButtonBackBonus" also leaves
 * the level view straight away. The page GameObjects are shared scene state and must all be
 * assigned in the Inspector.
 */
using UnityEngine;

public class ButtonBackMenu : MonoBehaviour 
{
    /// <summary>
    /// Panel shown when leaving the level view; OnEnable hides it and the page-one branch shows it
    /// again.
    /// </summary>
    public GameObject Panel1;
	/// <summary>
	/// Container for the level pages, hidden together with Panel1's return in both exit paths.
	/// </summary>
	public GameObject PanelLevels;
	/// <summary>
	/// Pages one to ten; the press handler treats the number in each name as the page order.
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
    /// Object whose audio component gives the click sound on every handled press.
    /// </summary>
    public GameObject soundBman;



    /// <summary>
    /// Runs on each enable, not only the first, so Panel1 is hidden again every time this button
    /// becomes active.
    /// </summary>
    void OnEnable()
    {
        Panel1.SetActive(false);
    }
    /// <summary>
    /// Acts only when isPressed is true, so a release does nothing.
    /// </summary>
    public void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            // Plays before any page check, so the sound is heard even when no page is active and
            // nothing else changes.
            soundBman.audio.Play();
            // Not exclusive with the page chain below: after this, the chain still runs against
            // whatever pages are active.
            if (name.Equals("ButtonBackBonus")) {PanelLevels.SetActive(false); Panel1.SetActive(true);}
            // Checks pages two to ten in rising order and page one last, so with several pages
            // active the lowest from two upwards decides the move. Each branch hides the other
            // pages and shows the one before it, so page 5 active leads to page 4 alone being
            // shown. Only when page one is the active page does the last branch hide all pages and
            // PanelLevels and show Panel1. If no page is active, nothing changes.
            if (PanelLevels2.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels4.SetActive(false); PanelLevels3.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(true); }
            else if (PanelLevels3.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels4.SetActive(false); PanelLevels3.SetActive(false); PanelLevels1.SetActive(false); PanelLevels2.SetActive(true); }
            else if (PanelLevels4.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels3.SetActive(true); }
            else if (PanelLevels5.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels3.SetActive(false); PanelLevels5.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels4.SetActive(true); }
            else if (PanelLevels6.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels5.SetActive(true); }
            else if (PanelLevels7.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels6.SetActive(true); }
            else if (PanelLevels8.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels7.SetActive(true); }
            else if (PanelLevels9.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels8.SetActive(true); }
            else if (PanelLevels10.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels7.SetActive(false); PanelLevels8.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels9.SetActive(true); }
            else if (PanelLevels1.activeInHierarchy) { PanelLevels10.SetActive(false); PanelLevels9.SetActive(false); PanelLevels8.SetActive(false); PanelLevels7.SetActive(false); PanelLevels6.SetActive(false); PanelLevels5.SetActive(false); PanelLevels3.SetActive(false); PanelLevels4.SetActive(false); PanelLevels2.SetActive(false); PanelLevels1.SetActive(false); PanelLevels.SetActive(false); Panel1.SetActive(true); }

        }
    }
}
