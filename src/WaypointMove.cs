/*
 * Moves this object along a list of positions with chained iTween moves, each move's completion
 * calling tween again. Start fills the path from PathObj's children when PathObj is set; otherwise
 * the serialized path stays. Near the end of the path TweenEnd waits ten fixed steps and resets
 * the index and trail. Unless SubPart is set, it then advances the grandparent's WaypointManage to
 * its next part.
 */
using UnityEngine;
using System.Collections;

public class WaypointMove : MonoBehaviour {

    public int currentWaypoint = 0;
    public GameObject PathObj;
    public Vector3[] path;
    public float speed;
    public bool SubPart;
    private GameObject TweenManager;

    void OnDisable()
    {
        iTween.Stop(gameObject);
        currentWaypoint = 0;
        gameObject.GetComponent<TrailRenderer>().enabled = false;
    }
	void Start ()
    {
        if (PathObj)
        {
            path = new Vector3[PathObj.transform.childCount];
            for (int i = 0; i < path.Length; i++)
            {
                path[i] = PathObj.transform.GetChild(i).position;
            }
        }

        TweenManager = transform.parent.parent.gameObject;
    }

    IEnumerator TweenEnd(float waitTime)
    {
        iTween.Stop(gameObject);
        yield return new WaitForSeconds(waitTime);

        currentWaypoint = 0;
        gameObject.GetComponent<TrailRenderer>().enabled = false;

        if (!SubPart)
        {
            TweenManager.GetComponent<WaypointManage>().TweenPartNum++;
            TweenManager.GetComponent<WaypointManage>().TweenStart();
        }

        currentWaypoint = 0;
    }

    public void tween()
    {
        // The trail turns on only from the fourth waypoint onward.
        if (currentWaypoint >= 3)
        {
            gameObject.GetComponent<TrailRenderer>().enabled = true;
        }

        if (currentWaypoint <= path.Length - 2)
        {
            iTween.MoveTo(gameObject, iTween.Hash("position", path[currentWaypoint], "axis", "xyz", "time", speed, "easetype", "linear", "oncomplete", "tween"));
            currentWaypoint++;
        }
        //TrailRenderer이 전체 과정을 완전히 보여주지 못함 => 이를 간접적으로 확인해주기 위해.
        if (currentWaypoint >= path.Length - 2)
        {
            // Waits ten fixed-timestep intervals, for example 0.2 s at Unity's default 0.02 s
            // step.
            StartCoroutine(TweenEnd(10 * Time.fixedDeltaTime));
        }
    }
}
