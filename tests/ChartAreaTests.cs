/*
 * Tests ChartArea inside a ChartComponent: each setting change drops the chart's cached scene
 * graph, Clone copies deeply and re-parents paint elements, designer serialization and reset
 * follow changed settings, SetComponent sends change notices to a new chart, and drawing lays out
 * border, grid, axes and layers. The drawing tests build their chart through Charts.Layer, so the
 * area key "A", the axis keys "X", "Y" and "Y2" and the layer key "L" come from there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Resources.Editor;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Xunit;

namespace Chart.Tests
{
	public class ChartAreaTests
	{
		[Fact]
		public void EveryChangeOfAnAreaDropsTheChartsScene( )
		{
			ChartComponent chart = new ChartComponent( 800, 600 );
			ChartArea area = new ChartArea( chart );
			chart.CompositeChart.ChartAreas.Add( area );
			// The order matters: PE is replaced before its Fill is set, so the new paint element
			// must also report changes, and an axis is added before Axes[0] is read.
			Action[] changes = { ( ) => area.Key = "K", ( ) => area.Visible = true, ( ) => area.Bounds = new Rectangle( 1, 1, 50, 50 ),
				( ) => area.BoundsMeasureType = MeasureType.Percentage, ( ) => area.PE = new PaintElement( null, null ), ( ) => area.PE.Fill = Color.Red,
				( ) => area.GridPE = new PaintElement( null, null ), ( ) => area.Border = new BorderAppearance( chart ), ( ) => area.Axes.Add( new AxisItem( chart ) ),
				( ) => area.Axes[ 0 ].Labels.Visible = false };
			foreach ( Action change in changes )
			{
				// Reading SceneGraph fills the cache, so a new instance after the change shows
				// that the change called InvalidateLayers.
				SceneGraph before = chart.SceneGraph;
				change( );
				Assert.NotSame( before, chart.SceneGraph );
			}
			Assert.Equal( "K", area.ToString( ) );
			Assert.Same( area, area.PE.GetParentAppearance( ) );
		}

		[Fact]
		public void CloneIsADeepCopy( )
		{
			ChartArea area = new ChartArea( ) { Key = "K", Bounds = new Rectangle( 1, 2, 3, 4 ), Visible = false };
			area.Axes.Add( new AxisItem( ) { Key = "X", Extent = 7 } );
			area.PE.Fill = Color.Red;
			area.Border.Thickness = 3;
			ChartArea clone = area.Clone( );
			Assert.Equal( new object[] { "K", area.Bounds, false, Color.Red, 3, "X", 7 },
				new object[] { clone.Key, clone.Bounds, clone.Visible, clone.PE.Fill, clone.Border.Thickness, clone.Axes[ 0 ].Key, clone.Axes[ 0 ].Extent } );
			// The nested axes, their labels and the border are new objects, while the clone's
			// paint elements name the clone, not the source, as parent.
			Assert.NotSame( area.Axes[ 0 ], clone.Axes[ 0 ] );
			Assert.NotSame( area.Axes[ 0 ].Labels, clone.Axes[ 0 ].Labels );
			Assert.NotSame( area.Border, clone.Border );
			Assert.Same( clone, clone.PE.GetParentAppearance( ) );
			Assert.Same( clone, clone.GridPE.GetParentAppearance( ) );
		}

		[Fact]
		public void DesignerWritesOnlyChangedSettingsAndResetsThem( )
		{
			ChartArea area = new ChartArea( );
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( area );
			string[] names = { "Visible", "Bounds", "BoundsMeasureType", "Axes" };
			// At a new area's defaults none of these properties is written out; setting each makes
			// it written, and ResetValue brings each back to the unwritten state.
			Assert.All( names, name => Assert.False( properties[ name ].ShouldSerializeValue( area ) ) );
			area.Visible = false;
			area.Bounds = new Rectangle( 1, 1, 1, 1 );
			area.BoundsMeasureType = MeasureType.Percentage;
			area.Axes.Add( new AxisItem( ) );
			Assert.All( names, name => Assert.True( properties[ name ].ShouldSerializeValue( area ) ) );
			foreach ( string name in names )
				properties[ name ].ResetValue( area );
			Assert.All( names, name => Assert.False( properties[ name ].ShouldSerializeValue( area ) ) );
			Assert.IsType<ChartCollectionObjectConverter>( TypeDescriptor.GetConverter( area ) );
			Assert.IsType<PaintElementConverter>( properties[ "PE" ].Converter );
			Assert.True( properties[ "PE" ].Converter.GetPropertiesSupported( ) );
		}

		[Fact]
		public void SetComponentMovesTheAreaAndItsPartsToAnotherChart( )
		{
			ChartComponent first = new ChartComponent( 800, 600 ), second = new ChartComponent( 800, 600 );
			// The area is never added to either chart's ChartAreas, so this checks only whose
			// cache is dropped, not what is drawn.
			ChartArea area = new ChartArea( first );
			area.Axes.Add( new AxisItem( first ) );
			area.SetComponent( second );
			Action[] changes = { ( ) => area.Visible = true, ( ) => area.PE.Fill = Color.Red, ( ) => area.GridPE.Fill = Color.Red, ( ) => area.Border.Thickness = 2,
				( ) => area.Axes[ 0 ].Extent = 5, ( ) => area.Axes[ 0 ].Margin.Near = 1, ( ) => area.Axes[ 0 ].Labels.SeriesLabels.FormatString = "" };
			foreach ( Action change in changes )
			{
				SceneGraph firstScene = first.SceneGraph, secondScene = second.SceneGraph;
				change( );
				// The first chart keeps its cached instance and the second gets a new one, so
				// every part, down to the axis label format, reports to the second chart.
				Assert.Same( firstScene, first.SceneGraph );
				Assert.NotSame( secondScene, second.SceneGraph );
			}
		}

		[Fact]
		public void DrawingLaysOutBorderGridAxesAndLayers( )
		{
			ChartComponent chart = new ChartComponent( 800, 600 );
			ChartLayerAppearance layer = Charts.Layer( chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 1, 3 ) );
			ChartArea area = layer.ChartArea;
			area.Bounds = new Rectangle( 10, 20, 50, 50 );
			area.BoundsMeasureType = MeasureType.Percentage;
			area.GridPE.ElementType = PaintElementType.SolidFill;
			SceneGraph scene = chart.SceneGraph;
			// Percentage bounds of 10, 20, 50, 50 on the 800 by 600 chart give 80, 120, 400, 300
			// in pixels.
			Assert.Equal( new Rectangle( 80, 120, 400, 300 ), ( (Box)scene[ 0 ] ).Rect );
			Assert.Equal( "A.Border", scene[ 0 ].Path );
			Assert.Equal( new Rectangle( 81, 121, 398, 298 ), ( (GraphicsContext)scene[ 1 ] ).ClipBounds );
			Assert.Equal( Rectangle.FromLTRB( 111, 131, 469, 389 ), area.InnerBounds );
			Assert.Same( area.GridPE, scene[ 2 ].PE );
			// The layer's clip is InnerBounds moved in by 20 at the left and bottom, the Extent
			// that Charts.Layer gives X and Y.
			Assert.Equal( Rectangle.FromLTRB( 131, 131, 469, 369 ), scene.OfType<GraphicsContext>( ).ElementAt( 1 ).ClipBounds );
			Assert.Equal( 2, scene.Count( p => p.Path == "L" ) );
			// The heat map's X spans 0 to 0 for its single series, and Y is the data extent 1 to
			// 3.
			Assert.Equal( new object[] { 0.0, 0.0, 1.0, 3.0 }, Charts.Range( chart, layer, "X" ).Concat( Charts.Range( chart, layer, "Y" ) ) );
		}

		[Fact]
		public void ALayerWithoutItsAxesIsSkipped( )
		{
			ChartComponent chart = new ChartComponent( 800, 600 );
			ChartLayerAppearance layer = Charts.Layer( chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 1, 3 ) );
			// No axis has this key, so the layer draws nothing and only the area's own clip
			// remains, one GraphicsContext against two when the layer draws.
			layer.AxisYKey = "none";
			Assert.DoesNotContain( chart.SceneGraph, p => p.Path == "L" );
			Assert.Single( chart.SceneGraph.OfType<GraphicsContext>( ) );
		}
	}
}
