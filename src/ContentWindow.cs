/*
 * Sizes the sprite once from the screen size times the UI camera's orthographic size; the height
 * also takes 0.224, so 1080 pixels gives 241.
 */
using UnityEngine;

public class ContentWindow : MonoBehaviour
{
	public UICamera Ucam;

	void Start()
	{
		gameObject.GetComponent<UISprite>().height = (int)(Screen.height * .224f * Ucam.gameObject.GetComponent<Camera>().orthographicSize);
		gameObject.GetComponent<UISprite>().width = (int)(Screen.width * Ucam.gameObject.GetComponent<Camera>().orthographicSize );		
	}	
	
	void Update()
	{
		
	}

	
}
