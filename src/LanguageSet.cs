/*
 * Switches a screen between three text sets, "Kor", "Eng" and "Chn", and stores the current one in
 * the static Language string. Start shows the Korean content panel and title. KorSet, EngSet and
 * ChnSet recolor and toggle the three content panels, or the three tagged CB labels when
 * CombiSubBtn.CBOn is set. They then refresh the tab labels, the keyword-driven sub-button texts,
 * the combination grid pages and the sub-menu titles, all of which read Language. The pointer
 * handlers at the end set TouchControl's drag and tap timestamps a quarter second ahead of the
 * current time.
 */
using UnityEngine;

public class LanguageSet : MonoBehaviour {
	
	/// <summary>
	/// Static, so every LanguageSet component shares one value. Start and the three set methods
	/// overwrite it with exactly "Kor", "Eng" or "Chn", and the helpers build child names from it.
	/// </summary>
	public static string Language;
	
	/// <summary>
	/// ButtonSet turns on the "On" child of ThisBtn and turns off those of OtherBtn1 and OtherBtn2.
	/// These are fixed per component, so KorSet, EngSet and ChnSet all light the same button on a
	/// given component.
	/// </summary>
	public GameObject ThisBtn;
	public GameObject OtherBtn1;
	public GameObject OtherBtn2;
	
	/// <summary>
	/// TagSet activates the This tags and deactivates both Other tags in each group, with the same
	/// fixed-per-component rule as the buttons.
	/// </summary>
	public GameObject ThisJmsTag;
	public GameObject OtherJmsTag1;
	public GameObject OtherJmsTag2;
	
	public GameObject ThisJessiTag;
	public GameObject OtherJessiTag1;
	public GameObject OtherJessiTag2;
	
	
	/// <summary>
	/// Hidden from the inspector because Start fills these by tag lookup. A set method called
	/// before Start would find them null.
	/// </summary>
	[HideInInspector]public UILabel TitleKorUl;
	[HideInInspector]public UILabel TitleEngUl;
	[HideInInspector]public UILabel TitleChnUl;
	
	/// <summary>
	/// Content panels, one per language. Each needs a UIScrollView component and a "Text" child
	/// carrying AlignText, with sections 01Location, 02Character and 03Indications, each holding
	/// labels named "1" and "2".
	/// </summary>
	public GameObject KorUl;
	public GameObject EngUl;
	public GameObject ChnUl;
	
	/// <summary>
	/// Each child of TapRoot other than "Scroll View" is a tab button. Each SubBtnRoots entry must
	/// have a "Scroll View/KHUIGrid" path and a "SubTitle" child, and its own name must match a tab
	/// under TapRoot.
	/// </summary>
	public Transform TapRoot;
	public Transform SubBtnRoot;
	public Transform[] SubBtnRoots;
	
	/// <summary>
	/// These colors drive the title labels everywhere, but they drive panel labels only in Start.
	/// The set methods color panel labels with Color.black and Color.clear instead.
	/// </summary>
	public Color OnColor;
	public Color OffColor;
	
	/// <summary>
	/// Each child of this grid holds one child per language, named "Kor", "Eng" or "Chn".
	/// CombinationTapSet shows the one matching Language.
	/// </summary>
	public Transform CombiGridRoot;
	public string CombiLangName;
	
	/// <summary>
	/// Reloaded from Resources on every SubBtnSet call rather than cached once.
	/// </summary>
	private TextAsset KeyWordsfile;
	
	/// <summary>
	/// Reassigned by each SubMenuTitleSet call, so after a set method these point at the labels of
	/// the last SubBtnRoots entry.
	/// </summary>
	[HideInInspector]public UILabel SubTitleLabel, SubTitleLabel2;
	
