/*
 * Keeps this panel offset from PivotObj by half its width to the right and half its height
 * downward. The position is recomputed on enable and again every frame.
 */
using UnityEngine;

public class SubMenuPivotSet : MonoBehaviour {
    public GameObject PivotObj;

    void OnEnable() {
        transform.localPosition = new Vector3(PivotObj.transform.localPosition.x + gameObject.GetComponent<UIPanel>().width / 2
                                            , PivotObj.transform.localPosition.y - gameObject.GetComponent<UIPanel>().height / 2
                                            , PivotObj.transform.localPosition.z);
    }
    // Use this for initialization
    void Start () {
     
    }
	
	// Update is called once per frame
	void Update () {
        // Repeating the OnEnable calculation each frame makes the panel follow pivot moves and
        // panel size changes.
        transform.localPosition = new Vector3(PivotObj.transform.localPosition.x + gameObject.GetComponent<UIPanel>().width / 2
                                            , PivotObj.transform.localPosition.y - gameObject.GetComponent<UIPanel>().height / 2
                                            , PivotObj.transform.localPosition.z);
    }
}
