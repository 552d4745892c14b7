// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour): only the members that the scripts in src/ call, plus what the loop
// in Engine.cs needs. It is not Unity; it lets the project's scripts run outside the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>An object of a scene that is no longer loaded counts as destroyed.</summary>
		internal virtual bool alive { get { return true; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.alive; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly int scene = Engine.scene;
		bool active = true;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			var t = new Transform();
			t.gameObject = this;
			components.Add(t);
			Engine.roots.Add(t);
		}

		internal override bool alive { get { return scene == Engine.scene; } }

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Sync(transform);
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T found) return found;
			return null;
		}

		public T[] GetComponents<T>() where T : class
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			// As Unity's serializer does, a public array or string field is never left null.
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (f.GetValue(c) != null) continue;
				if (f.FieldType == typeof(string)) f.SetValue(c, string.Empty);
				else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			}
			components.Add(c);
			(c as MonoBehaviour)?.Sync();
			return c;
		}

		/// <summary>Calls the named method, private ones too, on every component that has it.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray()) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			Transform found;
			if (name.Contains("/"))
			{
				string[] parts = name.Trim('/').Split(new[] { '/' }, 2);
				found = Engine.roots.Where(r => r.name == parts[0]).Select(r => parts.Length == 1 ? r : r.Find(parts[1])).FirstOrDefault(t => t != null && t.gameObject.activeInHierarchy);
			}
			else found = Engine.All().FirstOrDefault(t => t.name == name && t.gameObject.activeInHierarchy);
			return found == null ? null : found.gameObject;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.All().Select(t => t.gameObject).Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool alive { get { return gameObject.alive; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; (this as MonoBehaviour)?.Sync(); }
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int stepFrame;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, live, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		/// <summary>Awake once its object is first active in the loaded scene, then OnEnable or OnDisable as that changes.</summary>
		internal void Sync()
		{
			bool inScene = Engine.loaded && alive && gameObject.activeInHierarchy;
			if (inScene && !awoken)
			{
				awoken = true;
				Engine.Call(this, "Awake");
				inScene = alive && gameObject.activeInHierarchy;
			}
			bool on = inScene && enabled;
			if (on == live) return;
			live = on;
			if (on) Engine.Call(this, "OnEnable");
			else
			{
				if (!gameObject.activeInHierarchy) Engine.coroutines.RemoveAll(c => c.owner == this);
				Engine.Call(this, "OnDisable");
			}
		}
	}
}
