/*
 * Checks the axis ranges a layer gives its grid for each kind of chart and data, and the caching
 * of the drawn scene. Each test builds a layer with Charts.Layer and reads Minimum and Maximum
 * through Charts.Range, which redraws after any change that dropped the cache; many tests then
 * change the data and read the range again.
 */
using System;
using System.Data;
using System.Linq;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Xunit;

namespace Chart.Tests
{
	public class RangeTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so every test starts from a fresh chart.
		/// </summary>
		private readonly ChartComponent chart = new ChartComponent( 800, 600 );

		[Fact]
		public void ChartDrawsItsVisibleAreasAndRedrawsWhenDataChanges( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 1 ) );
			Assert.Same( this.chart.CompositeChart, this.chart.GetChartAppearance( ChartAppearanceTypes.Composite ) );
			SceneGraph scene = this.chart.SceneGraph;
			// A second read returns the cached scene; adding a series drops it, and the redraw has
			// two L primitives for the two single-point series.
			Assert.Same( scene, this.chart.SceneGraph );
			layer.Series.Add( Charts.Numeric( "T", 2 ) );
			Assert.Equal( 2, this.chart.SceneGraph.Count( p => p.Path == "L" ) );
			layer.ChartArea.Visible = false;
			// Hiding the only area leaves nothing to draw.
			Assert.Empty( this.chart.SceneGraph );
		}

		[Fact]
		public void XYZSeriesReadsItsColumnsAndScatterAxesRangeOnThemWithMargins( )
		{
			DataTable table = new DataTable( );
			table.Columns.Add( "a", typeof( double ) );
			table.Columns.Add( "b", typeof( int ) );
			table.Columns.Add( "c", typeof( double ) );
			table.Rows.Add( 10.0, -10, 1.0 );
			table.Rows.Add( 20.0, 20, 2.0 );
			XYZSeries series = new XYZSeries( );
			series.Data.DataSource = table;
			series.Data.ValueXColumn = "a";
			series.Data.ValueYColumn = "b";
			series.Data.ValueZColumn = "c";
			series.DataBind( );
			// DataBind reads the rows through the named columns, so the second point's Z is the c
			// value 2.0, and the int column b still feeds Y.
			Assert.Equal( 2.0, series.Points[ 1 ].ValueZ );
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.BubbleChart, AxisDataType.Numeric, AxisDataType.Numeric, series );
			// Each end moves outward by a twentieth of its own size: 10 to 9.5, 20 to 21, -10 to
			// -10.5, and for all-negative data -20 to -21 and -10 to -9.5.
			Assert.Equal( new object[] { 9.5, 21.0 }, Charts.Range( this.chart, layer, "X" ) );
			Assert.Equal( new object[] { -10.5, 21.0 }, Charts.Range( this.chart, layer, "Y" ) );
			layer.Series.Clear( );
			layer.Series.Add( Charts.Numeric( "N", -20, -10 ) );
			Assert.Equal( new object[] { -21.0, -9.5 }, Charts.Range( this.chart, layer, "Y" ) );
		}

		[Fact]
		public void NumericRangeIsTheDataExtentAndEqualBoundsWiden( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 2, 8 ) );
			Assert.Equal( new object[] { 2.0, 8.0 }, Charts.Range( this.chart, layer, "Y" ) );
			layer.Series.Clear( );
			layer.Series.Add( Charts.Numeric( "S", 50, 50 ) );
			// Equal bounds of 50 widen by 2.5 each way, and two zeros become -1 to 1.
			Assert.Equal( new object[] { 47.5, 52.5 }, Charts.Range( this.chart, layer, "Y" ) );
			layer.Series.Clear( );
			layer.Series.Add( Charts.Numeric( "S", 0, 0 ) );
			Assert.Equal( new object[] { -1.0, 1.0 }, Charts.Range( this.chart, layer, "Y" ) );
			ChartLayerAppearance second = new ChartLayerAppearance( this.chart ) { Key = "M", ChartType = ChartType.HeatMapChart, ChartArea = layer.ChartArea, AxisXKey = "X", AxisYKey = "Y" };
			second.Series.Add( Charts.Numeric( "T", 20 ) );
			this.chart.CompositeChart.ChartLayers.Add( second );
			Assert.Contains( this.chart.SceneGraph, p => p.Path == "M" );
			// A second layer on the same Y axis adds its 20 to the zeros of the first, so the
			// range covers both layers.
			Assert.Equal( new object[] { 0.0, 20.0 }, Charts.Range( this.chart, layer, "Y" ) );
		}

		[Fact]
		public void StackedRangeCoversTheStackEnds( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.StackColumnChart, AxisDataType.String, AxisDataType.Numeric,
				Charts.Numeric( "A", 5, -3 ), Charts.Numeric( "B", 4, -2 ) );
			// Positive and negative values stack apart: 5 + 4 = 9 at the first point and -3 + -2 =
			// -5 at the second; X spans the two points as 0 to 2.
			Assert.Equal( new object[] { -5.0, 9.0 }, Charts.Range( this.chart, layer, "Y" ) );
			Assert.Equal( new object[] { 0.0, 2.0 }, Charts.Range( this.chart, layer, "X" ) );
			layer.Series.Clear( );
			layer.Series.AddRange( new ISeries[] { Charts.Numeric( "A", -3, -1 ), Charts.Numeric( "B", -2, -4 ) } );
			// With only negative stacks both points sum to -5, and the top stays at 0.
			Assert.Equal( new object[] { -5.0, 0.0 }, Charts.Range( this.chart, layer, "Y" ) );
			layer.Series.Clear( );
			layer.Series.Add( Charts.Numeric( "A", 0, 0 ) );
			Assert.Equal( new object[] { -1.0, 2.0 }, Charts.Range( this.chart, layer, "Y" ) );
		}

		[Fact]
		public void CandleRangesPricesOnYVolumeOnY2AndCountsPointsOnX( )
		{
			CandleSeries series = new CandleSeries( );
			series.Points.Add( new CandleDataPoint( new DateTime( 2026, 1, 1 ), 10, 14, 9, 12, 100 ) );
			series.Points.Add( new CandleDataPoint( new DateTime( 2026, 1, 2 ), 12, 15, 8, 11, 300 ) );
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.CandleChart, AxisDataType.String, AxisDataType.Numeric, series );
			layer.ChartArea.Axes[ 0 ].SetLabelAxisType = SetLabelAxisType.DateData;
			// Y covers the lows and highs, 8 to 15; Y2 covers the volumes, 100 to 300; with
			// DateData the string X still counts the two points.
			Assert.Equal( new object[] { 8.0, 15.0 }, Charts.Range( this.chart, layer, "Y" ) );
			Assert.Equal( new object[] { 100.0, 300.0 }, Charts.Range( this.chart, layer, "Y2" ) );
			Assert.Equal( new object[] { 0.0, 2.0 }, Charts.Range( this.chart, layer, "X" ) );
		}

		[Fact]
		public void TimeRangeIsTheCandleDatesOrTheCustomTicks( )
		{
			CandleSeries series = new CandleSeries( );
			series.Points.Add( new CandleDataPoint( new DateTime( 2026, 1, 3 ), 1, 1, 1, 1, 1 ) );
			series.Points.Add( new CandleDataPoint( new DateTime( 2026, 1, 1 ), 1, 1, 1, 1, 1 ) );
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.CandleChart, AxisDataType.Time, AxisDataType.Numeric, series );
			// The dates are added out of order and the range is still earliest to latest; a Custom
			// range instead takes RangeMin and RangeMax as DateTime ticks.
			Assert.Equal( new object[] { new DateTime( 2026, 1, 1 ), new DateTime( 2026, 1, 3 ) }, Charts.Range( this.chart, layer, "X" ) );
			AxisItem x = layer.ChartArea.Axes[ 0 ];
			x.RangeType = AxisRangeType.Custom;
			x.RangeMin = new DateTime( 2025, 1, 1 ).Ticks;
			x.RangeMax = new DateTime( 2027, 1, 1 ).Ticks;
			Assert.Equal( new object[] { new DateTime( 2025, 1, 1 ), new DateTime( 2027, 1, 1 ) }, Charts.Range( this.chart, layer, "X" ) );
		}

		[Fact]
		public void ParetoCountsColumnsOnXAndSpansAHundredPercentOnY2( )
		{
			NumericSeries series = Charts.Numeric( "S", 3, 7, 10 );
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.ParetoChart, AxisDataType.String, AxisDataType.Numeric, series );
			Assert.Equal( new object[] { 0.0, 3.0 }, Charts.Range( this.chart, layer, "X" ) );
			Assert.Equal( new object[] { 0.0, 100.0 }, Charts.Range( this.chart, layer, "Y2" ) );
			ParetoLayer pareto = (ParetoLayer)layer.ChartLayer;
			// The values 3, 7 and 10 sum to 20 and are sorted largest first, so the running shares
			// are 10/20 = 50%, 17/20 = 85% and 20/20 = 100%.
			Assert.Equal( new[] { "i2", "i1", "i0" }, pareto.Columns.Select( c => c.Label ) );
			Assert.Equal( new[] { 50.0, 85.0, 100.0 }, pareto.Columns.Select( c => c.CumulativePercent ) );
			Assert.Equal( 2, this.chart.SceneGraph.OfType<Line>( ).Count( l => l.Path == "L" ) );
		}

		[Fact]
		public void BoxAndHeatMapAxesCountTheirItems( )
		{
			BoxSetSeries boxes = new BoxSetSeries( );
			for ( int i = 0; i < 3; i++ )
				boxes.BoxSets.Add( new BoxSet( "b" + i, 1, 2, 3, 4, 5 ) );
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.BoxChart, AxisDataType.String, AxisDataType.Numeric, boxes );
			// Three box sets give X 0 to 3, and Y runs from the least to the greatest of their
			// values, 1 to 5.
			Assert.Equal( new object[] { 0.0, 3.0 }, Charts.Range( this.chart, layer, "X" ) );
			Assert.Equal( new object[] { 1.0, 5.0 }, Charts.Range( this.chart, layer, "Y" ) );
			ChartComponent heatChart = new ChartComponent( 800, 600 );
			ChartLayerAppearance heat = Charts.Layer( heatChart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.String,
				Charts.Numeric( "A", 1, 2, 3 ), Charts.Numeric( "B", 4, 5, 6 ) );
			// With both axes String, the heat map's X counts two series as 0 to 1 and Y three
			// points as 0 to 2.
			Assert.Equal( new object[] { 0.0, 1.0 }, Charts.Range( heatChart, heat, "X" ) );
			Assert.Equal( new object[] { 0.0, 2.0 }, Charts.Range( heatChart, heat, "Y" ) );
		}

		[Fact]
		public void GroupBySeriesCountsAllItemsAndLabelsThemBySeries( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric,
				Charts.Numeric( "A", 1, 2, 3 ), Charts.Numeric( "B", 4, 5 ) );
			AxisItem x = layer.ChartArea.Axes[ 0 ];
			x.SetLabelAxisType = SetLabelAxisType.GroupBySeries;
			x.Labels.SeriesLabels.FormatString = "S:{0}";
			// Grouping by series lays the five points of both series along X as 0 to 5, and each
			// label below y 570 shows its series through the format string.
			Assert.Equal( new object[] { 0.0, 5.0 }, Charts.Range( this.chart, layer, "X" ) );
			Assert.Equal( new[] { "S:A", "S:A", "S:A", "S:B", "S:B", "" },
				this.chart.SceneGraph.OfType<Text>( ).Where( t => t.Location.Y > 570 ).Select( t => t.Value ) );
		}

		[Fact]
		public void LogarithmicMinimumIsTheLeastPositiveValue( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 0, 5, 100 ) );
			layer.ChartArea.Axes[ 1 ].NumericAxisType = NumericAxisType.Logarithmic;
			// The 0 is left out of the minimum, which is the least positive value, 5.
			Assert.Equal( new object[] { 5.0, 100.0 }, Charts.Range( this.chart, layer, "Y" ) );
			Assert.Equal( new[] { "10", "100" }, this.chart.SceneGraph.OfType<Text>( ).Where( t => t.Location.X < 31 ).Select( t => t.Value ) );
		}

		[Fact]
		public void SmartTickmarksRoundTheRangeAndMarginsWidenIt( )
		{
			ChartLayerAppearance layer = Charts.Layer( this.chart, ChartType.HeatMapChart, AxisDataType.String, AxisDataType.Numeric, Charts.Numeric( "S", 3, 47 ) );
			AxisItem y = layer.ChartArea.Axes[ 1 ];
			y.TickmarkStyle = AxisTickStyle.Smart;
			// Smart tickmarks round 3 to 47 out to 0 to 50 with an interval of 5.
			Assert.Equal( new object[] { 0.0, 50.0 }, Charts.Range( this.chart, layer, "Y" ) );
			Assert.Equal( 5.0, ( (Axis)layer.ChartLayer.Grid[ "Y" ] ).TickInterval );
			y.TickmarkStyle = AxisTickStyle.Percentage;
			layer.Series.Clear( );
			layer.Series.Add( Charts.Numeric( "S", 0, 40 ) );
			y.Margin.Near = 10;
			y.Margin.Far = 50;
			// The expected values fit margins as percentages of the 40 span: Near 10 takes 4 off
			// the minimum and Far 50 adds 20 to the maximum, giving -4 to 60.
			Assert.Equal( new object[] { -4.0, 60.0 }, Charts.Range( this.chart, layer, "Y" ) );
		}
	}
}
