/*
 * Checks how a point is chosen and what choosing it shows. A point can be chosen by tapping the
 * model, from a tab's list, from search results, through undo and redo in the history, and across
 * a switch between the two models. The tests assert the static selection in TouchControl, the
 * camera target and field of view, the two highlights, and the history list. The last test follows
 * the flow along the meridian and its restart.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PointTests : SceneTest
{
	const string LUList = "UI Root/SubMenus/LU/Scroll View/KHUIGrid/";

	/// <summary>
	/// Newest entry in the history's KHList, which holds strings such as LU_R_1 and CV__1.
	/// </summary>
	string LastHistory { get { return Get<TapHistory>("UI Root/History").KHList.Last(); } }

	[Fact]
	public void TappingAPointChoosesItAndShowsIt()
	{
		Run("tap " + Point, "wait 1");
		Assert.Equal("LU", TouchControl.SelectKRName);
		Assert.Equal(1, TouchControl.SelectKHNum);
		Assert.True(Obj("UI Root/SubMenus/LU").activeSelf);
		Near(At(Point), At("CameraTarget"));
		Assert.InRange(MainCamera.fieldOfView, 14.9f, 15.1f);
		// TwinkleR marks the tapped right-side point, and TwinkleL marks Layer_2 of LU_L on the
		// other side.
		Near(At(Point), At("TwinkleR"));
		Near(At("James/LU/LU_L/Layer_2"), At("TwinkleL"));
		Assert.StartsWith("쇄골", Text("UI Root/Content/KorUl/Text/01Location/2"));
		Assert.Equal(Color.black, Get<UILabel>("UI Root/Content/KorUl/Text/01Location/2").color);
		Assert.True(Obj("Waypoints1/LU").activeSelf);
		// A single tap leaves exactly one history entry, LU_R_1.
		Assert.Equal(new[] { "LU_R_1" }, Get<TapHistory>("UI Root/History").KHList);
	}

	[Fact]
	public void ConceptionPointsHaveNoSideAndTheBodyIsNoPoint()
	{
		// A tap on the body itself chooses no meridian.
		Run("tap James/Body");
		Assert.Null(TouchControl.SelectKRName);
		// The model, which Reset leaves as tCollider, is no point to focus on.
		TouchControl.oneThis.FocusOn();
		Run("wait 1");
		Near(new Vector3(0, 140, 0), At("CameraTarget"));
		// A CV point clears KHDirection, so both highlights sit on the same point and its history
		// entry has an empty side.
		Run("tap James/CV/CV/Layer_2");
		Assert.Equal(string.Empty, TouchControl.KHDirection);
		Near(At("James/CV/CV/Layer_2"), At("TwinkleR"));
		Near(At("James/CV/CV/Layer_2"), At("TwinkleL"));
		Assert.Equal("CV__1", LastHistory);

		// A sided point chosen next from a list takes its side back from the other one.
		Run("wait 0.3", "click UI Root/TabMenu/LU CountChildKR", "click " + LUList + "LU2 Click");
		// LU2 from the list puts TwinkleR back on Layer_2 of LU_R and records the right side
		// again.
		Near(At(Point), At("TwinkleR"));
		Assert.Equal("LU_R_1", LastHistory);
	}

	[Fact]
	public void ATabOpensItsListAndAnEntryChoosesItsPoint()
	{
		Run("click UI Root/TabMenu/LI CountChildKR");
		Assert.True(Obj("UI Root/SubMenus/LI").activeSelf);
		Assert.True(Obj("UI Root/TabMenu/LI/On").activeSelf);
		Assert.Equal(Color.white, Get<UILabel>("UI Root/TabMenu/LI/KorLabel").color);
		Assert.Equal(Color.black, Get<UILabel>("UI Root/TabMenu/LU/KorLabel").color);

		// The list entry LI3 chooses Layer_3 of LI_R, which is recorded as LI_R_2.
		Run("click UI Root/SubMenus/LI/Scroll View/KHUIGrid/LI3 Click", "wait 1");
		Assert.Same(Obj("James/LI/LI_R/Layer_3"), TouchControl.oneThis.tCollider);
		Near(At("James/LI/LI_R/Layer_3"), At("CameraTarget"));
		Assert.Equal("LI_R_2", LastHistory);
	}

	[Fact]
	public void SearchShowsTheMatchingResultsAndAResultChoosesItsPoint()
	{
		// Typing lu0 shows the LU02 result and hides LI02; choosing LU02 then selects LU point 1
		// and clears both the search text and the results.
		Run("type lu0");
		Assert.True(Obj("UI Root/Search/Results/LU02").activeSelf);
		Assert.False(Obj("UI Root/Search/Results/LI02").activeSelf);
		Run("click UI Root/Search/Results/LU02 MatchKHpoint");
		Assert.Equal("LU", TouchControl.SelectKRName);
		Assert.Equal(1, TouchControl.SelectKHNum);
		Assert.Equal("LU_R_1", LastHistory);
		Assert.Equal(string.Empty, SearchText.IFText.text);
		Assert.False(Obj("UI Root/Search/Results/LU02").activeSelf);
	}

	[Fact]
	public void TheFreeEditionFindsOnlyLungStomachAndConceptionPoints()
	{
		// Lite is set on the instance before searching, and an LI result then chooses nothing.
		TouchControl.oneThis.Lite = true;
		Run("type li", "click UI Root/Search/Results/LI02 MatchKHpoint");
		Assert.Null(TouchControl.SelectKRName);
	}

	[Fact]
	public void UndoAndRedoWalkTheChosenPointsAndStopAtTheEnds()
	{
		// Two points are chosen, so the history has two entries to walk. Undo past the first entry
		// and redo past the last both leave the choice where it was, with Order at 1 and 0
		// respectively.
		Run("tap " + Point, "wait 0.3", "tap James/LI/LI_L/Layer_1", "wait 0.3");
		Run("click UI Root/History UndoKHpoint");
		Assert.Same(Obj(Point), TouchControl.oneThis.tCollider);
		Run("click UI Root/History UndoKHpoint");
		Assert.Same(Obj(Point), TouchControl.oneThis.tCollider);
		Assert.Equal(1, Get<TapHistory>("UI Root/History").Order);
		Run("click UI Root/History RedoKHpoint");
		Assert.Same(Obj("James/LI/LI_L/Layer_1"), TouchControl.oneThis.tCollider);
		Run("click UI Root/History RedoKHpoint");
		Assert.Equal(0, Get<TapHistory>("UI Root/History").Order);
		Assert.Same(Obj("James/LI/LI_L/Layer_1"), TouchControl.oneThis.tCollider);
	}

	[Fact]
	public void SwitchingTheModelTakesTheChosenPointAlong()
	{
		// Switching to Jessi carries the chosen point over: TwinkleR moves to Jessi's matching
		// point, and the flow switches from Waypoints1 to Waypoints2.
		Run("tap " + Point, "click UI Root/Sex Jessi");
		Assert.True(Obj("Jessi").activeSelf);
		Assert.False(Obj("James").activeSelf);
		Assert.True(Obj("UI Root/Sex/JessiBtn").activeSelf);
		Assert.True(Obj("TwkleRoot/JessiGlow").activeSelf);
		Assert.False(Obj("TwkleRoot/JamesGlow").activeSelf);
		Near(At("Jessi/LU/LU_R/Layer_2"), At("TwinkleR"));
		Assert.True(Obj("Waypoints2/LU").activeSelf);
		Assert.False(Obj("Waypoints1/LU").activeSelf);

		Run("click UI Root/Sex James");
		Near(At(Point), At("TwinkleR"));
		Assert.True(Obj("Waypoints1/LU").activeSelf);
	}

	[Fact]
	public void TheMeridianFlowsWithItsTrailFromTheThirdLegAndRestartsAlone()
	{
		const string flow = "Waypoints1/LU/Part1/Flow";
		// The trail is off right after the tap and on 0.15 seconds later.
		Run("tap " + Point);
		Assert.False(Get<TrailRenderer>(flow).enabled);
		Run("wait 0.15");
		Assert.True(Get<TrailRenderer>(flow).enabled);

		// Restarting shows only the chosen meridian's line and hides its flow, which is back after
		// 2.1 seconds.
		Run("click UI Root/ReStart ReStartWaypoint");
		Assert.True(Obj("James/JamesKRLine/LU").activeSelf);
		Assert.False(Obj("James/JamesKRLine/LI").activeSelf);
		Assert.False(Obj("Waypoints1/LU").activeSelf);
		Run("wait 2.1");
		Assert.True(Obj("Waypoints1/LU").activeSelf);

		// Another meridian shows every line again.
		Run("click UI Root/TabMenu/LI CountChildKR");
		// AllKRLineOff is static, and Dispose resets it to false after each test.
		Assert.True(Obj("James/JamesKRLine/LI").activeSelf);
	}
}
