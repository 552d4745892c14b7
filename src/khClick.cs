using UnityEngine;

/// <summary>
/// Sits on each entry of a meridian's point list. The entry's sibling index is the point's index,
/// so the entry picks that point on the shown model, on both sides where the meridian has two.
/// </summary>
public class khClick : MonoBehaviour {

	/// <summary>
	/// The meridian now chosen, set by btnControl.CountChildKR.
	/// </summary>
	public static string CurKRName;
	/// <summary>
	/// The meridian whose point was set last; btnControl shows every line again when it differs.
	/// </summary>
	public static string tempKRName;
	/// <summary>
	/// The shown model's point root of the chosen meridian, set by btnControl.CountChildKR.
	/// </summary>
	public static GameObject MeriPointRoot;

	public GameObject KorUl, EngUl, ChnUl;

	public void Click()
	{
		KHPointSet();
		KHHistory();
	}

	public void KHPointSet()
	{
		int no = transform.GetSiblingIndex();
		TouchControl tc = TouchControl.oneThis;

		if (CurKRName == "GV" || CurKRName == "CV")
		{
			tc.tCollider = MeriPointRoot.transform.Find(CurKRName).GetChild(no).gameObject;
			tc.tCollider2 = tc.tCollider;
		}
		else
		{
			// A GV or CV point tapped last leaves no side, so the side is taken back from KHOtherDir.
			if (TouchControl.KHDirection == string.Empty)
				TouchControl.KHDirection = TouchControl.KHOtherDir == "R" ? "L" : "R";
			tc.tCollider = MeriPointRoot.transform.Find(CurKRName + "_" + TouchControl.KHDirection).GetChild(no).gameObject;
			tc.tCollider2 = MeriPointRoot.transform.Find(CurKRName + "_" + TouchControl.KHOtherDir).GetChild(no).gameObject;
		}
		TouchControl.SelectKRName = CurKRName;
		TouchControl.SelectKHNum = no;
		tempKRName = CurKRName;

		// Only the new point's rulers are shown again, by FocusOn.
		foreach (GameObject Ruler in GameObject.FindGameObjectsWithTag("Ruler"))
			Ruler.SetActive(false);
		tc.FocusOn();

		TextSet(no);
		WaypointStart();
	}

	/// <summary>
	/// Resources/KH/&lt;meridian&gt;&lt;number&gt; holds location, character and indications in Korean,
	/// English and Chinese, split by '$'. Only the current language's tree is coloured.
	/// </summary>
	void TextSet(int no)
	{
		string[] TextParts = ((TextAsset)Resources.Load("KH/" + CurKRName + (no + 1))).text.Split('$');
		GameObject[] Uls = { KorUl, EngUl, ChnUl };
		string[] Sections = { "01Location", "02Character", "03Indications" };

		for (int i = 0; i < Uls.Length; i++)
			for (int j = 0; j < Sections.Length; j++)
				Uls[i].transform.Find("Text").Find(Sections[j]).Find("2").GetComponent<UILabel>().text = TextParts[i * 3 + j];

		GameObject Ul = LanguageSet.Language == "Eng" ? EngUl : LanguageSet.Language == "Chn" ? ChnUl : KorUl;
		for (int j = 0; j < Sections.Length; j++)
		{
			Transform Section = Ul.transform.Find("Text").Find(Sections[j]);
			Section.Find("1").GetComponent<UILabel>().color = Color.black;
			Section.Find("2").GetComponent<UILabel>().color = Color.black;
			// As in LanguageSet, a heading whose body is empty is not shown.
			if (Section.Find("2").GetComponent<UILabel>().text == string.Empty)
				Section.Find("1").GetComponent<UILabel>().color = Color.clear;
		}
		Ul.transform.Find("Text").GetComponent<AlignText>().DoAlignText();
	}

	/// <summary>
	/// Restarts the meridian's flow on the shown model, as SexChanger does.
	/// </summary>
	void WaypointStart()
	{
		GameObject.Find("Waypoints1").GetComponent<WayPointEnable>().WayPointOff(string.Empty);
		GameObject.Find("Waypoints2").GetComponent<WayPointEnable>().WayPointOff(string.Empty);

		Transform Waypoint = GameObject.Find(TouchControl.Jessi ? "Waypoints2" : "Waypoints1").transform.Find(CurKRName);
		Waypoint.gameObject.SetActive(true);
		Waypoint.GetComponent<WaypointManage>().TweenStart();
	}

	/// <summary>
	/// Appends "name_direction_index", as TapHistory reads it, and makes it the current entry.
	/// </summary>
	public void KHHistory()
	{
		TapHistory.oneThis.KHList.Add(CurKRName + "_" + TouchControl.KHDirection + "_" + transform.GetSiblingIndex());
		TapHistory.oneThis.Order = 0;
	}
}
