using System.Drawing;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Primitives
{
	/// <summary>An element of a scene graph.</summary>
	public abstract class Primitive
	{
		/// <summary>How the element is painted.</summary>
		public PaintElement PE { get; set; }

		/// <summary>The name of what the element belongs to.</summary>
		public string Path { get; set; }
	}

	/// <summary>A rectangle.</summary>
	public class Box : Primitive
	{
		/// <summary>Creates a box.</summary>
		public Box( Rectangle rect )
		{
			this.Rect = rect;
		}

		/// <summary>The rectangle.</summary>
		public Rectangle Rect { get; set; }
	}

	/// <summary>A line between two points.</summary>
	public class Line : Primitive
	{
		/// <summary>Creates a line.</summary>
		public Line( Point p1, Point p2 )
		{
			this.P1 = p1;
			this.P2 = p2;
		}

		/// <summary>The start.</summary>
		public Point P1 { get; set; }

		/// <summary>The end.</summary>
		public Point P2 { get; set; }
	}

	/// <summary>A string at a point.</summary>
	public class Text : Primitive
	{
		/// <summary>Creates a text.</summary>
		public Text( Point location, string value )
		{
			this.Location = location;
			this.Value = value;
		}

		/// <summary>Where the text stands.</summary>
		public Point Location { get; set; }

		/// <summary>The string.</summary>
		public string Value { get; set; }
	}

	/// <summary>Sets the clip of the primitives that follow it.</summary>
	public class GraphicsContext : Primitive
	{
		/// <summary>The clip; empty when none is set.</summary>
		public Rectangle ClipBounds { get; private set; }

		/// <summary>Intersects the clip in force with a rectangle.</summary>
		public void SetClipBounds( Rectangle bounds )
		{
			this.SetClipBounds( bounds, this.ClipBounds.IsEmpty );
		}

		/// <summary>Replaces the clip with a rectangle.</summary>
		public void SetClipBounds( Rectangle bounds, bool replace )
		{
			this.ClipBounds = replace ? bounds : Rectangle.Intersect( this.ClipBounds, bounds );
		}
	}
}
