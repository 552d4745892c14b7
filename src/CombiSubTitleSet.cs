/*
 * Every time the object is enabled, it copies the title for the current language from TapRoot's
 * label. Korean and Chinese go into Label and English goes into Label2.
 */
using UnityEngine;

public class CombiSubTitleSet : MonoBehaviour {
    public Transform TapRoot;
    
    void OnEnable()
    {
        TitleSet();
    }
    public void TitleSet()
    {                
        // The unused label is made transparent rather than hidden. Any other language value leaves
        // both labels as they were.
        if(LanguageSet.Language == "Kor" || LanguageSet.Language == "Chn")
        {
            transform.Find("Label").gameObject.GetComponent<UILabel>().color = Color.white;
            transform.Find("Label2").gameObject.GetComponent<UILabel>().color = Color.clear;            
            transform.Find("Label").gameObject.GetComponent<UILabel>().text = TapRoot.Find(LanguageSet.Language + "Label").gameObject.GetComponent<UILabel>().text;
        }
        else if(LanguageSet.Language == "Eng")
        {
            transform.Find("Label").gameObject.GetComponent<UILabel>().color = Color.clear;
            transform.Find("Label2").gameObject.GetComponent<UILabel>().color = Color.white;
            transform.Find("Label2").gameObject.GetComponent<UILabel>().text = TapRoot.Find(LanguageSet.Language + "Label").gameObject.GetComponent<UILabel>().text;
        }
        
    }
    /// <summary>
    /// Sets TouchControl's next drag, tap and two-finger drag times to 0.25 seconds from now.
    /// </summary>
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
