/*
 * Shows camera or screen values on a label each frame, chosen by flags. Angles are truncated, so
 * 359.7 shows 359. When several flags are set, the last check wins, with WidthSize over Y, X and
 * zoom.
 */
using UnityEngine;

public class camerainfo : MonoBehaviour {

	public UILabel _label;
	
	public bool X;
	public bool Y;
	
	public bool zoom;
	
	public bool WidthSize;
	
	// Update is called once per frame
	void Update () {
		
		if (zoom)
		{
			_label.text = Camera.main.fieldOfView.ToString();
		}
		
		if (X)
		{
			_label.text = ((int)Camera.main.transform.eulerAngles.x).ToString();
		}
		
		if (Y)
		{
			_label.text = ((int)Camera.main.transform.eulerAngles.y).ToString();
		}
		
		if (WidthSize)
		{
			_label.text = Screen.currentResolution.width.ToString() + ":" + Screen.width.ToString();
		}
		
	}
}
