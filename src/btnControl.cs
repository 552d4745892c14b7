/*
 * Handles a tab button in a scrolling menu. CountChildKR makes it the selected tab, opens its
 * scroll list, and points khClick at this entry's name and at the root matching the
 * TouchControl.Jessi flag. The static TempScrollObject is shared by all buttons and holds the list
 * opened last, so selecting one tab closes the previous tab's list. Pointer callbacks push
 * TouchControl's gesture timers ahead.
 */
using UnityEngine;

public class btnControl : MonoBehaviour {

	public GameObject root;
	public GameObject root2;
	public GameObject ScrbarRoot;
	public GameObject cell;
	public string KRName;
	public int KHNo;
	
	public UISprite SubTitleSpr;
	public UILabel SubTitleLabel;
	public UILabel SubTitleLabel2;
	public string KRBtnNo;
	
	public GameObject CombiTap;
	public GameObject KRSubTitleMenu;
	public string SubTitleKor;
	public string SubTitleChn;
	
	public Transform JamesKRLine;
    public Transform JessiKRLine;
	public GameObject ScrollObject;
	public static GameObject TempScrollObject;
	public	static string ScrollState;

	TextAsset KeyWordsfile;

	public void CountChildKR()
	{	
		KRSubTitleMenu.SetActive(true);

		if (TouchControl.oneThis.Lite == false) 
		{
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = false;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = false;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = false;	
			CombiTap.SetActive(false);
		}
				
		// Only a change of entry turns every child of both line roots back on. JamesKRLine's child
		// count drives the loop, so JessiKRLine needs at least as many children.
		if (khClick.tempKRName != KRName)
		{
			for (int i = 0; i < JamesKRLine.childCount; i++)
			{
				JamesKRLine.GetChild(i).gameObject.SetActive(true);
                JessiKRLine.GetChild(i).gameObject.SetActive(true);
			}
			ReStartWP.AllKRLineOff = false;	
		}

		if (TempScrollObject)
		{
			TempScrollObject.SetActive(false);
		}
		
		if (ScrollObject)
		{
			ScrollObject.SetActive(true);
			ScrollObject.transform.Find("Scroll View").GetComponent<UIScrollView>().ResetPosition();
			TempScrollObject = ScrollObject;
		}		

		ScrbarRoot.transform.parent.GetComponent<UIScrollView>().ResetPosition();
		
		khClick.CurKRName = KRName;
		
		if (TouchControl.Jessi == true)
		{
			khClick.MeriPointRoot = root2;	
		}
		else
		{
			khClick.MeriPointRoot = root;		
		}
		
		// Every sibling except the scroll view is reset to its plain state first, this button
		// included, so only the current language label stays active before the highlight below is
		// applied.
		for (int i = 0; i <  transform.parent.childCount; i++)
		{	
			if (transform.parent.GetChild(i).name != "Scroll View")
			{
				TapBtnSet(transform.parent.GetChild(i));
			}
		}
	
		// All three labels get a shadow and white text, but only the one TapBtnSet left active is
		// visible.
		transform.Find("On").gameObject.SetActive(true);
	
		transform.Find("KorLabel").gameObject.GetComponent<UILabel>().effectStyle = UILabel.Effect.Shadow;
	
		transform.Find("KorLabel").gameObject.GetComponent<UILabel>().color = Color.white;
	
		transform.Find("EngLabel").gameObject.GetComponent<UILabel>().effectStyle = UILabel.Effect.Shadow;
		
		transform.Find("EngLabel").gameObject.GetComponent<UILabel>().color = Color.white;
		
		transform.Find("ChnLabel").gameObject.GetComponent<UILabel>().effectStyle = UILabel.Effect.Shadow;
	
		transform.Find("ChnLabel").gameObject.GetComponent<UILabel>().color = Color.white;

	}
	
	/// <summary>
	/// Hides every child except ColorLine and returns the three labels to black with no effect. It
	/// then reactivates the label whose name is LanguageSet.Language plus "Label", such as
	/// KorLabel.
	/// </summary>
	void TapBtnSet(Transform TapBtn)
    {					
        for (int i = 0; i < TapBtn.childCount; i++)
        {
            if (TapBtn.GetChild(i).name != "ColorLine")
            {
                TapBtn.GetChild(i).gameObject.SetActive(false);
            }

        }

        TapBtn.Find("KorLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("KorLabel").GetComponent<UILabel>().color = Color.black;
        TapBtn.Find("EngLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("EngLabel").GetComponent<UILabel>().color = Color.black;
        TapBtn.Find("ChnLabel").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
        TapBtn.Find("ChnLabel").GetComponent<UILabel>().color = Color.black;

        TapBtn.Find(LanguageSet.Language + "Label").gameObject.SetActive(true);
    }

	/// <summary>
	/// Each Keywords line holds fields separated by '$': the label name, then the Kor text, then
	/// the Chn text; when several lines match, the last one wins. Eng needs no file and uses this
	/// object's name in capitals plus Number + 1, so "ab" with Number 0 gives "AB1".
	/// </summary>
	void SubMenuLangSet(UILabel BtnLabel, int Number)
	{
		if (LanguageSet.Language == "Kor")
		{
			KeyWordsfile = (TextAsset)Resources.Load("Keywords");
			string[] content = KeyWordsfile.text.Split(new char[] {'\n'});
	
			for( int i = 0; i < content.Length; i++ )
			{
				if (BtnLabel.name == content[i].Split(new char[] {'$'})[0])
				{
			  		BtnLabel.text = content[i].Split(new char[] {'$'})[1];
				}
		    }
		}

		else if (LanguageSet.Language == "Eng")
		{
			BtnLabel.text = gameObject.name.ToUpper() + (Number + 1).ToString();
		}

		else if (LanguageSet.Language == "Chn")
		{
			KeyWordsfile = (TextAsset)Resources.Load("Keywords");
			string[] content = KeyWordsfile.text.Split(new char[] {'\n'});
	
			for( int i = 0; i < content.Length; i++ )
			{
				if (BtnLabel.name == content[i].Split(new char[] {'$'})[0])
				{
				BtnLabel.text = content[i].Split(new char[] {'$'})[2];
				}
		    }
		}
	}

	void OnClick()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

	void OnDrag()
	{
		TouchControl.nextDragTime = Time.time + .25f; 
		TouchControl.nextTapTime = Time.time + .25f;
		TouchControl.nextTwoFingerDrag = Time.time + .25f;
	}

	/// <summary>
	/// LimitControl follows the hover state and is true while the pointer is over the button.
	/// </summary>
	void OnHover(bool isOver)
	{
		TouchControl.LimitControl = isOver;
		TouchControl.nextTapTime = Time.time + .25f;
	}
}
