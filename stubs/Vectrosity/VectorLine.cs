// Stand-in for the Vectrosity line renderer: a screen-space line over a shared array of points
// with a colour for each segment. Draw records the segments from minDrawIndex to maxDrawIndex
// with their colours, in place of rendering them.
using System.Collections.Generic;
using UnityEngine;

namespace Vectrosity
{
	public enum LineType { Continuous }
	public enum Joins { Weld }

	public struct Segment
	{
		public Vector2 from, to;
		public Color color;
	}

	public class VectorLine
	{
		readonly Vector2[] points;
		readonly Color[] colors;

		public int minDrawIndex;
		public int maxDrawIndex;
		public readonly List<Segment> drawn = new List<Segment>();

		public VectorLine(string name, Vector2[] points, Color[] colors, Material material, float width, LineType lineType, Joins joins)
		{
			this.points = points;
			this.colors = colors;
		}

		public void SetColor(Color color, int index) { colors[index] = color; }

		public void Draw()
		{
			for (int i = minDrawIndex; i < maxDrawIndex; i++)
				drawn.Add(new Segment { from = points[i], to = points[i + 1], color = colors[i] });
		}

		/// <summary>Lines are drawn for the main camera; there is nothing to set again here.</summary>
		public static void SetCamera() { }

		public static void Destroy(ref VectorLine line) { line = null; }
	}
}
