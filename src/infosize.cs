/*
 * Shows sizing figures on this object's label or resizes its sprite, depending on the flags. no1,
 * no3 and ContentBox apply once at start, and no2 applies every frame.
 */
using UnityEngine;

public class infosize : MonoBehaviour
{
	public bool no1;
	public bool no2;
	public bool no3;
	
	public bool ContentBox;
	
	public UICamera Ucam;
	public UISprite Uspr;
	
	// Use this for initialization
	void Start()
	{
		if (no1)
		{
			gameObject.GetComponent<UILabel>().text = Camera.allCameras[0].orthographicSize.ToString();
		}
		
		if (no3)
		{
			gameObject.GetComponent<UILabel>().text = (Screen.width * .224f  * Ucam.gameObject.GetComponent<Camera>().orthographicSize).ToString();
		}
		
		if (ContentBox)
		{
			// The reverse of ContentWindow's sizing: with a 1920 by 1080 screen and orthographic
			// size 1, the height is 1080 and the width is 430, truncated from 430.08.
			gameObject.GetComponent<UISprite>().height = (int)(Screen.height * Ucam.gameObject.GetComponent<Camera>().orthographicSize);
			gameObject.GetComponent<UISprite>().width = (int)(Screen.width * .224f * Ucam.gameObject.GetComponent<Camera>().orthographicSize );		
		}
	}	
	// Update is called once per frame
	void Update()
	{
		if (no2)
		{
			gameObject.GetComponent<UILabel>().text = NGUITools.screenSize.x.ToString() + " : " + NGUITools.screenSize.y.ToString();
		}
		
		
	}
}
