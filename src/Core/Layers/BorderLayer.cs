using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>The box of a border around a rectangle.</summary>
	public class BorderLayer
	{
		private Color backgroundColor;
		private BorderAppearance border;

		/// <summary>Creates a border layer of a chart.</summary>
		public BorderLayer( IChartComponent chartComponent, ChartCore core )
		{
		}

		/// <summary>The rectangle the border stands on.</summary>
		public Rectangle OuterBound { get; set; }

		/// <summary>How the box is filled.</summary>
		public PaintElement PE { get; set; }

		/// <summary>The name the box is drawn under.</summary>
		public string Path { get; set; }

		/// <summary>Returns the rectangle the border stands on.</summary>
		public Rectangle GetOuterBounds( )
		{
			return this.OuterBound;
		}

		/// <summary>Sets the fill used when no paint element is set.</summary>
		public void SetBackgroundColor( Color color )
		{
			this.backgroundColor = color;
		}

		/// <summary>Sets the border's color and thickness.</summary>
		public void SetAppearance( BorderAppearance border )
		{
			this.border = border;
		}

		/// <summary>Adds one box over the outer bound, filled and stroked.</summary>
		public void FillSceneGraph( SceneGraph scene )
		{
			PaintElement pe = new PaintElement( null, null );
			pe.ElementType = null == this.PE ? PaintElementType.SolidFill : this.PE.ElementType;
			pe.Fill = null == this.PE ? this.backgroundColor : this.PE.Fill;
			pe.Stroke = this.border.Color;
			pe.StrokeWidth = this.border.Thickness;
			scene.Add( new Box( this.OuterBound ) { Path = this.Path, PE = pe } );
		}

		/// <summary>Returns the outer bound less the border's thickness on each side.</summary>
		public Rectangle GetInnerBounds( )
		{
			Rectangle inner = this.OuterBound;
			inner.Inflate( -this.border.Thickness, -this.border.Thickness );
			return inner;
		}
	}
}
