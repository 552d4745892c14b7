using UnityEngine;

public class DirSet : MonoBehaviour {
    public string Dir;
    /// <summary>
    /// Stores the direction string set in the Inspector for TouchControl to read.
    /// </summary>
    public void DirectionSet()
    {
        TouchControl.KHDirection = Dir;
    }
}
