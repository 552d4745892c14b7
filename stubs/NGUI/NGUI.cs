// Stand-in for the NGUI plug-in: the widgets, panels and helpers that the scripts in src/ use,
// holding their state (text, colour, size, scroll amount) with nothing drawn.
// src/UIViewport.cs and src/AnimationOrTween/ are NGUI's own files and stay in src/.
using System;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	/// <summary>The nearest UIRect above this one.</summary>
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect rect = t.GetComponent<UIRect>();
				if (rect != null) return rect;
			}
			return null;
		}
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
	public int width { get; set; } = 100;
	public virtual int height { get; set; } = 100;
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow }

	public string text = string.Empty;
	public Effect effectStyle;
	public int fontSize = 20;

	/// <summary>A line of fontSize for each line of its text.</summary>
	public override int height { get { return text.Split('\n').Length * fontSize; } set { } }
}

public class UISprite : UIWidget
{
	public string spriteName = string.Empty;
}

public class UIPanel : UIRect
{
	public float width = 400;
	public float height = 600;
	public GameObject cachedGameObject { get { return gameObject; } }
}

public class UIScrollView : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public float scrollWheelFactor = 0.25f;
	public float momentumAmount = 35;
	/// <summary>How far the content is scrolled, 0 at the top left and 1 at the far end.</summary>
	public Vector2 dragAmount;

	public void SetDragAmount(float x, float y, bool updateScrollbars) { dragAmount = new Vector2(x, y); }
	public void ResetPosition() { SetDragAmount(0, 0, false); }
}

public class UIGrid : MonoBehaviour
{
	public bool keepWithinPanel;
}

/// <summary>Moves a panel to a target position over the next frames, faster with more strength.</summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>() ?? go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, 1 - (float)Math.Exp(-strength * Time.deltaTime));
		if ((target - transform.localPosition).magnitude < 0.01f)
		{
			transform.localPosition = target;
			enabled = false;
		}
	}
}

public class UICamera : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
	public int manualWidth = 1280;
}

public class UIAnchor : MonoBehaviour { }

public static class NGUITools
{
	public static Vector2 screenSize { get { return new Vector2(Screen.width, Screen.height); } }
}
