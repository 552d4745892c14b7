using UnityEngine;

public class DirSet : MonoBehaviour {
    public string Dir;
    /// <summary>
    /// Stores the direction string set in the Inspector for TouchControl to read, and the other
    /// side with it.
    /// </summary>
    public void DirectionSet()
    {
        TouchControl.KHDirection = Dir;
        if (Dir == "R")
        {
            TouchControl.KHOtherDir = "L";
        }
        else if (Dir == "L")
        {
            TouchControl.KHOtherDir = "R";
        }
    }
}
