/*
 * Button handlers that show the link popup in place of the quit popup, open a store page, or close
 * the link popup and clear TouchControl.LimitControl.
 */
using UnityEngine;

public class FullLink : MonoBehaviour {

	public GameObject LinkPopup;
	public GameObject QuitPopup;

	public void Popup()
	{
		LinkPopup.SetActive(true);
		
		this.QuitPopup.SetActive(false);
	}

	public void GoStore()
	{
		Application.OpenURL("https://www.amazon.com/gp/product/B00EV23BIQ");
	}

	public void QuitPopipOff()
	{
		TouchControl.LimitControl = false;
		LinkPopup.SetActive(false);
	}
}