	/// <summary>
	/// Sets up the Korean default. It colors the Korean title and panel labels with OnColor, colors
	/// the others with OffColor, and only then records Language as "Kor".
	/// </summary>
	void Start()
	{
		TitleKorUl = GameObject.FindGameObjectWithTag("TitleKorUl").GetComponent<UILabel>();
		TitleEngUl = GameObject.FindGameObjectWithTag("TitleEngUl").GetComponent<UILabel>();
		TitleChnUl = GameObject.FindGameObjectWithTag("TitleChnUl").GetComponent<UILabel>();
		
		TitleEngUl.color = OffColor;
		TitleChnUl.color = OffColor;
		TitleKorUl.color = OnColor;
		
		// The body touches the same six labels on each pass, so if "Text" has no children nothing
		// is recolored. The loops that follow for the other panels work the same way.
		for (int i = 0; i < EngUl.transform.Find("Text").childCount; i++)
		{
			EngUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = OffColor;
			EngUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = OffColor;
			
			EngUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = OffColor;
			EngUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = OffColor;
			
			EngUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = OffColor;
			EngUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = OffColor;
		}
		
		for (int i = 0; i < ChnUl.transform.Find("Text").childCount; i++)
		{
			ChnUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = OffColor;
			ChnUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = OffColor;
			
			ChnUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = OffColor;
			ChnUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = OffColor;
			
			ChnUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = OffColor;
			ChnUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = OffColor;
		}
		
		for (int i = 0; i < KorUl.transform.Find("Text").childCount; i++)
		{
			KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = OnColor;
			KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = OnColor;
			// A section whose "2" label has empty text gets its "1" label dimmed to OffColor. For
			// example, empty Location text leaves only the Location "1" label in OffColor while
			// the other sections stay in OnColor.
			if(KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().text==string.Empty)
				KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = OffColor;
			KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = OnColor;
			KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = OnColor;
			if(KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().text==string.Empty)
				KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = OffColor;
			KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = OnColor;
			KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = OnColor;
			if(KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().text==string.Empty)
				KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = OffColor;
		}
		// Nothing earlier in Start reads Language, so setting it last is enough for later helper
		// calls.
		Language = "Kor";
	}
	
    /// <summary>
    /// Selects Korean. It sets Language first, because every helper called at the end reads it to
    /// pick child names and keyword fields. Then it recolors either the panels or the CB labels,
    /// depending on CombiSubBtn.CBOn, and finally refreshes buttons, tags, tabs, sub-buttons, the
    /// combination grid and sub-titles.
    /// </summary>
    public void KorSet()
	{
		Language = "Kor";
		TitleEngUl.color = OffColor;
		TitleChnUl.color = OffColor;
		TitleKorUl.color = OnColor;
		// Panel path. All three "Text" objects are activated, the other two languages' labels are
		// made fully transparent, and the Korean labels are set to black.
		if(!CombiSubBtn.CBOn)
		{
			// These objects are switched on here only for the recolor. Everything but the Korean
			// one is switched off again after the branch.
			EngUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < EngUl.transform.Find("Text").childCount; i++)
			{
				EngUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				EngUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				EngUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			ChnUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < ChnUl.transform.Find("Text").childCount; i++)
			{
				ChnUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				ChnUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				ChnUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			KorUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < KorUl.transform.Find("Text").childCount; i++)
			{
				KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.black;
				KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.black;
				// Same empty-text rule as Start, but with clear instead of OffColor. A section
				// with empty "2" text shows no "1" label at all.
				if(KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().text==string.Empty)
					KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.black;
				KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.black;
				if(KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().text==string.Empty)
					KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.black;
				KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.black;
				if(KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().text==string.Empty)
					KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
			}
		}
		else if(CombiSubBtn.CBOn)
		{
			// Combination path. All three CB labels are enabled so they can be recolored, and the
			// two non-Korean ones are then disabled. The Korean CB label ends enabled and black;
			// the panel "Text" objects are left untouched.
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().color = Color.black;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = false;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = false;
		}
		
		
		// Runs on both paths. The Korean "Text" is not touched here, so on the combination path it
		// keeps whatever active state it already had.
		EngUl.transform.Find("Text").gameObject.SetActive(false);
		ChnUl.transform.Find("Text").gameObject.SetActive(false);
		
