/*
 * Shows or hides every help overlay together. Hiding them also clears TouchControl's LimitControl.
 */
using UnityEngine;

public class HelpControl : MonoBehaviour {
    public GameObject[] HelpUIs;
    public void HelpUIOn()
    {
        foreach (GameObject HelpUI in HelpUIs)
        {
            HelpUI.SetActive(true);
        }
    }
    public void HelpUIOff()
    {
        foreach (GameObject HelpUI in HelpUIs)
        {
            HelpUI.SetActive(false);
        }
        TouchControl.LimitControl = false;        
    }
}
