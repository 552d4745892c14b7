/*
 * Deactivates every direct child whose name differs from wpName; a child with exactly that name is
 * left as it is.
 */
using UnityEngine;

public class WayPointEnable : MonoBehaviour {
    public void WayPointOff(string wpName)
    {
        for (int pos = 0; pos < transform.childCount; pos++)
        {
            if (transform.GetChild(pos).name != wpName)
                transform.GetChild(pos).gameObject.SetActive(false);
        }        
    }
}
