/*
 * Stacks text1 just below label1 and text2 below both labels, e.g. heights 30 and 20 put them at y
 * -30 and -50.
 */
using UnityEngine;

public class AlignText : MonoBehaviour {
    public GameObject text1;
    public GameObject text2;
    public UILabel label1;
    public UILabel label2;
    public void DoAlignText()
    {
        text1.transform.localPosition = new Vector3(0,-label1.height,0);
        text2.transform.localPosition = new Vector3(0, -(label1.height+label2.height), 0);
    }
}
