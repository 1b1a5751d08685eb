/*
 * Builds the fixtures the tests share: Layer wires one area, three axes and one layer into a
 * chart, Range reads back an axis range after drawing, and Numeric makes a series of plain values.
 */
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Xunit;

namespace Chart.Tests
{
	/// <summary>Builds a chart of one area (axes X, Y and Y2) and one layer, as a caller does.</summary>
	static class Charts
	{
		/// <summary>
		/// Axes are added as X, Y, Y2, so tests reach X as Axes[0] and Y as Axes[1]; Y2 gets no
		/// DataType or Extent.
		/// </summary>
		public static ChartLayerAppearance Layer( ChartComponent chart, ChartType type, AxisDataType x, AxisDataType y, params ISeries[] series )
		{
			ChartArea area = new ChartArea( chart ) { Key = "A" };
			area.Axes.Add( new AxisItem( chart ) { Key = "X", OrientationType = AxisNumber.X_Axis, DataType = x, Extent = 20, TickmarkStyle = AxisTickStyle.Percentage } );
			area.Axes.Add( new AxisItem( chart ) { Key = "Y", OrientationType = AxisNumber.Y_Axis, DataType = y, Extent = 20, TickmarkStyle = AxisTickStyle.Percentage } );
			area.Axes.Add( new AxisItem( chart ) { Key = "Y2", OrientationType = AxisNumber.Y2_Axis, TickmarkStyle = AxisTickStyle.Percentage } );
			chart.CompositeChart.ChartAreas.Add( area );
			ChartLayerAppearance layer = new ChartLayerAppearance( chart ) { Key = "L", ChartType = type, ChartArea = area, AxisXKey = "X", AxisYKey = "Y", AxisY2Key = "Y2" };
			layer.Series.AddRange( series );
			chart.CompositeChart.ChartLayers.Add( layer );
			return layer;
		}

		/// <summary>Draws the chart and returns the Minimum and Maximum of the layer's axis.</summary>
		public static object[] Range( ChartComponent chart, ChartLayerAppearance layer, string key )
		{
			// Reading SceneGraph draws the chart when no scene is cached, and the check fails
			// early if nothing was drawn.
			Assert.NotEmpty( chart.SceneGraph );
			Axis axis = (Axis)layer.ChartLayer.Grid[ key ];
			return new[] { axis.Minimum, axis.Maximum };
		}

		public static NumericSeries Numeric( string label, params double[] values )
		{
			NumericSeries series = new NumericSeries { Label = label };
			for ( int i = 0; i < values.Length; i++ )
				series.Points.Add( new NumericDataPoint( values[ i ], "i" + i ) );
			return series;
		}
	}
}
