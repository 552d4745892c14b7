/*
 * Keeps a list of visited points and a cursor into it, so undo and redo can step back and forth
 * and re-apply an entry through the tab menu's grid. Each entry is split on '_' into a tab name, a
 * side ("L" or "R") and a 0-based grid index. These values are written into khClick and
 * TouchControl statics before KHPointSet runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class TapHistory : MonoBehaviour {

    /// <summary>
    /// Set in Start, so it is null for any caller that runs before this component's Start.
    /// </summary>
    public static TapHistory oneThis;

    public List<string> KHList = new List<string>();
    /// <summary>
    /// Counts steps back from the newest entry, which selects index Count - 1 - Order; with three
    /// entries, undo moves Order 0→1→2 (index 2→1→0) and stops at 2, while redo moves it back
    /// toward 0.
    /// </summary>
    public int Order;

    // Use this for initialization
    void Start () {
        oneThis = this;
    }

    public void UndoKHpoint()
    {
        //KHList.Count - 1 - Order == 0 일떄.
        if (KHList.Count <= 1)
            return;
        else if (KHList.Count - Order <= 1)
            return;

        Order++;
        khClick.CurKRName = KHList[KHList.Count - 1 - Order].Split('_')[0];
        TouchControl.KHDirection = KHList[KHList.Count - 1 - Order].Split('_')[1];
        // A side other than "L" or "R" leaves KHOtherDir as it was.
        if (TouchControl.KHDirection == "L")
        {
            TouchControl.KHOtherDir = "R";
        }
        else if (TouchControl.KHDirection == "R")
        {
            TouchControl.KHOtherDir = "L";
        }

        int no = int.Parse(KHList[KHList.Count - 1 - Order].Split('_')[2]);

        Transform tabMenuFind = GameObject.Find("TabMenu").transform.Find(khClick.CurKRName).transform;
        tabMenuFind.GetComponent<btnControl>().CountChildKR();

        Transform scrollView = tabMenuFind.GetComponent<btnControl>().ScrollObject.transform.Find("Scroll View");
        scrollView.Find("KHUIGrid").transform.GetChild(no).GetComponent<khClick>().KHPointSet();
    }

    public void RedoKHpoint()
    {
        if (Order <= 0)
            return;

        Order--;

        khClick.CurKRName = KHList[KHList.Count - 1 - Order].Split('_')[0];

        TouchControl.KHDirection = KHList[KHList.Count - 1 - Order].Split('_')[1];
        if (TouchControl.KHDirection == "L")
        {
            TouchControl.KHOtherDir = "R";
        }
        else if (TouchControl.KHDirection == "R")
        {
            TouchControl.KHOtherDir = "L";
        }

        int no = int.Parse(KHList[KHList.Count - 1 - Order].Split('_')[2]);
        Transform tabMenuFind = GameObject.Find("TabMenu").transform.Find(khClick.CurKRName).transform;
        tabMenuFind.GetComponent<btnControl>().CountChildKR();

        Transform scrollView = tabMenuFind.GetComponent<btnControl>().ScrollObject.transform.Find("Scroll View");
        scrollView.Find("KHUIGrid").transform.GetChild(no).GetComponent<khClick>().KHPointSet();
    }
   
}
