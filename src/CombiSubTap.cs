/*
 * Turns this tab on within its row of tabs and opens the combination menu from the start of its
 * scroll. Each grid item then shows only the child that matches LanguageSet.Language.
 */
using UnityEngine;

public class CombiSubTap : MonoBehaviour {
    public GameObject CombiMenu;
    public GameObject KRTitleSubMenu;

    public void CombiTapSet()
    {
        KRTitleSubMenu.SetActive(false);
        CombiMenu.SetActive(true);
        CombiMenu.transform.Find("Scroll View").GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
        // Every sibling, this tab included, is reset first; the On marker and white label are then
        // put back for this tab only.
        for (int i=0; i<transform.parent.childCount; i++)
        {
            if(transform.parent.GetChild(i).name!="Scroll View")
                TapBtnSet(transform.parent.GetChild(i));                
        }
        transform.Find("On").gameObject.SetActive(true);        
        // The label is found by language prefix, e.g. Eng gives EngLabel.
        transform.Find(LanguageSet.Language+"Label").gameObject.GetComponent<UILabel>().color = Color.white;
        
        Transform TapRoot = CombiMenu.transform.Find("Scroll View").Find("CombiGrid");
        for (int i=0; i< TapRoot.childCount; i++)
        {
            for (int j=0; j<TapRoot.GetChild(i).childCount; j++)
            {
                // All children of a grid item are hidden first, so only the current language child
                // stays visible.
                TapRoot.GetChild(i).GetChild(j).gameObject.SetActive(false);
            }
            TapRoot.GetChild(i).Find(LanguageSet.Language).gameObject.SetActive(true);
        }
        
    }
    /// <summary>
    /// Hides every child except ColorLine and LiteIcon and sets all three labels to black with no
    /// effect. It then shows only the current language's label.
    /// </summary>
    void TapBtnSet(Transform TapBtn)
    {
        for (int i = 0; i < TapBtn.childCount; i++)
        {
            if (TapBtn.GetChild(i).name != "ColorLine"&& TapBtn.GetChild(i).name!= "LiteIcon")
                TapBtn.GetChild(i).gameObject.SetActive(false);
        }
        TapBtn.Find("KorLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("KorLabel").GetComponent<UILabel>().color = Color.black;
        TapBtn.Find("EngLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("EngLabel").GetComponent<UILabel>().color = Color.black;
        TapBtn.Find("ChnLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("ChnLabel").GetComponent<UILabel>().color = Color.black;
        TapBtn.Find(LanguageSet.Language + "Label").gameObject.SetActive(true);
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
