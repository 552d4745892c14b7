/*
 * Switches a pen control between on and off. Each state shows its own button and turns the box
 * colliders of the three colour buttons on or off, so they can or cannot be clicked. Both states
 * then repaint the colour sprites. The NGUI input handlers push the shared TouchControl timestamps
 * a fraction of a second ahead.
 */
using UnityEngine;

public class PenToolActive : MonoBehaviour
{
    public GameObject PenOnBtn;
    public GameObject PenOffBtn;


    public GameObject RedColor;
    public GameObject BlueColor;
    public GameObject BlackColor;
    public Color SetRed;
    public Color SetBlue;
    public Color SetBlack;

    void PenOn()
    {
        PenOnBtn.SetActive(true);
        PenOffBtn.SetActive(false);


        RedColor.GetComponent<BoxCollider>().enabled = true;
        BlueColor.GetComponent<BoxCollider>().enabled = true;
        BlackColor.GetComponent<BoxCollider>().enabled = true;


        // PenOn and PenOff apply the same three inspector colours, so the sprites look alike in
        // either state and only the colliders differ.
        SetColorBtns();
    }

    void PenOff()
    {
        PenOnBtn.SetActive(false);
        PenOffBtn.SetActive(true);


        RedColor.GetComponent<BoxCollider>().enabled = false;
        BlueColor.GetComponent<BoxCollider>().enabled = false;
        BlackColor.GetComponent<BoxCollider>().enabled = false;

        SetColorBtns();
    }

    void SetColorBtns()
    {
        RedColor.GetComponent<UISprite>().color = SetRed;
        BlueColor.GetComponent<UISprite>().color = SetBlue;
        BlackColor.GetComponent<UISprite>().color = SetBlack;
    }

    void OnClick()
    {
        // Sets the drag, tap and two-finger times to 0.25 s after now, so at Time.time 10 each
        // becomes 10.25.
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

    void OnHover()
    {
        TouchControl.PinchTime = Time.time + 0.5f;
    }
}
