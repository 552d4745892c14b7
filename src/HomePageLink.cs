/*
 * Opens a fixed web address in the platform's handler. Clicks and drags move TouchControl's next
 * drag, tap and two-finger times 0.25 seconds ahead.
 */
using UnityEngine;

public class HomePageLink : MonoBehaviour {
    public void GoHome()
    {
        Application.OpenURL("http://www.homepage.example/");
    }
    void OnClick()
    {
        TouchControl.nextDragTime = Time.time + 0.25f;
        TouchControl.nextTapTime = Time.time + 0.25f;
        TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
    }
    void OnDrag()
    {
        TouchControl.nextDragTime = Time.time + 0.25f;
        TouchControl.nextTapTime = Time.time + 0.25f;
        TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
    }
}
