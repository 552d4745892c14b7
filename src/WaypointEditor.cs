/*
 * Stores an int, three GameObject references and a CreateText, with no behavior.
 */
using UnityEngine;

public class WaypointEditor : MonoBehaviour {

    public int no;
    public GameObject Old;
    public GameObject New;
    public GameObject KRbtn;
    public CreateText CT;
}
