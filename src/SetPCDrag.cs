/*
 * Turns off the attached UIScrollView's drag effect and momentum and sets its scroll-wheel factor
 * to 0.04.
 */
using UnityEngine;

public class SetPCDrag : MonoBehaviour {

    // Use this for initialization
    void Awake () {
        gameObject.GetComponent<UIScrollView>().dragEffect = UIScrollView.DragEffect.None;
        gameObject.GetComponent<UIScrollView>().scrollWheelFactor = 0.04f;
        gameObject.GetComponent<UIScrollView>().momentumAmount = 0;
    }
}
