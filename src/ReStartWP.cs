/*
 * Toggles between showing every line under the two KR line roots and showing only the one named by
 * khClick.CurKRName. It then restarts that name's waypoint animation under the root chosen by
 * TouchControl.Jessi. The static AllKRLineOff holds the toggle state. The WpRoot field carries the
 * chosen root into the delayed TweenEnd coroutine, so it must be set before StartCoroutine.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

public class ReStartWP : MonoBehaviour
{

    public static bool AllKRLineOff = false;

    string WpRoot;

    public Transform JamesKRLine;
    public Transform JessiKRLine;

    public void ReStartWaypoint()
    {
        if (AllKRLineOff == false)
        {
            // Both roots are indexed by James's child count, so Jessi's root needs at least as
            // many children.
            for (int i = 0; i < JamesKRLine.childCount; i++)
            {
                if (JamesKRLine.GetChild(i).name != khClick.CurKRName)
                {
                    JamesKRLine.GetChild(i).gameObject.SetActive(false);
                }
                if (JessiKRLine.GetChild(i).name != khClick.CurKRName)
                {
                    JessiKRLine.GetChild(i).gameObject.SetActive(false);
                }
            }
            // An alpha of 200/255, about 0.78, dims the button while the other lines are hidden.
            transform.GetComponent<UISprite>().color = new Color(1, 1, 1, 200f / 255f);
            AllKRLineOff = true;
        }
        else if (AllKRLineOff == true)
        {
            for (int i = 0; i < JamesKRLine.childCount; i++)
            {
                JamesKRLine.GetChild(i).gameObject.SetActive(true);
                JessiKRLine.GetChild(i).gameObject.SetActive(true);
            }
            transform.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
            AllKRLineOff = false;
        }

        if (TouchControl.Jessi)
        {
            WpRoot = "/Waypoints2/";
        }
        else if (!TouchControl.Jessi)
        {
            WpRoot = "/Waypoints1/";
        }
        // Both waypoint roots are switched off first, and after the wait the coroutine reactivates
        // just one child.
        GameObject.Find("Waypoints1").GetComponent<WayPointEnable>().WayPointOff(string.Empty);
        GameObject.Find("Waypoints2").GetComponent<WayPointEnable>().WayPointOff(string.Empty);

        // With a fixed step of 0.02 s, the wait is 100 × 0.02 = 2 s.
        StartCoroutine(TweenEnd(100 * Time.fixedDeltaTime));
    }

    IEnumerator TweenEnd(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        GameObject.Find(WpRoot).transform.Find(khClick.CurKRName).gameObject.SetActive(true);
        GameObject.Find(WpRoot).transform.Find(khClick.CurKRName).GetComponent<WaypointManage>().TweenStart();
    }
}
