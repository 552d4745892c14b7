/*
 * Checks what the scene reads and writes and how it fits the screen. It covers the camera view
 * saved for a point and read back by a fresh Load, the defaults when the file or an entry is
 * missing, and the layout on a 1280 x 720 and a 1080 x 2340 screen. It also covers the pulsing
 * glows and the debug labels. Load rebuilds the scene on the same DataPath, so a file written by
 * one load is read by the next.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest
{
	[Fact]
	public void TheViewShownIsSavedForThePointAndReadBack()
	{
		// XmlSave stores the view reached after the drag and pinch; its angles and field of view
		// are captured before Load replaces the scene.
		Run("tap " + Point, "wait 1", "drag 36000 0", "pinch 1000", "click UI Root/Editor XmlSave");
		Vector3 saved = MainCamera.transform.eulerAngles;
		float fov = MainCamera.fieldOfView;
		Load();
		Near(saved, Get<KyungHyulPointB>(Point).eulerAngles, 0.01f);
		Assert.Equal(fov, Get<KyungHyulPointB>(Point).FOV);
	}

	[Fact]
	public void AMissingFileOrPointGetsADefaultViewFromOutside()
	{
		// The first load found no file: each point read zero, and a default view was written for it.
		Assert.Equal(Vector3.zero, Get<KyungHyulPointB>(Point).eulerAngles);
		Assert.Equal(15, Get<KyungHyulPointB>(Point).FOV);
		Load();
		// The second load reads back the default that the first one wrote, with a y angle between
		// 255.9 and 256.
		Assert.InRange(Get<KyungHyulPointB>(Point).eulerAngles.y, 255.9f, 256.0f);
		// A point that has no entry reads 15 and is not written.
		Assert.Equal(15, CreateText.oneThis.LoadFloatFromXml("GV_1"));
		Assert.DoesNotContain("GV_1", File.ReadAllText(Path.Combine(DataPath, "Resources", "khCameraData.xml")));
	}

	[Fact]
	public void TheLayoutFitsANormalAndATallScreen()
	{
		Assert.True(Obj("UI Root/Top/Normal").activeSelf);
		Assert.False(Obj("UI Root/Top/Tall").activeSelf);
		Assert.False(ScreenCheck.Notch);
		Assert.Equal(161, Get<UISprite>("UI Root/Content").height);
		Assert.Equal(1280, Get<UISprite>("UI Root/Content").width);
		Assert.Equal(1280, Get<UISprite>("UI Root/Top/Normal").width);
		Assert.Equal(UIScrollView.DragEffect.None, Get<UIScrollView>("UI Root/TabMenu/Scroll View").dragEffect);
		Assert.Equal(0, Get<UIScrollView>("UI Root/TabMenu/Scroll View").momentumAmount);
		Assert.False(Obj("UI Root/Warning").activeSelf);
		Rect view = Get<Camera>("UI Root/Viewport").rect;
		// The viewport camera covers a quarter of the width, and its rect starts 420 of 720 pixels
		// up.
		Assert.Equal(0.25f, view.width, 3);
		Assert.Equal(420f / 720, view.y, 3);
		Run("click UI Root/TabMenu/LU CountChildKR");
		Near(new Vector3(-300, -100, 0), Obj("UI Root/SubMenus/LU").transform.localPosition);

		// A 1080 x 2340 screen counts as tall: the tall top bar and search field are used, and
		// Notch is set.
		Load(1080, 2340);
		Assert.True(Obj("UI Root/Top/Tall").activeSelf);
		Assert.False(Obj("UI Root/Search/Normal").activeSelf);
		Assert.True(ScreenCheck.Notch);
		Assert.Same(Get<InputField>("UI Root/Search/Tall"), SearchText.IFText);
		Run("type lu");
		Assert.True(Obj("UI Root/Search/Results/LU01").activeSelf);
	}

	[Fact]
	public void GlowsPulseAndTheDebugLabelsReport()
	{
		Run("wait 0.1");
		// _RimPower is expected to follow PingPong of six times the time, swinging between 0 and
		// 4.
		Assert.Equal(Mathf.PingPong(Time.time * 6, 4), Get<Renderer>("CombiGlows/Glow1").material.GetFloat("_RimPower"), 4);
		Assert.Equal(Mathf.PingPong(Time.time * 6, 4), Get<Renderer>("TwinkleR").material.GetFloat("_RimPower"), 4);
		Assert.Equal("20", Text("UI Root/Debug/Zoom"));
		Run("pinch 1000");
		Assert.Equal(MainCamera.fieldOfView.ToString(), Text("UI Root/Debug/Zoom"));
		Assert.Equal("1280:1280", Text("UI Root/Debug/Width"));
		Assert.Equal("1280 : 720", Text("UI Root/Debug/Screen"));
		Assert.Equal(720, Get<UISprite>("UI Root/Debug/Box").height);
		Assert.Equal(286, Get<UISprite>("UI Root/Debug/Box").width);
	}
}
