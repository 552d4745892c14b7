// Stand-in for Unity's cameras, rendering and physics components: Camera, Renderer, Material,
// Shader, TrailRenderer, BoxCollider, Rigidbody, Ray, RaycastHit and Physics.Raycast. Nothing is
// drawn; cameras map between screen and world, and rays hit box colliders.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public bool orthographic;
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>The enabled cameras of active objects, in the order of the hierarchy.</summary>
		public static Camera[] allCameras
		{
			get { return Engine.All().Select(t => t.GetComponent<Camera>()).Where(c => c != null && c.enabled && c.gameObject.activeInHierarchy).ToArray(); }
		}

		public static Camera main { get { return allCameras.FirstOrDefault(c => c.tag == "MainCamera"); } }

		float aspect { get { return rect.width * Screen.width / (rect.height * Screen.height); } }
		float halfHeight(float depth) { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2) * depth; }

		public Ray ScreenPointToRay(Vector3 screen)
		{
			float nx = (screen.x / Screen.width - rect.x) / rect.width * 2 - 1;
			float ny = (screen.y / Screen.height - rect.y) / rect.height * 2 - 1;
			Vector3 local = new Vector3(nx * halfHeight(1) * aspect, ny * halfHeight(1), 1);
			// Both rays start at the camera's own position or in its plane, where Unity starts
			// them on the near clip plane; the direction is the same.
			if (orthographic) return new Ray(transform.position + transform.rotation * new Vector3(local.x, local.y, 0), transform.forward);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (world - transform.position);
			float h = halfHeight(local.z);
			float nx = local.x / (h * aspect), ny = local.y / h;
			return new Vector3(((nx + 1) / 2 * rect.width + rect.x) * Screen.width, ((ny + 1) / 2 * rect.height + rect.y) * Screen.height, local.z);
		}
	}

	public class Shader : Object
	{
		public Shader(string name) { this.name = name; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> properties = new Dictionary<string, object>();

		public Shader shader;
		public Color color = Color.white;

		public Material(string name) { this.name = name; }

		public void SetFloat(string property, float value) { properties[property] = value; }
		public void SetColor(string property, Color value) { properties[property] = value; }
		public float GetFloat(string property) { return properties.TryGetValue(property, out var v) ? (float)v : 0; }

		/// <summary>Name, shader and colour, then each value that SetFloat or SetColor set, as name=value.</summary>
		public override string ToString()
		{
			return name + " [" + (shader == null ? "no shader" : shader.name) + "] " + color
				+ string.Concat(properties.Select(p => " " + p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public class Renderer : Behaviour
	{
		Material[] shared = new Material[0];
		bool instanced;

		/// <summary>The materials that the scene gives this renderer.</summary>
		public Material[] sharedMaterials { get { return shared; } set { shared = value; instanced = false; } }

		/// <summary>This renderer's own copies, named "&lt;name&gt; (Instance)", made on first use.</summary>
		public Material[] materials
		{
			get
			{
				if (!instanced)
				{
					// Only the shader and colour are copied, so values set with SetFloat or
					// SetColor on the shared material are missing from the copy, unlike Unity,
					// whose instance copies them all.
					shared = shared.Select(m => new Material(m.name + " (Instance)") { shader = m.shader, color = m.color }).ToArray();
					instanced = true;
				}
				return (Material[])shared.Clone();
			}
		}

		public Material material { get { return materials[0]; } }
	}

	public class TrailRenderer : Renderer { }

	public class BoxCollider : Behaviour
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Transform transform;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider of an active object along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (var box in Engine.All().Select(t => t.GetComponent<BoxCollider>()))
			{
				if (box == null || !box.enabled || !box.gameObject.activeInHierarchy) continue;
				float d = Entry(box, ray);
				// A ray that starts inside a box hits it at distance 0, where Unity's Raycast does
				// not detect a collider that contains the ray's origin.
				if (d >= 0 && d < hit.distance) hit = new RaycastHit { transform = box.transform, distance = d };
			}
			return hit.transform != null;
		}

		/// <summary>Where the ray enters the box, in world units, or -1 where it misses.</summary>
		static float Entry(BoxCollider box, Ray ray)
		{
			Vector3 o = box.transform.InverseTransformPoint(ray.origin) - box.center;
			Vector3 d = box.transform.InverseTransformPoint(ray.origin + ray.direction) - box.center - o;
			float near = 0, far = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-9f)
				{
					if (Math.Abs(os[i]) > half[i]) return -1;
					continue;
				}
				float t1 = (-half[i] - os[i]) / ds[i], t2 = (half[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return -1;
			}
			return near;
		}
	}
}

namespace UnityEngine.UI
{
	public class InputField : MonoBehaviour
	{
		public string text { get; set; } = string.Empty;
	}
}
