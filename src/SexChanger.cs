/*
 * Switches the displayed figure between two models by swapping the model objects, their buttons
 * and the tagged children under TwkleRoot, and records the choice in the static TouchControl.Jessi
 * flag. When a point is currently selected, it re-applies that point through the tab menu's grid.
 * It then restarts the selected waypoint path on the set that belongs to the new model and hides
 * the other set.
 */
using UnityEngine;

public class SexChanger : MonoBehaviour
{
    public GameObject JamesModel;
    public GameObject JessiModel;
    public GameObject JamesBtn;
    public GameObject JessiBtn;
    public Transform TwkleRoot;

    public void Jessi()
    {
        TouchControl.Jessi = true;
        JessiModel.SetActive(true);
        JamesModel.SetActive(false);
        JessiBtn.SetActive(true);
        JamesBtn.SetActive(false);

        // Children tagged "Jessi" are shown and those tagged "James" hidden; children with any
        // other tag keep their current state.
        for (int pos = 0; pos < TwkleRoot.childCount; pos++)
        {
            if (TwkleRoot.GetChild(pos).tag == "James")
            {
                TwkleRoot.GetChild(pos).gameObject.SetActive(false);
            }
            else if (TwkleRoot.GetChild(pos).tag == "Jessi")
            {
                TwkleRoot.GetChild(pos).gameObject.SetActive(true);
            }
        }
        
        if(TouchControl.SelectKRName != null)
        {
            // 키 하나잡고 있는 상태에서.. 성별 변경시 키 위치 바꿔주기.
            Transform tabMenuFind = GameObject.Find("TabMenu").transform.Find(khClick.CurKRName).transform;
            tabMenuFind.GetComponent<btnControl>().CountChildKR();

            Transform scrollView = tabMenuFind.GetComponent<btnControl>().ScrollObject.transform.Find("Scroll View");
            // SelectKHNum is used here directly as a 0-based child index, and the tab is found by
            // khClick.CurKRName rather than by SelectKRName.
            scrollView.Find("KHUIGrid").transform.GetChild(TouchControl.SelectKHNum).GetComponent<khClick>().KHPointSet();

            // 웨이포인트 처리
            GameObject Waypoint1 = GameObject.Find("Waypoints1");
            // WayPointOff with an empty string deactivates every child of Waypoints1 whose name is
            // not empty, so the other set's paths are hidden before Waypoints2 starts.
            Waypoint1.GetComponent<WayPointEnable>().WayPointOff(string.Empty);

            GameObject Waypoint2 = GameObject.Find("Waypoints2");
            Waypoint2.transform.Find(TouchControl.SelectKRName).gameObject.SetActive(true);
            Waypoint2.transform.Find(TouchControl.SelectKRName).GetComponent<WaypointManage>().TweenStart();
        }
    }

    /// <summary>
    /// Mirror of Jessi: James shows the Waypoints1 path and hides Waypoints2, with the tag
    /// visibility reversed.
    /// </summary>
    public void James()
    {
        TouchControl.Jessi = false;
        JamesModel.SetActive(true);
        JessiModel.SetActive(false);
        JamesBtn.SetActive(true);
        JessiBtn.SetActive(false);

        for (int pos = 0; pos < TwkleRoot.childCount; pos++)
        {
            if (TwkleRoot.GetChild(pos).tag == "James")
            {
                TwkleRoot.GetChild(pos).gameObject.SetActive(true);
            }
            else if (TwkleRoot.GetChild(pos).tag == "Jessi")
            {
                TwkleRoot.GetChild(pos).gameObject.SetActive(false);
            }
        }

        if(TouchControl.SelectKRName != null)
        {
            // 키 하나잡고 있는 상태에서.. 성별 변경시 키 위치 바꿔주기.
            Transform tabMenuFind = GameObject.Find("TabMenu").transform.Find(khClick.CurKRName).transform;
            tabMenuFind.GetComponent<btnControl>().CountChildKR();

            Transform scrollView = tabMenuFind.GetComponent<btnControl>().ScrollObject.transform.Find("Scroll View");
            scrollView.Find("KHUIGrid").transform.GetChild(TouchControl.SelectKHNum).GetComponent<khClick>().KHPointSet();

            // 웨이포인트 처리
            GameObject Waypoint2 = GameObject.Find("Waypoints2");
            Waypoint2.GetComponent<WayPointEnable>().WayPointOff(string.Empty);

            GameObject Waypoint1 = GameObject.Find("Waypoints1");
            Waypoint1.transform.Find(TouchControl.SelectKRName).gameObject.SetActive(true);
            Waypoint1.transform.Find(TouchControl.SelectKRName).GetComponent<WaypointManage>().TweenStart();
        }

    }
}
