// The example's scene: builds the layout, loads it, and hands the scripts the user's typed
// commands, a frame after each. Program reads the commands; the tests call this class directly.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public partial class ExampleScene
{
	/// <summary>
	/// Set to true by the Application.quitting handler that the constructor adds; Program stops
	/// reading commands once it is true.
	/// </summary>
	public bool Quit { get; private set; }

	/// <summary>
	/// Screen size and data path are set before Build because BuildUI scales the UI root by
	/// Screen.height; after Load one frame runs, so the scene has had a frame before the first
	/// command.
	/// </summary>
	public ExampleScene(int width, int height, string dataPath)
	{
		Engine.NewScene();
		Screen.width = width;
		Screen.height = height;
		Application.dataPath = dataPath;
		Application.quitting += () => Quit = true;
		Build();
		Engine.Load();
		Engine.Frame();
	}

	/// <summary>An object by its path from its root, active or not; null where there is none.</summary>
	public GameObject Find(string path)
	{
		// Split with a count of 2 keeps everything after the first slash as one path, e.g. "/UI
		// Root/Top/Normal" gives the root "UI Root" and "Top/Normal", which Transform.Find follows
		// below it.
		string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
		// Roots are searched in the order Make added them, so with two roots of one name the first
		// wins.
		GameObject root = roots.FirstOrDefault(r => r.name == parts[0]);
		if (root == null || parts.Length == 1) return root;
		Transform found = root.transform.Find(parts[1]);
		return found == null ? null : found.gameObject;
	}

	public void Run(string line)
	{
		// Example: "click UI Root/ReStart OnPress" gives rest "UI Root/ReStart OnPress", last
		// "OnPress" and head "UI Root/ReStart"; with only two words, head and last are both the
		// second word.
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string rest = line.Trim().Substring(words[0].Length).Trim();
		string last = words[words.Length - 1];
		string head = words.Length > 2 ? rest.Substring(0, rest.Length - last.Length).Trim() : rest;
		GameObject touch = TouchControl.oneThis.gameObject;
		switch (words[0])
		{
			case "tap":
				if (!Needs(rest, out GameObject selection)) return;
				// The finger count is set before the message so that the handler reads it.
				Input.touchCount = 1;
				touch.SendMessage("OnTap", new TapGesture { Selection = selection });
				break;
			case "drag":
				Input.touchCount = 1;
				touch.SendMessage("OnDrag", Drag(words));
				break;
			case "twofinger":
				Input.touchCount = 2;
				touch.SendMessage("OnTwoFingerDrag", Drag(words));
				break;
			// rightdrag sets no finger count, so the count stays as the last command left it.
			case "rightdrag":
				touch.SendMessage("OnRightClickDrag", Drag(words));
				break;
			case "pinch":
				Input.touchCount = 2;
				touch.SendMessage("OnPinch", new PinchGesture { Delta = Number(words, 1) });
				break;
			case "click":
				if (!Needs(head, out GameObject button)) return;
				// An object that is not active in the hierarchy gets no message, only a printed
				// note.
				if (!button.activeInHierarchy)
				{
					Console.WriteLine(head + " is not shown");
					return;
				}
				// OnClick goes first, then the message named by the last word.
				button.SendMessage("OnClick");
				button.SendMessage(last);
				break;
			case "hover":
				if (!Needs(head, out GameObject hovered)) return;
				// Only the exact word "on" sends true; any other last word sends false.
				hovered.SendMessage("OnHover", last == "on");
				break;
			case "key":
				// This Enum.TryParse is case-sensitive, so "Escape" parses and "escape" does not.
				if (!Enum.TryParse(rest, out KeyCode key))
				{
					Console.WriteLine("no key " + rest);
					return;
				}
				Input.PressKey(key);
				break;
			case "mouse":
				Input.HoldMouse(Number(words, 1), Number(words, 2));
				break;
			case "release":
				Input.ReleaseMouse();
				break;
			case "type":
				// SearchText.IFText is the field enabled most recently; its SearchText compares
				// the new text with what it last showed on its next Update.
				SearchText.IFText.text = rest;
				break;
			case "wait":
				// Each frame takes Time.deltaTime off the seconds: "wait 1" at 0.25 a frame runs 4
				// frames, and a missing or zero number runs none.
				for (float t = Number(words, 1); t > 0; t -= Time.deltaTime) Engine.Frame();
				return;
			case "show":
				// show, and every case below it, returns without running a frame.
				if (Needs(rest, out GameObject shown)) Show(rest, shown);
				return;
			default:
				Console.WriteLine("unknown command: " + line.Trim());
				return;
		}
		// Each command that reaches here ends with exactly one frame, so its effect is in place
		// before the next command.
		Engine.Frame();
	}

	/// <summary>
	/// Prints the path when nothing is there, so a mistyped path is reported and the command is
	/// skipped.
	/// </summary>
	bool Needs(string path, out GameObject found)
	{
		found = Find(path);
		if (found == null) Console.WriteLine("no object at " + path);
		return found != null;
	}

	static float Number(string[] words, int index)
	{
		// Invariant culture reads "1.5" the same under any locale; a missing word or a bad number
		// gives 0.
		return words.Length > index && float.TryParse(words[index], NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0;
	}

	static DragGesture Drag(string[] words)
	{
		// The second and third words are the x and y of the move.
		return new DragGesture { DeltaMove = new Vector2(Number(words, 1), Number(words, 2)) };
	}

	/// <summary>Prints the object and, for each component, its plain public values.</summary>
	static void Show(string path, GameObject go)
	{
		Console.WriteLine(path + (go.activeInHierarchy ? " (active)" : " (inactive)") + " position " + go.transform.position + " rotation " + go.transform.eulerAngles);
		// Skip(1) leaves out the first component, the Transform, whose position and rotation the
		// line above already prints.
		foreach (Component c in go.GetComponents<Component>().Skip(1))
		{
			// Members declared in the engine's assembly are kept only when their type derives from
			// Behaviour or they are named enabled, so a script's own fields show and the engine's
			// general members do not.
			var values = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.DeclaringType.Assembly != typeof(Component).Assembly || m.DeclaringType.IsSubclassOf(typeof(Behaviour)) || m.Name == "enabled")
				.Select(m => Plain(m, c)).Where(v => v != null);
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(" ", values));
		}
	}

	static string Plain(MemberInfo member, Component c)
	{
		object value;
		try
		{
			// Fields and settable properties only: a getter such as Renderer.materials makes copies.
			if (member is FieldInfo f) value = f.GetValue(c);
			else if (member is PropertyInfo p && p.CanWrite && p.GetIndexParameters().Length == 0) value = p.GetValue(c);
			else return null;
		}
		catch (TargetInvocationException) { return null; }
		// Strings are IEnumerable too, so they are kept out of this branch; a list prints only
		// when every item is plain, and an empty one prints as "name=[]".
		if (value is IEnumerable list && !(value is string))
		{
			var items = list.Cast<object>().ToArray();
			return items.All(IsPlain) ? member.Name + "=[" + string.Join(", ", items) + "]" : null;
		}
		// A null value is none of the plain types, so the member is skipped.
		return IsPlain(value) ? member.Name + "=" + Convert.ToString(value, CultureInfo.InvariantCulture) : null;
	}

	static bool IsPlain(object value)
	{
		return value is string || value is bool || value is int || value is float || value is Enum || value is Vector2 || value is Vector3 || value is Color || value is Rect || value is Material;
	}
}
