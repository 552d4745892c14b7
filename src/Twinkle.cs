/*
 * Ping-pongs the material's _RimPower between 0 and 4, one full cycle every 1.33 seconds.
 */
using UnityEngine;

public class Twinkle : MonoBehaviour {
    void Update () {
        float emission = Mathf.PingPong(Time.time * 6f, 4);
        transform.GetComponent<Renderer>().material.SetFloat("_RimPower", emission);
    }
}
