/*
 * Builds an 800 by 600 chart in code and prints what it draws. The chart has one area, a string X
 * axis, a numeric Y axis and a stacked column layer of two series with three points each. Each
 * scene graph primitive is printed by type with its geometry, followed by the range of each axis.
 */
using System;
using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace ChartExample
{
	/// <summary>Builds a chart of one area with a stacked column layer, and prints its scene graph and axis ranges.</summary>
	static class Program
	{
		static void Main( )
		{
			ChartComponent chart = new ChartComponent( 800, 600 );
			ChartArea area = new ChartArea( chart ) { Key = "Area1", BoundsMeasureType = MeasureType.Percentage, Bounds = new Rectangle( 5, 5, 90, 90 ) };
			area.GridPE.ElementType = PaintElementType.SolidFill;
			area.Axes.Add( new AxisItem( chart ) { Key = "X", OrientationType = AxisNumber.X_Axis, DataType = AxisDataType.String, Extent = 30 } );
			area.Axes.Add( new AxisItem( chart ) { Key = "Y", OrientationType = AxisNumber.Y_Axis, DataType = AxisDataType.Numeric, Extent = 40 } );
			chart.CompositeChart.ChartAreas.Add( area );

			// AxisXKey and AxisYKey match the Key values given to the two axes above.
			ChartLayerAppearance layer = new ChartLayerAppearance( chart ) { Key = "Layer1", ChartType = ChartType.StackColumnChart, ChartArea = area, AxisXKey = "X", AxisYKey = "Y" };
			foreach ( string label in new[] { "North", "South" } )
			{
				NumericSeries series = new NumericSeries { Label = label };
				// Both "North" and "South" have five letters, so each series gets 5 for Jan.
				series.Points.Add( new NumericDataPoint( label.Length, "Jan" ) );
				// Gives North 3 and South -2 for Feb, so the stack holds a positive and a negative
				// value.
				series.Points.Add( new NumericDataPoint( label == "North" ? 3 : -2, "Feb" ) );
				series.Points.Add( new NumericDataPoint( 4, "Mar" ) );
				layer.Series.Add( series );
			}
			chart.CompositeChart.ChartLayers.Add( layer );

			foreach ( Primitive primitive in chart.SceneGraph )
			{
				Box box = primitive as Box;
				Line line = primitive as Line;
				Text text = primitive as Text;
				// Prints boxes by rectangle, lines by endpoints and texts by location and quoted
				// string; any other primitive is cast to GraphicsContext and printed by its clip.
				Console.WriteLine( primitive.GetType( ).Name + " " + ( null != box ? box.Rect.ToString( ) : null != line ? line.P1 + " " + line.P2
					: null != text ? text.Location + " \"" + text.Value + "\"" : ( (GraphicsContext)primitive ).ClipBounds.ToString( ) ) );
			}
			foreach ( string key in new[] { "X", "Y" } )
			{
				// Looks up the layer's axes by the same "X" and "Y" keys.
				Axis axis = (Axis)layer.ChartLayer.Grid[ key ];
				Console.WriteLine( key + " axis: " + axis.Minimum + " to " + axis.Maximum );
			}
		}
	}
}
