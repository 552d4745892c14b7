/*
 * Drives the camera through drag, two-finger, right-drag, pinch and wait commands on a fresh
 * scene. It then checks the camera's angles, position and field of view, and the offset of
 * CameraOrbit from OrbitObj, each measured from the view that Load builds.
 */
using UnityEngine;
using Xunit;

public class CameraTests : SceneTest
{
	[Fact]
	public void OneFingerDragOrbitsTheView()
	{
		// A single horizontal drag of 36000 is expected to turn the camera to 270 degrees and
		// place it at (300, 140, 0).
		Run("drag 36000 0");
		Assert.InRange(MainCamera.transform.eulerAngles.y, 269.9f, 270.1f);
		Near(new Vector3(300, 140, 0), MainCamera.transform.position, 0.1f);
	}

	[Fact]
	public void OnlyTheDominantAxisTurnsAndPitchIsClamped()
	{
		// A diagonal drag moves only oX, to 180, and leaves oY at 0. The huge vertical drags that
		// follow stop oY at 100 and at -100.
		Run("drag 100 100");
		Assert.Equal(180, TouchControl.oX);
		Assert.Equal(0, TouchControl.oY);
		Run("drag 0 -100000");
		Assert.Equal(100, TouchControl.oY);
		Run("drag 0 200000");
		Assert.Equal(-100, TouchControl.oY);
	}

	[Fact]
	public void TwoFingerDragPansAndAnEscapedViewDriftsBack()
	{
		Run("twofinger 800 0");
		Assert.InRange((At("CameraOrbit") - At("OrbitObj")).x, 159.9f, 160.1f);
		// After two seconds, the x offset is expected to fall from about 160 to between 100 and
		// 110.
		Run("wait 2");
		Assert.InRange((At("CameraOrbit") - At("OrbitObj")).x, 100, 110);
		Run("rightdrag 0 100");
		Assert.InRange((At("CameraOrbit") - At("OrbitObj")).y, -20.1f, -19.9f);
	}

	[Fact]
	public void PinchZoomsWithinItsLimitsAndTheResetsBringTheViewBack()
	{
		Run("pinch 1000");
		Assert.InRange(MainCamera.fieldOfView, 15.79f, 15.81f);
		Run("pinch 100000");
		Assert.Equal(5, MainCamera.fieldOfView);
		Run("pinch -100000");
		Assert.Equal(45, MainCamera.fieldOfView);
		Run("click TouchControl CameraReset");
		Assert.Equal(15, MainCamera.fieldOfView);

		Run("wait 0.3", "tap " + Point, "wait 1", "click TouchControl RePosition", "wait 1");
		Near(new Vector3(0, 140, 0), At("CameraTarget"));
		Assert.InRange(MainCamera.transform.eulerAngles.y, 179.9f, 180.1f);
		Near(new Vector3(999, 999, 999), At("TwinkleR"));
	}
}