		// Scrolls the Korean panel back to its start, then realigns its text after the colors and
		// active states have changed.
		KorUl.GetComponent<UIScrollView>().ResetPosition();
		KorUl.transform.Find("Text").GetComponent<AlignText>().DoAlignText();
		// These calls run after the recolor and after Language is set; each derives its labels
		// from Language.
		ButtonSet();
		TagSet();
		TapButtonSet();
		// Each SubBtnRoots entry needs "Scroll View/KHUIGrid", or Find returns null and SubBtnSet
		// throws on its first child access.
		for(int i = 0; i < SubBtnRoots.Length; i++)
			SubBtnSet(SubBtnRoots[i].Find("Scroll View").Find("KHUIGrid"));
		CombinationTapSet();
		for(int i = 0; i < SubBtnRoots.Length; i++)
		{
			SubMenuTitleSet(SubBtnRoots[i].Find("SubTitle"));
		}
	}
	
    /// <summary>
    /// Mirror of KorSet with English as the chosen language. Korean and Chinese panel labels are
    /// cleared, English ones are black with the same empty-text rule, and the English panel's
    /// scroll view and alignment are reset.
    /// </summary>
    public void EngSet()
	{
		Language = "Eng";
		TitleKorUl.color = OffColor;
		TitleChnUl.color = OffColor;
		TitleEngUl.color = OnColor;
		if(!CombiSubBtn.CBOn)
		{
			ChnUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < ChnUl.transform.Find("Text").childCount; i++)
			{
				ChnUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				ChnUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				ChnUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			KorUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < KorUl.transform.Find("Text").childCount; i++)
			{
				KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			EngUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < EngUl.transform.Find("Text").childCount; i++)
			{
				EngUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.black;
				EngUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.black;
				if(EngUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().text==string.Empty)
					EngUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.black;
				EngUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.black;
				if(EngUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().text==string.Empty)
					EngUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.black;
				EngUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.black;
				if(EngUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().text==string.Empty)
					EngUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
			}
		}
		else if(CombiSubBtn.CBOn)
		{
			// Combination path. All three CB labels are enabled, then only CBEng stays enabled and
			// black, while Korean and Chinese are cleared and disabled.
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().color = Color.black;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = false;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = false;
		}
		
		
		// Only the two non-English "Text" objects are deactivated; the English one stays as the
		// branch left it.
		KorUl.transform.Find("Text").gameObject.SetActive(false);
		ChnUl.transform.Find("Text").gameObject.SetActive(false);
		
		EngUl.GetComponent<UIScrollView>().ResetPosition();
		EngUl.transform.Find("Text").GetComponent<AlignText>().DoAlignText();
		ButtonSet();
		TagSet();
		TapButtonSet();
		for(int i = 0; i < SubBtnRoots.Length; i++)
			SubBtnSet(SubBtnRoots[i].Find("Scroll View").Find("KHUIGrid"));
		CombinationTapSet();
		for(int i = 0; i < SubBtnRoots.Length; i++)
		{
			SubMenuTitleSet(SubBtnRoots[i].Find("SubTitle"));
		}
	}
	
    /// <summary>
    /// Mirror of KorSet with Chinese as the chosen language. English and Korean panel labels are
    /// cleared, Chinese ones are black with the empty-text rule, and the Chinese panel is scrolled
    /// back and realigned.
    /// </summary>
    public void ChnSet()
	{
		Language = "Chn";
		TitleKorUl.color = OffColor;
		TitleEngUl.color = OffColor;
		TitleChnUl.color = OnColor;
		if(!CombiSubBtn.CBOn)
		{
			EngUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < EngUl.transform.Find("Text").childCount; i++)
			{
				EngUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				EngUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				EngUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				EngUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			KorUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < KorUl.transform.Find("Text").childCount; i++)
			{
				KorUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				KorUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.clear;
				
				KorUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
				KorUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.clear;
			}
			
			ChnUl.transform.Find("Text").gameObject.SetActive(true);
			for (int i = 0; i < ChnUl.transform.Find("Text").childCount; i++)
			{
				ChnUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.black;
				ChnUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().color = Color.black;
				if(ChnUl.transform.Find("Text").Find("01Location").Find("2").GetComponent<UILabel>().text==string.Empty)
					ChnUl.transform.Find("Text").Find("01Location").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.black;
				ChnUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().color = Color.black;
				if(ChnUl.transform.Find("Text").Find("02Character").Find("2").GetComponent<UILabel>().text==string.Empty)
					ChnUl.transform.Find("Text").Find("02Character").Find("1").GetComponent<UILabel>().color = Color.clear;
				ChnUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.black;
				ChnUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().color = Color.black;
				if(ChnUl.transform.Find("Text").Find("03Indications").Find("2").GetComponent<UILabel>().text==string.Empty)
					ChnUl.transform.Find("Text").Find("03Indications").Find("1").GetComponent<UILabel>().color = Color.clear;
			}
		}
		else if(CombiSubBtn.CBOn)
		{
			// Combination path. CBChn ends enabled and black, while CBKor and CBEng are cleared
			// and disabled.
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = true;
			GameObject.FindGameObjectWithTag("CBChn").GetComponent<UILabel>().color = Color.black;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().color = Color.clear;
			GameObject.FindGameObjectWithTag("CBKor").GetComponent<UILabel>().enabled = false;
			GameObject.FindGameObjectWithTag("CBEng").GetComponent<UILabel>().enabled = false;
		}
		
		
		
		// The Chinese "Text" is left as set above; only the other two are switched off.
		KorUl.transform.Find("Text").gameObject.SetActive(false);
		EngUl.transform.Find("Text").gameObject.SetActive(false);
		
		ChnUl.GetComponent<UIScrollView>().ResetPosition();
		ChnUl.transform.Find("Text").GetComponent<AlignText>().DoAlignText();
		ButtonSet();
		TagSet();
		TapButtonSet();
		for(int i = 0; i < SubBtnRoots.Length; i++)
			SubBtnSet(SubBtnRoots[i].Find("Scroll View").Find("KHUIGrid"));
		CombinationTapSet();
		for(int i = 0; i < SubBtnRoots.Length; i++)
		{
			SubMenuTitleSet(SubBtnRoots[i].Find("SubTitle"));
		}
	}
	
	/// <summary>
	/// Lights this component's own button and unlights the other two, whichever language was just
	/// chosen.
	/// </summary>
	void ButtonSet()
	{
		ThisBtn.transform.Find("On").gameObject.SetActive(true);
		OtherBtn1.transform.Find("On").gameObject.SetActive(false);
		OtherBtn2.transform.Find("On").gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Skips the child named "Scroll View" so that only tab buttons get their language label
	/// swapped.
	/// </summary>
	void TapButtonSet()
	{
		for(int i = 0; i < TapRoot.childCount; i++)
		{
			if(TapRoot.GetChild(i).name !="Scroll View")
				TapButtonLabelSet(TapRoot.GetChild(i));
		}
	}
	
	/// <summary>
	/// Hides every child of the tab except ColorLine, On and LiteIcon, which keeps those three in
	/// whatever state they had. It then shows the one label for the current language.
	/// </summary>
	void TapButtonLabelSet(Transform TapBtn)
	{
		for(int i = 0; i < TapBtn.childCount; i++)
		{
			if(TapBtn.GetChild(i).name != "ColorLine" && TapBtn.GetChild(i).name != "On" && TapBtn.GetChild(i).name != "LiteIcon")
				TapBtn.GetChild(i).gameObject.SetActive(false);
		}
		// The label name is Language plus "Label". For example, Language "Chn" shows the child
		// "ChnLabel", so every tab needs KorLabel, EngLabel and ChnLabel children.
		TapBtn.Find(Language + "Label").gameObject.SetActive(true);
		// Clears any outline or shadow effect on the shown label.
		TapBtn.Find(Language + "Label").GetComponent<UILabel>().effectStyle = UILabel.Effect.None;
	}
	
	/// <summary>
	/// Relabels the buttons under one grid from the Keywords text resource. It compares each
	/// keyword line with the name of each button's first child, giving a cost of lines times
	/// buttons.
	/// </summary>
	void SubBtnSet(Transform BtnRoot)
	{
		KeyWordsfile = Resources.Load("Keywords") as TextAsset;
		string[] OrigKeyWords;
		
		// Only '\n' splits lines, so a '\r' from CRLF line endings stays at the end of the last
		// '$' field of each line.
		OrigKeyWords = KeyWordsfile.text.Split(new char[]{'\n'});
		if(Language == "Kor")
		{
			for(int i = 0; i < OrigKeyWords.Length; i++)
			{
				for(int j = 0; j < BtnRoot.childCount; j++)
				{
					// Field 0 of a line is the key compared with the first child's name. A line
					// like "key$A$B" sets the label to A for Korean, "KEY" for English and B for
					// Chinese.
					if(BtnRoot.GetChild(j).GetChild(0).name == OrigKeyWords[i].Split(new char[]{'$'})[0])
						BtnRoot.GetChild(j).GetChild(0).GetComponent<UILabel>().text = OrigKeyWords[i].Split(new char[]{'$'})[1];
				}
			}
		}
		else if(Language == "Eng")
		{
			for(int i = 0; i < OrigKeyWords.Length; i++)
			{
				for(int j = 0; j < BtnRoot.childCount; j++)
				{
					if(BtnRoot.GetChild(j).GetChild(0).name == OrigKeyWords[i].Split(new char[]{'$'})[0])
						BtnRoot.GetChild(j).GetChild(0).GetComponent<UILabel>().text = (OrigKeyWords[i].Split(new char[]{'$'})[0]).ToUpper();
				}
			}
		}
		else if(Language == "Chn")
		{
			for(int i = 0; i < OrigKeyWords.Length; i++)
			{
				for(int j = 0; j < BtnRoot.childCount; j++)
				{
					if(BtnRoot.GetChild(j).GetChild(0).name == OrigKeyWords[i].Split(new char[]{'$'})[0])
						BtnRoot.GetChild(j).GetChild(0).GetComponent<UILabel>().text = OrigKeyWords[i].Split(new char[]{'$'})[2];
				}
			}
		}
		
	}
	
	/// <summary>
	/// Skipped entirely when TouchControl.oneThis.Lite is true, which leaves the sub-title and grid
	/// pages unchanged.
	/// </summary>
	void CombinationTapSet()
	{
		if(TouchControl.oneThis.Lite)
			return;
		
		// GameObject.Find only returns active objects, so the sub-title is refreshed only while
		// CBSubTitle is active in the scene.
		if(GameObject.Find("CBSubTitle"))
			GameObject.Find("CBSubTitle").GetComponent<CombiSubTitleSet>().TitleSet();
		for(int i = 0; i < CombiGridRoot.childCount; i++)
		{
			for(int j = 0; j < CombiGridRoot.GetChild(i).childCount; j++)
			{
				// Every language page of each grid cell is hidden first, so exactly one is visible
				// after the next line.
				CombiGridRoot.GetChild(i).GetChild(j).gameObject.SetActive(false);
			}
			// The page is looked up by the bare code. For example, Language "Eng" shows the child
			// named "Eng", so every cell needs all three.
			CombiGridRoot.GetChild(i).Find(Language).gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Resets Label to white and clears Label2, then fills Label from the tab whose name matches
	/// the sub-title's parent, which is the SubBtnRoots entry passed in.
	/// </summary>
	void SubMenuTitleSet(Transform Subtitle)
	{
		SubTitleLabel = Subtitle.Find("Label").GetComponent<UILabel>();
		SubTitleLabel2 = Subtitle.Find("Label2").GetComponent<UILabel>();
		SubTitleLabel2.color = Color.clear; 
		SubTitleLabel.color = Color.white;
		if(Language == "Kor")
			SubTitleLabel.text = TapRoot.Find(Subtitle.parent.name).gameObject.GetComponent<btnControl>().SubTitleKor;
		else if(Language == "Chn")
			SubTitleLabel.text = TapRoot.Find(Subtitle.parent.name).gameObject.GetComponent<btnControl>().SubTitleChn;
		else if(Language == "Eng")
		{
			// English copies the text of the tab's EngLabel child.
			SubTitleLabel.text = TapRoot.Find(Subtitle.parent.name).Find(Language + "Label").gameObject.GetComponent<UILabel>().text;
			// For these three khClick.CurKRName values, the English text is moved to Label2: Label
			// is cleared and Label2 is shown in white with the same text.
			if(khClick.CurKRName == "LI" || khClick.CurKRName == "SI" || khClick.CurKRName == "TE")
			{
				SubTitleLabel.color = Color.clear;
				SubTitleLabel2.color = Color.white;
				SubTitleLabel2.text = TapRoot.Find(Subtitle.parent.name).Find(Language + "Label").gameObject.GetComponent<UILabel>().text;
			}
			
		}
	}
	
	/// <summary>
	/// Shows this component's own Jms and Jessi tags and hides the other two in each group.
	/// </summary>
	void TagSet()
	{
		ThisJmsTag.SetActive(true);
		OtherJmsTag1.SetActive(false);
		OtherJmsTag2.SetActive(false);
		
		ThisJessiTag.SetActive(true);
		OtherJessiTag1.SetActive(false);
		OtherJessiTag2.SetActive(false);
	}
	
	/// <summary>
	/// Each of the three TouchControl timestamps becomes the current time plus 0.25. For example, a
	/// click at Time.time 10.0 sets them all to 10.25.
	/// </summary>
	void OnClick()
	{
		TouchControl.nextDragTime = Time.time + 0.25f;
		TouchControl.nextTapTime = Time.time + 0.25f;
		TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
	}
	/// <summary>
	/// Same as OnClick, refreshed on every drag event, so the timestamps keep moving forward while
	/// the drag continues.
	/// </summary>
	void OnDrag()
	{
		
		TouchControl.nextDragTime = Time.time + 0.25f;
		TouchControl.nextTapTime = Time.time + 0.25f;
		TouchControl.nextTwoFingerDrag = Time.time + 0.25f;
	}
	
	/// <summary>
	/// Passes the hover state straight into TouchControl.LimitControl. Only nextTapTime is pushed
	/// 0.25 seconds ahead here; the drag timestamps are left alone.
	/// </summary>
	void OnHover(bool isOver)
	{
		TouchControl.LimitControl = isOver;
		TouchControl.nextTapTime = Time.time + 0.25f;
	}
}
