using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets the example's layout on a fresh copy of the resources, drives it through the
/// commands that a user types, and puts back the statics that the scripts share.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected const string Point = "James/LU/LU_R/Layer_2";
	protected readonly string DataPath = Path.Combine(Path.GetTempPath(), "acupoints-" + Guid.NewGuid());
	protected ExampleScene Scene;

	protected SceneTest()
	{
		string resources = Path.Combine(AppContext.BaseDirectory, "Data", "Resources");
		foreach (string file in Directory.GetFiles(resources, "*.txt", SearchOption.AllDirectories))
		{
			string copy = Path.Combine(DataPath, "Resources", Path.GetRelativePath(resources, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.Copy(file, copy);
		}
		Load();
	}

	protected void Load(int width = 1280, int height = 720)
	{
		Scene = new ExampleScene(width, height, DataPath);
	}

	/// <summary>Runs the commands; no script may have thrown.</summary>
	protected void Run(params string[] lines)
	{
		foreach (string line in lines) Scene.Run(line);
		Assert.Empty(Engine.Errors);
	}

	protected GameObject Obj(string path) { return Scene.Find(path); }
	protected T Get<T>(string path) where T : class { return Obj(path).GetComponent<T>(); }
	protected string Text(string path) { return Get<UILabel>(path).text; }
	protected Vector3 At(string path) { return Obj(path).transform.position; }
	protected Camera MainCamera { get { return Camera.main; } }

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.05f)
	{
		Assert.True((expected - actual).magnitude < tolerance, "expected " + expected + " but was " + actual);
	}

	public void Dispose()
	{
		TouchControl.Jessi = false;
		TouchControl.LimitControl = false;
		TouchControl._LockSpeed = 1;
		TouchControl.nextTapTime = TouchControl.nextDragTime = TouchControl.nextTwoFingerDrag = TouchControl.PinchTime = 0;
		TouchControl.SelectKRName = null;
		TouchControl.KHDirection = "R";
		TouchControl.KHOtherDir = "L";
		khClick.CurKRName = null;
		khClick.tempKRName = null;
		CombiSubBtn.CBOn = false;
		RulerManager.RulerSet = true;
		ReStartWP.AllKRLineOff = false;
		Directory.Delete(DataPath, true);
	}
}
