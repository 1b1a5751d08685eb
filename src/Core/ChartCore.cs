using System.Collections.Generic;
using System.Drawing;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core
{
	/// <summary>The drawing core of a chart: its bounds and colors.</summary>
	public class ChartCore
	{
		private BorderLayer borderLayer;

		/// <summary>Creates the core of a chart over its bounds.</summary>
		public ChartCore( IChartComponent chartComponent, Rectangle bounds )
		{
			this.borderLayer = new BorderLayer( chartComponent, this );
			this.borderLayer.OuterBound = bounds;
			this.ChartColorModel = new ColorModel( );
		}

		/// <summary>The colors of the series.</summary>
		public ColorModel ChartColorModel { get; set; }

		/// <summary>Returns the border layer over the chart's bounds.</summary>
		public BorderLayer GetBorderLayer( )
		{
			return this.borderLayer;
		}

		/// <summary>Returns the bounds less the extent of each given visible axis on its side.</summary>
		public static Rectangle CorrectChartLayerBounds( Rectangle bounds, AxisAppearance x, AxisAppearance y, AxisAppearance x2, AxisAppearance y2 )
		{
			return Rectangle.FromLTRB( bounds.Left + GetExtent( y ), bounds.Top + GetExtent( x2 ), bounds.Right - GetExtent( y2 ), bounds.Bottom - GetExtent( x ) );
		}

		private static int GetExtent( AxisAppearance axis )
		{
			return null != axis && axis.Visible ? axis.Extent : 0;
		}
	}

	/// <summary>The primitives of a drawn chart, in drawing order.</summary>
	public class SceneGraph : List<Primitive>
	{
	}

	/// <summary>Data drawn in groups.</summary>
	public interface IGroupSpacing
	{
		/// <summary>The number of groups: the items of a layer's data.</summary>
		int GroupCount { get; }
	}
}
