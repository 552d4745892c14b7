// Unity's part for the scene: lays out the objects that the scripts look up, with their
// components and fields set as the scene would, then loads it. Engine scenes are not written;
// this is the smallest layout that every job needs.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class ExampleScene
{
	/// <summary>A meridian of the scene: its code, names, colour and where its points lie on James.</summary>
	class Meridian
	{
		public string Code, Kor, Eng, Chn, SubKor, SubChn;
		public Color Color;
		public Vector3[] Points;
		public bool Sided { get { return Code != "CV"; } }
	}

	static readonly Meridian[] Meridians =
	{
		new Meridian { Code = "LU", Kor = "폐경", Eng = "Lung", Chn = "肺經", SubKor = "수태음폐경", SubChn = "手太陰肺經", Color = new Color(1, 1, 1),
			Points = new[] { new Vector3(14, 150, 6), new Vector3(16, 156, 4), new Vector3(24, 130, 2) } },
		new Meridian { Code = "LI", Kor = "대장경", Eng = "Large Intestine", Chn = "大腸經", SubKor = "수양명대장경", SubChn = "手陽明大腸經", Color = new Color(1, 0.6f, 0.2f),
			Points = new[] { new Vector3(38, 80, 4), new Vector3(37, 83, 4), new Vector3(36, 86, 4) } },
		new Meridian { Code = "CV", Kor = "임맥", Eng = "Conception Vessel", Chn = "任脈", SubKor = "임맥", SubChn = "任脈", Color = new Color(0.4f, 0.6f, 1),
			Points = new[] { new Vector3(0, 88, 2), new Vector3(0, 95, 9), new Vector3(0, 100, 10) } },
	};

	readonly List<GameObject> roots = new List<GameObject>();

	GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		if (parent == null) roots.Add(go);
		else
		{
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		go.transform.localPosition = new Vector3(x, y, z);
		go.SetActive(active);
		return go;
	}

	UILabel Label(GameObject parent, string name, string text, bool active = true, string tag = "Untagged")
	{
		UILabel label = Make(name, parent, active: active, tag: tag).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static Renderer Paint(GameObject go, params Material[] materials)
	{
		Renderer renderer = go.AddComponent<Renderer>();
		renderer.sharedMaterials = materials;
		return renderer;
	}

	void Build()
	{
		var diff = new Shader("Diff");
		var td = new Shader("Td");

		// The camera rig that TouchControl turns, and its helpers.
		GameObject target = Make("CameraTarget");
		GameObject orbit = Make("OrbitObj");
		GameObject cameraOrbit = Make("CameraOrbit");
		Make("Main Camera", cameraOrbit, tag: "MainCamera").AddComponent<Camera>();
		GameObject twinkleR = Make("TwinkleR");
		Paint(twinkleR, new Material("Twinkle"));
		GameObject twinkleL = Make("TwinkleL");
		Paint(twinkleL, new Material("Twinkle"));
		Make("TransformTool");

		// The two models, with their points, rulers and meridian lines.
		GameObject james = Model("James", 1, diff, true);
		GameObject jessi = Model("Jessi", 0.93f, diff, false);

		GameObject control = Make("TouchControl");
		control.AddComponent<Rigidbody>();
		DragRecognizer drag = control.AddComponent<DragRecognizer>();
		TouchControl touch = control.AddComponent<TouchControl>();
		touch.model = james.transform;
		touch.CameraTarget = target.transform;
		touch.OrbitObj = orbit.transform;
		touch.CameraOrbit = cameraOrbit.transform;
		touch.TwinkleR = twinkleR;
		touch.TwinkleL = twinkleL;

		// The meridian flows: a path for each meridian, a part, and one mover along the line.
		foreach (var model in new[] { james, jessi })
		{
			GameObject waypoints = Make(model == james ? "Waypoints1" : "Waypoints2");
			waypoints.AddComponent<WayPointEnable>();
			foreach (var m in Meridians)
			{
				GameObject path = Make(m.Code, waypoints);
				path.AddComponent<WaypointManage>();
				GameObject mover = Make("Flow", Make("Part1", path));
				mover.AddComponent<TrailRenderer>().enabled = false;
				WaypointMove move = mover.AddComponent<WaypointMove>();
				move.PathObj = model.transform.Find(model.name + "KRLine/" + m.Code).gameObject;
				move.speed = 0.1f;
			}
		}

		GameObject twkleRoot = Make("TwkleRoot");
		Make("JamesGlow", twkleRoot, tag: "James");
		Make("JessiGlow", twkleRoot, active: false, tag: "Jessi");
		GameObject combiGlows = Make("CombiGlows");
		for (int i = 0; i < 2; i++)
		{
			GameObject glow = Make("Glow" + (i + 1), combiGlows, 9999, -9999, -9999);
			Paint(glow, new Material("Twinkle"));
			glow.AddComponent<Twinkle>();
		}

		BuildUI(james, jessi, touch, drag, twkleRoot, combiGlows, diff, td);
	}

	GameObject Model(string name, float scale, Shader diff, bool active)
	{
		GameObject model = Make(name, active: active);
		GameObject body = Make("Body", model, 0, 100, 0, tag: "Body");
		Paint(body, new Material(name + "Skin") { shader = diff }, new Material(name + "Eye") { shader = diff });
		body.AddComponent<BoxCollider>().size = new Vector3(40, 180, 20);
		foreach (string lang in new[] { "Kor", "Eng", "Chn" })
			Make(lang + "Tag", model, 0, 190, 0, lang == "Kor");
		GameObject rulers = Make("Rulers", model);
		GameObject lines = Make(name + "KRLine", model);

		foreach (var m in Meridians)
		{
			GameObject root = Make(m.Code, model);
			foreach (string side in m.Sided ? new[] { "_R", "_L" } : new[] { "" })
			{
				GameObject sideRoot = Make(m.Code + side, root);
				for (int i = 0; i < m.Points.Length; i++)
				{
					Vector3 p = m.Points[i] * scale;
					if (side == "_L") p.x = -p.x;
					GameObject point = Make("Layer_" + (i + 1), sideRoot, p.x, p.y, p.z);
					Paint(point, new Material(m.Code) { color = m.Color });
					point.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
					KyungHyulPointB kh = point.AddComponent<KyungHyulPointB>();
					kh.No = i;
					kh.KRName = m.Code;
					// The first point of each meridian has a ruler beside it.
					if (i == 0)
						kh.ActiveRulers = new[] { Make("Ruler_" + m.Code + side, rulers, p.x, p.y - 5, p.z, false, "Ruler") };
				}
			}
			// The meridian's line runs through its points and on past the last one.
			GameObject line = Make(m.Code, lines);
			for (int i = 0; i < 7; i++)
				Make("p" + i, line, m.Points[0].x * scale, (m.Points[0].y - 6 * i) * scale, m.Points[0].z * scale);
		}
		return model;
	}
}
