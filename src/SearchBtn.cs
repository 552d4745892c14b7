/*
 * Looks up this object's own name in the Keywords text resource and, for each line holding it as a
 * '$'-separated token, opens the point named by that line through its tab menu and grid. The
 * name's number is first normalized by dropping leading zeros. The UI event handlers push
 * TouchControl's next drag, tap and two-finger times a quarter second ahead.
 */
using UnityEngine;

public class SearchBtn : MonoBehaviour {

    TextAsset KeyWordsfile;
    public string[] KRname;

    public void MatchKHpoint()
    {
        SearchText.IFText.text = string.Empty;

        KeyWordsfile = (TextAsset)Resources.Load("Keywords");
        string[] eachLine = KeyWordsfile.text.Split('\n');

        // When the first two characters match a KRname entry, the numeric tail is reparsed, so
        // "LU07" becomes "LU7"; the name needs at least two characters.
        var splitName = gameObject.name;
        foreach (var item in KRname)
        {
            if (splitName.Substring(0, 2) == item)
            {
                splitName = gameObject.name.Substring(0, 2);
                int num = int.Parse(gameObject.name.Substring(2));
                splitName += num.ToString();
            }
        }
        for (int l = 0; l < eachLine.Length; l++)
        {
            string[] splitKeyWords = eachLine[l].Split('$');
            for (int l2 = 0; l2 < splitKeyWords.Length; l2++)
            {
                // Any token on a line can match, but the line's first token is what gets selected,
                // and several matching lines trigger several selections.
                if (splitName == splitKeyWords[l2])
                {
                    GoSelectKHP(splitKeyWords[0]);
                }
            }
        }
    }

    void GoSelectKHP(string KHPname)
    {
        // In Lite mode only the LU, ST and CV prefixes go on to be selected.
        if (TouchControl.oneThis.Lite)
            if (KHPname.Substring(0, 2) != "LU" && KHPname.Substring(0, 2) != "ST" && KHPname.Substring(0, 2) != "CV")
                return;

        Transform tabMenuFind = GameObject.Find("TabMenu").transform.Find(KHPname.Substring(0, 2)).transform;
        tabMenuFind.GetComponent<btnControl>().CountChildKR();
        // The number after the two-letter prefix is 1-based: "LU7" clicks the seventh KHUIGrid
        // child, index 6.
        var num = int.Parse(KHPname.Substring(2));

        Transform scrollView = tabMenuFind.GetComponent<btnControl>().ScrollObject.transform.Find("Scroll View");
        scrollView.Find("KHUIGrid").transform.GetChild(num - 1).GetComponent<khClick>().Click();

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
    void OnHover(bool isOver)
    {
        TouchControl.nextDragTime = Time.time + 0.25f;
        TouchControl.nextTapTime = Time.time + 0.25f;
        TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
    }

}
