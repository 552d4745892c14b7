using UnityEngine;

public class WaypointManage : MonoBehaviour {

    // Which part of the transform to move?
    public int TweenPartNum;

    // Set tween part to zero when disabled
    void OnDisable() {
        TweenPartNum = 0;
    }

    // Start tween
    public void TweenStart() {
        // Wraps back to the first group once every child group has been played, so repeated calls
        // cycle through the groups.
        if(TweenPartNum == transform.childCount) TweenPartNum = 0;
        if(TweenPartNum < transform.childCount) {
            for(int i = 0; i < transform.GetChild(TweenPartNum).childCount; i++) {
                // Each moving object restarts its route from waypoint index 2.
                transform.GetChild(TweenPartNum).GetChild(i).GetComponent<WaypointMove>().currentWaypoint = 2;
                // Hides the trail before the move begins.
                transform.GetChild(TweenPartNum).GetChild(i).GetComponent<TrailRenderer>().enabled = false;
                transform.GetChild(TweenPartNum).GetChild(i).GetComponent<WaypointMove>().tween();
            }
        }
    }
}
