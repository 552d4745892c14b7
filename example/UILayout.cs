// The NGUI side of the example's layout: menus, text trees, buttons and their scripts.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class ExampleScene
{
	/// <summary>
	/// The order Kor, Eng, Chn is the index behind the uls array, the heading rows in TextTree and
	/// the modulo-3 pairs of the language buttons.
	/// </summary>
	static readonly string[] Languages = { "Kor", "Eng", "Chn" };

	/// <summary>
	/// Runs last in Build, after both models and TouchControl exist, because it looks up their
	/// children by path and a missing one would make Find(...).gameObject throw.
	/// </summary>
	void BuildUI(GameObject james, GameObject jessi, TouchControl touch, DragRecognizer drag, GameObject twkleRoot, GameObject combiGlows, Shader diff, Shader td)
	{
		// NGUI's layout: the root scales pixels to world units for an orthographic camera of size 1.
		GameObject ui = Make("UI Root", null, 0, -10000, 0);
		// Make copies a parent's layer to each child, so every UI object built below this line is
		// on layer 5 as well.
		ui.layer = 5;
		// At 720 pixels high the scale is 1/360, so 720 units span 2 world units; the child
		// positions below are therefore in pixels, e.g. Top's y of 340 sits 20 pixels under the
		// top edge.
		ui.transform.localScale = Vector3.one * (2f / Screen.height);
		UIRoot uiRoot = ui.AddComponent<UIRoot>();
		GameObject uiCamera = Make("Camera", ui, 0, 0, -500);
		Camera uiCam = uiCamera.AddComponent<Camera>();
		uiCam.orthographic = true;
		uiCam.orthographicSize = 1;
		UICamera ucam = uiCamera.AddComponent<UICamera>();

		// ScreenCheck comes before what it shows or hides, so its Awake runs first.
		ScreenCheck check = Make("ScreenCheck", ui).AddComponent<ScreenCheck>();
		GameObject top = Make("Top", ui, 0, 340);
		check.NormalTop = Make("Normal", top);
		check.NormalTop.AddComponent<UISprite>();
		check.NormalTop.AddComponent<TopBarSet>().UIrootObj = uiRoot;
		check.TallTop = Make("Tall", top);
		GameObject search = Make("Search", ui, 400, 300);
		check.NormalInputImage = Make("NormalImage", search);
		check.TallInputImage = Make("TallImage", search);
		GameObject results = Make("Results", search, 0, -40);
		// One result button for each point of every meridian, named code, "0" and number (LU01 to
		// CV03), which SearchText matches against the typed text; each steps 30 down by point
		// number only, so LU01, LI01 and CV01 share a place.
		foreach (var m in Meridians)
			for (int i = 0; i < m.Points.Length; i++)
				Make(m.Code + "0" + (i + 1), results, 0, -30 * i).AddComponent<SearchBtn>().KRname = Meridians.Select(k => k.Code).ToArray();
		// Both fields filter the same results; whichever was enabled last is the field that the
		// type command writes to.
		check.NormalInputField = SearchField("Normal", search, results);
		check.TallInputField = SearchField("Tall", search, results);
		GameObject help = Make("Help", ui);
		check.Help = Make("Panel", help, active: false);
		check.TallHelp = Make("TallPanel", help, active: false);
		// Only the normal help panel is handed to HelpControl; the tall one is held by ScreenCheck
		// alone.
		help.AddComponent<HelpControl>().HelpUIs = new[] { check.Help };

		// The text trees of a point or a combination, in each language, and the titles.
		GameObject content = Make("Content", ui, 0, -250);
		content.AddComponent<UISprite>();
		content.AddComponent<ContentWindow>().Ucam = ucam;
		// uls[0], uls[1] and uls[2] are the Korean, English and Chinese trees, and only the Korean
		// one starts with its text shown.
		GameObject[] uls = Languages.Select(l => TextTree(l + "Ul", content, l == "Kor")).ToArray();
		GameObject titles = Make("Title", content, 0, 90);
		foreach (string l in Languages)
			Label(titles, l, string.Empty, tag: "Title" + l + "Ul");
		GameObject cbView = Make("CBView", content);
		cbView.AddComponent<UIPanel>();
		cbView.AddComponent<UIScrollView>();
		foreach (string l in Languages)
			Label(cbView, "CB" + l, string.Empty, tag: "CB" + l).enabled = false;

		// The tabs: one for each meridian, the combination tab, and the tab bar's scroll view.
		GameObject tabMenu = Make("TabMenu", ui, -560, 250);
		GameObject krTitle = Make("KRTitle", ui, -400, 250);
		Label(krTitle, "Label", string.Empty);
		GameObject combiMenu = Make("CombiMenu", ui, -400, 250, active: false);
		GameObject subMenus = Make("SubMenus", ui);
		GameObject pivot = Make("SubMenuPivot", ui, -500, 200);
		var subRoots = new List<Transform>();
		var tabs = new List<btnControl>();
		foreach (var m in Meridians)
		{
			// Each tab sits 50 below the previous one, counted by subRoots: LU at 0, LI at -50 and
			// CV at -100, which leaves -150 for the combination tab.
			GameObject tab = Make(m.Code, tabMenu, 0, -50 * subRoots.Count);
			TabChildren(tab, m.Kor, m.Eng, m.Chn);
			btnControl btn = tab.AddComponent<btnControl>();
			btn.KRName = m.Code;
			// root and root2 are the meridian's point roots on James and on Jessi, which hold its
			// side roots.
			btn.root = james.transform.Find(m.Code).gameObject;
			btn.root2 = jessi.transform.Find(m.Code).gameObject;
			btn.CombiTap = combiMenu;
			btn.KRSubTitleMenu = krTitle;
			btn.SubTitleKor = m.SubKor;
			btn.SubTitleChn = m.SubChn;
			btn.JamesKRLine = james.transform.Find("JamesKRLine");
			btn.JessiKRLine = jessi.transform.Find("JessiKRLine");
			tabs.Add(btn);

			// The meridian's point list, an entry for each point, labelled by the point's code.
			GameObject sub = Make(m.Code, subMenus, active: false);
			sub.AddComponent<UIPanel>();
			sub.AddComponent<SubMenuPivotSet>().PivotObj = pivot;
			GameObject view = Make("Scroll View", sub);
			view.AddComponent<UIPanel>();
			view.AddComponent<UIScrollView>();
			GameObject grid = Make("KHUIGrid", view);
			grid.AddComponent<UIGrid>();
			// Entries are the grid's only children, made in point order, so an entry's sibling
			// index is the point index that khClick uses: entry LU2 has index 1 and picks Layer_2
			// and the text KH/LU2.
			for (int i = 0; i < m.Points.Length; i++)
			{
				GameObject entry = Make(m.Code + (i + 1), grid, 0, -40 * i);
				Label(entry, m.Code + (i + 1), m.Code + (i + 1));
				khClick k = entry.AddComponent<khClick>();
				k.KorUl = uls[0];
				k.EngUl = uls[1];
				k.ChnUl = uls[2];
			}
			GameObject subTitle = Make("SubTitle", sub);
			Label(subTitle, "Label", m.SubKor);
			Label(subTitle, "Label2", string.Empty);
			// ScrollObject ties the tab to its own point list.
			btn.ScrollObject = sub;
			// subRoots stays in meridian order, the same order as the tabs.
			subRoots.Add(sub.transform);
		}
		GameObject combiTab = Make("Combi", tabMenu, 0, -150);
		TabChildren(combiTab, "배혈", "Combination", "配穴");
		CombiSubTap combiTap = combiTab.AddComponent<CombiSubTap>();
		combiTap.CombiMenu = combiMenu;
		combiTap.KRTitleSubMenu = krTitle;
		GameObject tabView = Make("Scroll View", tabMenu);
		tabView.AddComponent<UIPanel>();
		tabView.AddComponent<UIScrollView>();
		tabView.AddComponent<SetPCDrag>();
		GameObject bar = Make("Bar", tabView);
		// All meridian tabs share the one Bar.
		foreach (btnControl btn in tabs)
			btn.ScrbarRoot = bar;

		// The combination menu: two combinations of James's points, and its subtitle.
		GameObject combiView = Make("Scroll View", combiMenu);
		combiView.AddComponent<UIPanel>();
		combiView.AddComponent<UIScrollView>();
		GameObject combiGrid = Make("CombiGrid", combiView);
		combiGrid.AddComponent<UIGrid>();
		// Every path lies below James and on the right side, e.g. "LU/LU_R/Layer_1" is James's
		// first LU point on the right.
		string[][] combis = { new[] { "LU/LU_R/Layer_1", "LU/LU_R/Layer_2" }, new[] { "LI/LI_R/Layer_2", "LI/LI_R/Layer_3" } };
		for (int i = 0; i < combis.Length; i++)
		{
			GameObject entry = Make("0" + (i + 1), combiGrid, 0, -41 * i);
			entry.AddComponent<UISprite>().spriteName = "MenuSub_Off";
			foreach (string l in Languages)
				Label(entry, l, combis[i][0].Substring(0, 2), l == "Kor");
			CombiSubBtn cb = entry.AddComponent<CombiSubBtn>();
			cb.No = i;
			cb.CombiObjs = combis[i].Select(p => james.transform.Find(p).gameObject).ToArray();
			cb.KorUl = uls[0];
			cb.EngUl = uls[1];
			cb.ChnUl = uls[2];
			// The combination glows, Glow1 and Glow2, start far off at (9999, -9999, -9999), where
			// Build places them.
			cb.TwinkleRoot = combiGlows.transform;
		}
		GameObject cbSubTitle = Make("CBSubTitle", combiMenu);
		Label(cbSubTitle, "Label", string.Empty);
		Label(cbSubTitle, "Label2", string.Empty);
		cbSubTitle.AddComponent<CombiSubTitleSet>().TapRoot = combiTab.transform;

		// The language buttons.
		GameObject lang = Make("Lang", ui, 560, 340);
		GameObject[] langBtns = Languages.Select(l => Make(l, lang)).ToArray();
		// For each button the other two are (i + 1) % 3 and (i + 2) % 3: for Eng (1) they are Chn
		// (2) and Kor (0), and the model tags follow the same pairing.
		for (int i = 0; i < 3; i++)
		{
			// Only Kor's On marker starts active, matching the Korean tags and the Korean text
			// tree shown at start.
			Make("On", langBtns[i], active: i == 0);
			LanguageSet ls = langBtns[i].AddComponent<LanguageSet>();
			ls.ThisBtn = langBtns[i];
			ls.OtherBtn1 = langBtns[(i + 1) % 3];
			ls.OtherBtn2 = langBtns[(i + 2) % 3];
			ls.ThisJmsTag = james.transform.Find(Languages[i] + "Tag").gameObject;
			ls.OtherJmsTag1 = james.transform.Find(Languages[(i + 1) % 3] + "Tag").gameObject;
			ls.OtherJmsTag2 = james.transform.Find(Languages[(i + 2) % 3] + "Tag").gameObject;
			ls.ThisJessiTag = jessi.transform.Find(Languages[i] + "Tag").gameObject;
			ls.OtherJessiTag1 = jessi.transform.Find(Languages[(i + 1) % 3] + "Tag").gameObject;
			ls.OtherJessiTag2 = jessi.transform.Find(Languages[(i + 2) % 3] + "Tag").gameObject;
			ls.KorUl = uls[0];
			ls.EngUl = uls[1];
			ls.ChnUl = uls[2];
			ls.TapRoot = tabMenu.transform;
			ls.SubBtnRoot = subMenus.transform;
			ls.SubBtnRoots = subRoots.ToArray();
			ls.OnColor = Color.black;
			ls.OffColor = Color.clear;
			ls.CombiGridRoot = combiGrid.transform;
			ls.CombiLangName = Languages[i];
		}

		GameObject sex = Make("Sex", ui, 560, 280);
		SexChanger changer = sex.AddComponent<SexChanger>();
		changer.JamesModel = james;
		changer.JessiModel = jessi;
		// The James button is shown and the Jessi one hidden, since James is built active and
		// Jessi inactive.
		changer.JamesBtn = Make("JamesBtn", sex);
		changer.JessiBtn = Make("JessiBtn", sex, active: false);
		changer.TwkleRoot = twkleRoot.transform;

		GameObject restart = Make("ReStart", ui, 560, 220);
		restart.AddComponent<UISprite>();
		ReStartWP restartWP = restart.AddComponent<ReStartWP>();
		restartWP.JamesKRLine = james.transform.Find("JamesKRLine");
		restartWP.JessiKRLine = jessi.transform.Find("JessiKRLine");

		GameObject ruler = Make("Ruler", ui, 560, 160);
		GameObject rulerHide = Make("Hide", ruler);
		GameObject rulerShow = Make("Show", ruler, active: false);
		// Each ruler button points at the other; Show starts hidden.
		rulerHide.AddComponent<RulerManager>().OtherBtn = rulerShow;
		rulerShow.AddComponent<RulerManager>().OtherBtn = rulerHide;

		// The pen and its colour buttons, which take touches only while the pen is on.
		GameObject pen = Make("Pen", ui, 560, 0);
		PenToolActive penTool = pen.AddComponent<PenToolActive>();
		// The pen starts off: On is hidden, Off is shown, and ColorButton leaves each colour's
		// collider disabled.
		penTool.PenOnBtn = Make("On", pen, active: false);
		penTool.PenOffBtn = Make("Off", pen);
		penTool.RedColor = ColorButton("Red", pen, 1);
		penTool.BlueColor = ColorButton("Blue", pen, 2);
		penTool.BlackColor = ColorButton("Black", pen, 3);
		penTool.SetRed = Color.red;
		penTool.SetBlue = Color.blue;
		penTool.SetBlack = Color.black;
		DrawLine drawLine = pen.AddComponent<DrawLine>();
		drawLine.lineMaterial = new Material("Line");
		drawLine.PenBtn = pen;
		// DrawLine gets the sprites of the same three colour buttons that PenToolActive holds.
		drawLine.Red = penTool.RedColor.GetComponent<UISprite>();
		drawLine.Blue = penTool.BlueColor.GetComponent<UISprite>();
		drawLine.Black = penTool.BlackColor.GetComponent<UISprite>();

		GameObject skin = Make("Skin", ui, 560, -220);
		AlphaControl alpha = skin.AddComponent<AlphaControl>();
		// BodyParts and TextureName are in the same order, James then Jessi; the names match the
		// skin materials Model makes, the model's name plus "Skin".
		alpha.BodyParts = new[] { james.transform.Find("Body").gameObject, jessi.transform.Find("Body").gameObject };
		alpha.Td = td;
		alpha.Diff = diff;
		alpha.TextureName = new[] { "JamesSkin", "JessiSkin" };
		alpha.SkinOnBtn = Make("On", skin, active: false);
		alpha.SkinOffBtn = Make("Off", skin);

		Make("Arrow", Make("SideBar", ui, -620, 0)).AddComponent<ArrowBtn>();
		GameObject dir = Make("Dir", ui, 560, -280);
		Make("L", dir).AddComponent<DirSet>().Dir = "L";
		Make("R", dir).AddComponent<DirSet>().Dir = "R";
		Make("Home", ui, 600, 340).AddComponent<HomePageLink>();
		GameObject quit = Make("Quit", ui);
		// The quit popup is made before FullLink so that FullLink can hold the same popup object.
		quit.AddComponent<QuitPopup>().QuitPopupObj = Make("Popup", quit, active: false);
		GameObject full = Make("FullLink", ui);
		FullLink link = full.AddComponent<FullLink>();
		link.LinkPopup = Make("Popup", full, active: false);
		link.QuitPopup = quit.GetComponent<QuitPopup>().QuitPopupObj;
		Make("History", ui).AddComponent<TapHistory>();
		GameObject editor = Make("Editor", ui);
		WaypointEditor waypointEditor = editor.AddComponent<WaypointEditor>();
		// CreateText sits beside WaypointEditor; each point's KyungHyulPointB.Start reads its
		// stored view through CreateText.oneThis.
		waypointEditor.CT = editor.AddComponent<CreateText>();
		// tabMenu's first child named LU is the LU tab, made before the Scroll View that also sits
		// under tabMenu.
		waypointEditor.KRbtn = tabMenu.transform.Find("LU").gameObject;
		Make("Warning", ui).AddComponent<WarningMessage>();

		// The debug labels.
		GameObject debug = Make("Debug", ui, -560, -340);
		UILabel zoom = Label(debug, "Zoom", string.Empty);
		// The two camerainfo labels differ only in the flag set: zoom on one, WidthSize on the
		// other.
		camerainfo zoomInfo = zoom.gameObject.AddComponent<camerainfo>();
		zoomInfo._label = zoom;
		zoomInfo.zoom = true;
		UILabel width = Label(debug, "Width", string.Empty);
		camerainfo widthInfo = width.gameObject.AddComponent<camerainfo>();
		widthInfo._label = width;
		widthInfo.WidthSize = true;
		Label(debug, "Screen", string.Empty).gameObject.AddComponent<infosize>().no2 = true;
		GameObject box = Make("Box", debug);
		box.AddComponent<UISprite>();
		// The box's infosize takes ContentBox and the UI camera; the Screen label's infosize takes
		// only no2.
		infosize boxInfo = box.AddComponent<infosize>();
		boxInfo.ContentBox = true;
		boxInfo.Ucam = ucam;

		VersionControl version = Make("Version", ui).AddComponent<VersionControl>();
		// The tab buttons are looked up by meridian code under tabMenu.
		version.LUBtn = tabMenu.transform.Find("LU").gameObject;
		version.LIBtn = tabMenu.transform.Find("LI").gameObject;
		version.CVBtn = tabMenu.transform.Find("CV").gameObject;
		version.combi = combiTab;
		version.JmsLineRoot = james.transform.Find("JamesKRLine").gameObject;
		version.JssLineRoot = jessi.transform.Find("JessiKRLine").gameObject;
		version.JmsPointRoot = james;
		version.JssPointRoot = jessi;
		version.UIroot = ui;
		version.TouchControl = touch.gameObject;
		// DR holds the one DragRecognizer added to the TouchControl object.
		version.DR = new[] { drag };

		// A camera that renders into the screen area between two corners of the UI.
		GameObject viewport = Make("Viewport", ui);
		viewport.AddComponent<Camera>();
		UIViewport uiViewport = viewport.AddComponent<UIViewport>();
		// sourceCamera is the orthographic UI camera, and the corners below are UI positions in
		// pixels: on a 1280 by 720 screen, (-640, 300) lies on the left edge, 60 below the top.
		uiViewport.sourceCamera = uiCam;
		uiViewport.topLeft = Make("ViewTopLeft", ui, -640, 300).transform;
		uiViewport.bottomRight = Make("ViewBottomRight", ui, -320, 60).transform;
	}

	GameObject SearchField(string name, GameObject parent, GameObject results)
	{
		GameObject field = Make(name, parent);
		// InputField is added first, so it is already there when SearchText looks it up with
		// GetComponent.
		field.AddComponent<InputField>();
		field.AddComponent<SearchText>().Results = results.transform;
		return field;
	}

	void TabChildren(GameObject tab, string kor, string eng, string chn)
	{
		// The children are made in this order: On and LiteIcon hidden, the Korean label shown, the
		// English and Chinese labels hidden, and a ColorLine sprite.
		Make("On", tab, active: false);
		Label(tab, "KorLabel", kor);
		Label(tab, "EngLabel", eng, false);
		Label(tab, "ChnLabel", chn, false);
		Make("ColorLine", tab).AddComponent<UISprite>();
		Make("LiteIcon", tab, active: false);
	}

	GameObject TextTree(string name, GameObject parent, bool shown)
	{
		// The rows follow Languages, and the row is picked by the name's first three letters, e.g.
		// "EngUl" gives "Eng", index 1, the English headings.
		string[][] headings = { new[] { "위치", "특성", "주치" }, new[] { "Location", "Character", "Indications" }, new[] { "定位", "特性", "主治" } };
		// These section names and the child names "1" and "2" form the path that khClick.TextSet
		// follows: Text/01Location/2 holds the location body.
		string[] sections = { "01Location", "02Character", "03Indications" };
		GameObject ul = Make(name, parent);
		ul.AddComponent<UIPanel>();
		ul.AddComponent<UIScrollView>();
		// Only the tree made with shown set to true, the Korean one, has its Text active.
		GameObject text = Make("Text", ul, active: shown);
		var parts = new GameObject[3];
		var bodies = new UILabel[3];
		for (int i = 0; i < 3; i++)
		{
			parts[i] = Make(sections[i], text);
			Label(parts[i], "1", headings[System.Array.IndexOf(Languages, name.Substring(0, 3))][i]);
			bodies[i] = Label(parts[i], "2", string.Empty);
		}
		// AlignText gets parts 1 and 2 and the bodies of parts 0 and 1.
		AlignText align = text.AddComponent<AlignText>();
		align.text1 = parts[1];
		align.text2 = parts[2];
		align.label1 = bodies[0];
		align.label2 = bodies[1];
		return ul;
	}

	GameObject ColorButton(string name, GameObject pen, int row)
	{
		// The buttons stand 50 apart below the pen: Red at -50, Blue at -100, Black at -150.
		GameObject button = Make(name, pen, 0, -50 * row);
		button.AddComponent<UISprite>();
		BoxCollider collider = button.AddComponent<BoxCollider>();
		collider.size = new Vector3(40, 40, 1);
		collider.enabled = false;
		return button;
	}
}
