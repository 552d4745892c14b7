/*
 * Each call flips this object between 0 and 180 degrees about z and flips Show with it.
 */
using UnityEngine;

public class ArrowBtn : MonoBehaviour {
    public bool Show;
    public void ToggleSideBar()
    {
        if (Show)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
            Show = false;
        }
        else
        {
            transform.rotation = Quaternion.Euler(0, 0, 180);
            Show = true;
        }
    }
}
