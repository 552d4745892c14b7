// Stand-in for the Unity player's loop and its static services (Time, Input, Screen,
// Application, Debug, Resources). Engine is the stand-in's own: the example and the tests call it
// to start a scene and to run frames, as the Unity player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static int scene;
		internal static bool loaded;
		internal static List<Transform> roots = new List<Transform>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		static int frame;

		/// <summary>Exceptions that scripts threw; as in Unity, each is logged and the frame goes on.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		/// <summary>Drops the scene that was there; the objects made next belong to a new one.</summary>
		public static void NewScene()
		{
			scene++;
			loaded = false;
			roots = new List<Transform>();
			coroutines.Clear();
			Errors.Clear();
		}

		/// <summary>Loads the scene built since NewScene: Awake and OnEnable for what is active.</summary>
		public static void Load()
		{
			loaded = true;
			foreach (var root in roots.ToArray()) Sync(root);
		}

		/// <summary>One frame: Start where due, Update, coroutines, LateUpdate.</summary>
		public static void Frame()
		{
			frame++;
			Time.time += Time.deltaTime;
			var running = Behaviours().ToArray();
			foreach (var b in running.Where(b => !b.started))
				if (b.live) { b.started = true; Call(b, "Start"); }
			foreach (var b in running) if (b.live && b.started) Call(b, "Update");
			foreach (var c in coroutines.ToArray())
				if (c.stepFrame < frame && Time.time >= c.resumeAt && coroutines.Contains(c)) Step(c);
			foreach (var b in running) if (b.live && b.started) Call(b, "LateUpdate");
			Input.EndFrame();
		}

		internal static void Step(Coroutine c)
		{
			c.stepFrame = frame;
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Log(e); more = false; }
			if (!more) { coroutines.Remove(c); return; }
			var wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
		}

		internal static IEnumerable<Transform> All()
		{
			var stack = new Stack<Transform>(roots.AsEnumerable().Reverse());
			while (stack.Count > 0)
			{
				var t = stack.Pop();
				yield return t;
				for (int i = t.childCount - 1; i >= 0; i--) stack.Push(t.GetChild(i));
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return All().SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>());
		}

		internal static void Sync(Transform t)
		{
			if (!loaded || !t.gameObject.alive) return;
			foreach (var b in t.gameObject.components.OfType<MonoBehaviour>().ToArray()) b.Sync();
			foreach (var child in t.children.ToArray()) Sync(child);
		}

		/// <summary>Calls a message method by name: with the value where it takes one, else without.</summary>
		internal static void Call(Component c, string method, object value = null)
		{
			for (Type type = c.GetType(); type != null; type = type.BaseType)
			{
				foreach (var m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method) continue;
					var ps = m.GetParameters();
					if (ps.Length > 1 || (ps.Length == 1 && (value == null || !ps[0].ParameterType.IsInstanceOfType(value)))) continue;
					try { m.Invoke(c, ps.Length == 0 ? null : new[] { value }); }
					catch (TargetInvocationException e) { Log(e.InnerException); }
					return;
				}
			}
		}

		static void Log(Exception e)
		{
			Errors.Add(e);
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	public static class Time
	{
		/// <summary>Only grows, across scenes too.</summary>
		public static float time { get; internal set; }
		public static float deltaTime = 1f / 60;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static bool buttonHeld, buttonUp;

		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get; set; }

		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetMouseButton(int button) { return button == 0 && buttonHeld; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && buttonUp; }

		/// <summary>The stand-in's own: what the user does in the coming frame.</summary>
		public static void PressKey(KeyCode key) { keysDown.Add(key); }
		public static void HoldMouse(float x, float y) { mousePosition = new Vector3(x, y, 0); buttonHeld = true; }
		public static void ReleaseMouse() { buttonUp = buttonHeld; buttonHeld = false; }

		internal static void EndFrame()
		{
			keysDown.Clear();
			buttonUp = false;
			touchCount = 0;
		}
	}

	public struct Resolution
	{
		public int width, height;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public static class Application
	{
		public static string dataPath = "Assets";
		public static event Action quitting;

		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
		public static void Quit() { quitting?.Invoke(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>A text file under Application.dataPath/Resources, named without its extension.</summary>
		public static Object Load(string path)
		{
			string folder = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path));
			if (!Directory.Exists(folder)) return null;
			string file = Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault();
			return file == null ? null : new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class ExecuteInEditMode : Attribute { }
	public class HideInInspector : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
}
