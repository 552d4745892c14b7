using UnityEngine;

public class TopBarSet : MonoBehaviour {
    public UIRoot UIrootObj;

    // Use this for initialization
    void Start () {

        // Width becomes Screen.width * manualWidth / Screen.width, which is manualWidth apart from
        // float rounding. For example, with manualWidth 1280 the bar is 1280 wide on any screen.
        float manualRatio = (float)UIrootObj.manualWidth / Screen.width;
        gameObject.GetComponent<UISprite>().width = (int)(Screen.width * manualRatio);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
