/*
 * Drives the menus and buttons through clicks, taps, hovers, mouse moves and key presses, and
 * checks the labels, colours, active objects and statics they change. It covers the three
 * languages, the combination view, the rulers, the pen, the see-through skin, help and the side
 * bar, the left-side highlight, and the popups and links. It also covers the rule that a touch on
 * a menu, or just after a drag, chooses nothing. Every command goes through SceneTest.Run, which
 * fails the test if any script logged an error.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Vectrosity;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Prefix of the content panel; the tests append the title, body and combination label paths to
	/// it.
	/// </summary>
	const string Text0 = "UI Root/Content/";
	/// <summary>
	/// Label of the first entry in the LU list, whose text each language replaces.
	/// </summary>
	const string LU1Label = "UI Root/SubMenus/LU/Scroll View/KHUIGrid/LU1/LU1";

	[Fact]
	public void TheLanguagesRelabelTheWholeView()
	{
		// The point is tapped first, so the body labels hold its text before English is chosen.
		// English colours its labels black and the Korean ones clear.
		Run("tap " + Point, "click UI Root/Lang/Eng EngSet");
		Assert.Equal(Color.black, Get<UILabel>(Text0 + "Title/Eng").color);
		Assert.Equal(Color.clear, Get<UILabel>(Text0 + "Title/Kor").color);
		Assert.True(Obj(Text0 + "EngUl/Text").activeSelf);
		Assert.False(Obj(Text0 + "KorUl/Text").activeSelf);
		Assert.StartsWith("In the hollow", Text(Text0 + "EngUl/Text/01Location/2"));
		Assert.Equal(Color.black, Get<UILabel>(Text0 + "EngUl/Text/01Location/2").color);
		Assert.True(Obj("UI Root/Lang/Eng/On").activeSelf);
		Assert.False(Obj("UI Root/Lang/Kor/On").activeSelf);
		Assert.True(Obj("James/EngTag").activeSelf);
		Assert.True(Obj("UI Root/TabMenu/LI/EngLabel").activeSelf);
		Assert.False(Obj("UI Root/TabMenu/LI/KorLabel").activeSelf);
		Assert.Equal("LU1", Text(LU1Label));
		Assert.Equal("Lung", Text("UI Root/SubMenus/LU/SubTitle/Label"));
		Assert.True(Obj("UI Root/CombiMenu/Scroll View/CombiGrid/01/Eng").activeSelf);

		// Chinese and Korean are checked only through the list entry and the subtitle.
		Run("click UI Root/Lang/Chn ChnSet");
		Assert.Equal("中府", Text(LU1Label));
		Assert.Equal("手太陰肺經", Text("UI Root/SubMenus/LU/SubTitle/Label"));
		Run("click UI Root/Lang/Kor KorSet");
		Assert.Equal("중부", Text(LU1Label));
		Assert.Equal("수태음폐경", Text("UI Root/SubMenus/LU/SubTitle/Label"));
	}

	[Fact]
	public void AHeadingWithAnEmptyBodyIsHidden()
	{
		// LU2 has no character text.
		Run("tap " + Point);
		// With the character body empty, its heading is cleared while the location heading stays
		// black, and the character block is expected at a y of -20.
		Assert.Equal(Color.clear, Get<UILabel>(Text0 + "KorUl/Text/02Character/1").color);
		Assert.Equal(Color.black, Get<UILabel>(Text0 + "KorUl/Text/01Location/1").color);
		Assert.Equal(-20, Obj(Text0 + "KorUl/Text/02Character").transform.localPosition.y);
		Run("click UI Root/Lang/Eng EngSet");
		Assert.Equal(Color.clear, Get<UILabel>(Text0 + "EngUl/Text/02Character/1").color);
		// Tapping Layer_1 of LU_R after the wait is expected to make the English character heading
		// black again.
		Run("wait 0.3", "tap James/LU/LU_R/Layer_1");
		Assert.Equal(Color.black, Get<UILabel>(Text0 + "EngUl/Text/02Character/1").color);
	}

	[Fact]
	public void TheCombinationViewGlowsItsPointsAndShowsItsText()
	{
		const string entry = "UI Root/CombiMenu/Scroll View/CombiGrid/01";
		// The combination tab is opened with a point already chosen; the Korean title is hidden
		// and the combination subtitle is shown.
		Run("tap James/LU/LU_R/Layer_1", "wait 0.3", "click UI Root/TabMenu/Combi CombiTapSet");
		Assert.True(Obj("UI Root/CombiMenu").activeSelf);
		Assert.False(Obj("UI Root/KRTitle").activeSelf);
		Assert.Equal("배혈", Text("UI Root/CombiMenu/CBSubTitle/Label"));

		// Activating the first entry is expected to do several things. It sets CBOn and switches
		// the entry's sprite, and moves the first glow onto the tapped point. It fills the title
		// and combination text and clears the ordinary body text. It opens the full-link popup and
		// hides that point's ruler and flow.
		Run("click " + entry + " ActiveCB");
		Assert.True(CombiSubBtn.CBOn);
		Assert.Equal("MenuSub_On", Get<UISprite>(entry).spriteName);
		Near(At("James/LU/LU_R/Layer_1"), At("CombiGlows/Glow1"));
		Assert.Equal("기침", Text(Text0 + "Title/Kor"));
		Assert.Equal("Cough", Text(Text0 + "Title/Eng"));
		Assert.StartsWith("중부와", Text(Text0 + "CBView/CBKor"));
		Assert.Equal(Color.clear, Get<UILabel>(Text0 + "KorUl/Text/01Location/2").color);
		Assert.True(Obj("UI Root/FullLink/Popup").activeSelf);
		Assert.False(Obj("James/Rulers/Ruler_LU_R").activeSelf);
		Assert.False(Obj("Waypoints1/LU").activeSelf);

		Run("click UI Root/Lang/Eng EngSet");
		// In English, only the English combination label is enabled, and it is black.
		Assert.True(Get<UILabel>(Text0 + "CBView/CBEng").enabled);
		Assert.Equal(Color.black, Get<UILabel>(Text0 + "CBView/CBEng").color);
		Assert.False(Get<UILabel>(Text0 + "CBView/CBKor").enabled);
		Assert.Equal("Combination", Text("UI Root/CombiMenu/CBSubTitle/Label2"));

		// Clicking a meridian tab leaves the combination view and clears CBOn.
		Run("click UI Root/TabMenu/LU CountChildKR");
		Assert.False(CombiSubBtn.CBOn);
		Assert.False(Obj("UI Root/CombiMenu").activeSelf);
	}

	[Fact]
	public void RulersFollowTheirSwitch()
	{
		const string ruler = "James/Rulers/Ruler_LU_R";
		// RulerSet is static, and Dispose puts it back to true, so switching it off here does not
		// carry into other tests.
		Run("click UI Root/Ruler/Hide RulerOff");
		Assert.False(RulerManager.RulerSet);
		Assert.True(Obj("UI Root/Ruler/Show").activeSelf);
		Assert.False(Obj("UI Root/Ruler/Hide").activeSelf);
		Run("wait 0.3", "tap James/LU/LU_R/Layer_1");
		// The tap still chooses the point; only its ruler stays hidden until the switch is turned
		// on again.
		Assert.Same(Obj("James/LU/LU_R/Layer_1"), TouchControl.oneThis.tCollider);
		Assert.False(Obj(ruler).activeSelf);
		Run("click UI Root/Ruler/Show RulerOn");
		Assert.True(Obj(ruler).activeSelf);
		Run("click UI Root/Ruler/Hide RulerOff");
		Assert.False(Obj(ruler).activeSelf);
	}

	[Fact]
	public void ThePenDrawsInItsColourAndResets()
	{
		// With the pen on, drawing allowed and red chosen, the red button's collider is enabled
		// and _LockSpeed is 0.
		Run("click UI Root/Pen PenOn", "click UI Root/Pen AllowDraw", "click UI Root/Pen LineColorSetRed");
		Assert.True(Obj("UI Root/Pen/On").activeSelf);
		Assert.True(Get<BoxCollider>("UI Root/Pen/Red").enabled);
		Assert.Equal(0, TouchControl._LockSpeed);
		Run("mouse 100 100", "mouse 200 150", "release");
		// drawn gets one segment for each index pair that Draw covers, so its last entry is the
		// newest stroke and carries that segment's colour.
		Segment stroke = DrawLine.line.drawn.Last();
		Assert.Equal(Color.red, stroke.color);
		Assert.Equal(new Vector2(100, 100), stroke.from);
		Assert.Equal(new Vector2(200, 150), stroke.to);
		// After a release, the next stroke starts where the mouse is, not joined to the last one.
		Run("mouse 400 400");
		Assert.Equal(new Vector2(400, 400), DrawLine.line.drawn.Last().from);
		// So does a release over a button.
		Run("mouse 1200 310", "release", "mouse 500 500");
		Assert.Equal(new Vector2(500, 500), DrawLine.line.drawn.Last().from);

		// Turning the pen off and limiting drawing empties the recorded segments, puts _LockSpeed
		// back to 1 and disables the red button's collider.
		Run("click UI Root/Pen PenOff", "click UI Root/Pen LimitDraw");
		Assert.Empty(DrawLine.line.drawn);
		Assert.Equal(1, TouchControl._LockSpeed);
		Assert.False(Get<BoxCollider>("UI Root/Pen/Red").enabled);

		// Turned off and on again, the pen draws on a new line.
		Obj("UI Root/Pen").SetActive(false);
		// After reactivation, the colour chosen next must reach the segments that are drawn
		// afterwards.
		Obj("UI Root/Pen").SetActive(true);
		Run("click UI Root/Pen LineColorSetBlack", "mouse 600 600", "mouse 650 650");
		Assert.Equal(Color.black, DrawLine.line.drawn.Last().color);
	}

	[Fact]
	public void NoStrokeIsDrawnOverAButton()
	{
		// The red button sits at 1200, 310 on a 1280 x 720 screen.
		Run("click UI Root/Pen PenOn", "click UI Root/Pen LineColorSetBlue", "mouse 1200 310", "mouse 1205 320");
		// Both mouse points lie over the button, so not a single segment is recorded.
		Assert.Empty(DrawLine.line.drawn);
	}

	[Fact]
	public void TheSkinTurnsSeeThroughAndBack()
	{
		// Turning the skin off is expected to give the first material of each body the Td shader,
		// while James's second material keeps Diff.
		Run("click UI Root/Skin SkinOff");
		Material[] materials = Get<Renderer>("James/Body").materials;
		Assert.Equal("Td", materials[0].shader.name);
		Assert.Equal("Diff", materials[1].shader.name);
		Assert.Equal("Td", Get<Renderer>("Jessi/Body").materials[0].shader.name);
		Assert.True(Obj("UI Root/Skin/On").activeSelf);
		Run("click UI Root/Skin SkinOn");
		Assert.Equal("Diff", Get<Renderer>("James/Body").materials[0].shader.name);
	}

	[Fact]
	public void HelpAndTheSideBarArrowToggle()
	{
		Run("click UI Root/Help HelpUIOn");
		Assert.True(Obj("UI Root/Help/Panel").activeSelf);
		Run("hover UI Root/TabMenu/LU on", "click UI Root/Help HelpUIOff");
		Assert.False(Obj("UI Root/Help/Panel").activeSelf);
		Assert.False(TouchControl.LimitControl);
		Run("click UI Root/SideBar/Arrow ToggleSideBar");
		Assert.True(Get<ArrowBtn>("UI Root/SideBar/Arrow").Show);
		Assert.InRange(Obj("UI Root/SideBar/Arrow").transform.eulerAngles.z, 179.9f, 180.1f);
	}

	[Fact]
	public void ChoosingTheLeftSideKeepsAHighlightOnEachSide()
	{
		Run("click UI Root/Dir/L DirectionSet", "click UI Root/TabMenu/LU CountChildKR", "click UI Root/SubMenus/LU/Scroll View/KHUIGrid/LU2 Click");
		Near(At("James/LU/LU_L/Layer_2"), At("TwinkleR"));
		Near(At(Point), At("TwinkleL"));
	}

	[Fact]
	public void ThePopupsOpenAndCloseAndTheLinksOpen()
	{
		// The link clicks are observed as OpenURL lines written to the console, so the output is
		// captured. The previous writer is restored in finally even when an assertion fails.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Run("click UI Root/FullLink Popup");
			Assert.True(Obj("UI Root/FullLink/Popup").activeSelf);
			Run("click UI Root/FullLink GoStore", "click UI Root/Home GoHome");
			// GoStore and GoHome each write one line starting with OpenURL: http, hence a count of
			// two.
			Assert.Equal(2, output.ToString().Split('\n').Count(l => l.StartsWith("OpenURL: http")));
			Assert.Contains("OpenURL: http://www.homepage.example/", output.ToString());
			Run("click UI Root/FullLink QuitPopipOff");
			Assert.False(Obj("UI Root/FullLink/Popup").activeSelf);
		}
		finally { Console.SetOut(console); }

		// Escape is expected to open the quit popup and hide FullLink; QuitAppOn later sets
		// Scene.Quit.
		Run("key Escape");
		Assert.True(Obj("UI Root/Quit/Popup").activeSelf);
		Assert.False(Obj("UI Root/FullLink").activeSelf);
		Run("click UI Root/Quit QuitPopipOff");
		Assert.False(Obj("UI Root/Quit/Popup").activeSelf);
		Run("click UI Root/Quit QuitAppOn");
		Assert.True(Scene.Quit);
	}

	[Fact]
	public void ATouchOnAMenuOrADragHoldsTheViewStill()
	{
		// A tap straight after a menu click chooses no point.
		Run("click UI Root/Home GoHome", "tap " + Point);
		Assert.Null(TouchControl.SelectKRName);
		Run("click UI Root/Home GoHome", "drag 36000 0");
		Assert.Equal(180, TouchControl.oX);
		// Even after the 0.3 second wait, a tap that follows a two-finger drag still chooses
		// nothing.
		Run("wait 0.3", "twofinger 10 0", "tap " + Point);
		Assert.Null(TouchControl.SelectKRName);
		Run("hover UI Root/TabMenu/LU on", "wait 0.3", "tap " + Point);
		Assert.Null(TouchControl.SelectKRName);
		// Only once the menu is no longer hovered does the same tap choose LU.
		Run("hover UI Root/TabMenu/LU off", "wait 0.3", "tap " + Point);
		Assert.Equal("LU", TouchControl.SelectKRName);
	}
}
