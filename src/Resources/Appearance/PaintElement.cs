using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>How a shape is filled and stroked.</summary>
	public class PaintElement : ChartAppearance
	{
		private ChartAppearance _Parent;
		private string _ParentProperty;
		private PaintElementType _ElementType = PaintElementType.SolidFill;
		private Color _Fill;
		private Color _Stroke;
		private int _StrokeWidth = 1;

		/// <summary>Creates a paint element of a parent appearance's property.</summary>
		public PaintElement( ChartAppearance parent, string parentProperty ) : base( null == parent ? null : parent.component )
		{
			this._Parent = parent;
			this._ParentProperty = parentProperty;
		}

		/// <summary>How the shape is filled.</summary>
		public PaintElementType ElementType
		{
			get { return this._ElementType; }
			set { this._ElementType = value; UpdateAll( false, true ); }
		}

		/// <summary>The fill color.</summary>
		public Color Fill
		{
			get { return this._Fill; }
			set { this._Fill = value; UpdateAll( false, true ); }
		}

		/// <summary>The outline color.</summary>
		public Color Stroke
		{
			get { return this._Stroke; }
			set { this._Stroke = value; UpdateAll( false, true ); }
		}

		/// <summary>The outline width in pixels.</summary>
		public int StrokeWidth
		{
			get { return this._StrokeWidth; }
			set { this._StrokeWidth = value; UpdateAll( false, true ); }
		}

		/// <summary>Returns the appearance that holds this paint element.</summary>
		public ChartAppearance GetParentAppearance( )
		{
			return this._Parent;
		}

		/// <summary>Sets the appearance that holds this paint element, and takes its chart.</summary>
		public void SetParentAppearance( ChartAppearance parent )
		{
			this._Parent = parent;
			this.component = parent.component;
		}

		/// <summary>Sets the name of the parent's property that holds this paint element.</summary>
		public void SetParentProperty( string parentProperty )
		{
			this._ParentProperty = parentProperty;
		}

		/// <summary>Copies the paint settings, without the parent.</summary>
		public PaintElement Clone( )
		{
			PaintElement clone = (PaintElement)this.Copy( );
			clone._Parent = null;
			clone._ParentProperty = null;
			return clone;
		}
	}
}
