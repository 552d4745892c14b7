/*
 * Deactivates its own GameObject on Awake, so it starts hidden.
 */
using UnityEngine;

public class WarningMessage : MonoBehaviour {

	void Awake () {
		gameObject.SetActive (false);
	}
	
	void Update () {

	}
}
