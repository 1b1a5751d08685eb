using System.Collections;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>A chart layer drawn on X and Y axes: a marker per point.</summary>
	public class TwoDGridLayer : IGroupSpacing
	{
		/// <summary>The chart type appearance set on the layer.</summary>
		protected ChartAppearance appearance;

		/// <summary>Creates a layer of a chart, in the core's colors.</summary>
		public TwoDGridLayer( IChartComponent chartComponent, ChartCore core )
		{
			this.Grid = new Hashtable( );
			this.ChartColorModel = core.ChartColorModel;
		}

		/// <summary>The name the layer's primitives are drawn under.</summary>
		public string LayerID { get; set; }

		/// <summary>Whether the series stack.</summary>
		public bool Stacked { get; set; }

		/// <summary>The axes by "X", "Y" and "Y2".</summary>
		public Hashtable Grid { get; private set; }

		/// <summary>The colors of the series.</summary>
		public ColorModel ChartColorModel { get; set; }

		/// <summary>The series drawn.</summary>
		public SeriesCollection ChartData { get; private set; }

		/// <summary>The rectangle the layer is drawn in.</summary>
		public Rectangle OuterBound { get; set; }

		/// <summary>The number of items of the data.</summary>
		public int GroupCount
		{
			get { return this.ChartData.GetColumnCount( ); }
		}

		/// <summary>Sets the series drawn.</summary>
		public virtual void SetData( SeriesCollection data )
		{
			this.ChartData = data;
		}

		/// <summary>Sets the chart type appearance.</summary>
		public void SetAppearance( ChartAppearance appearance )
		{
			this.appearance = appearance;
		}

		/// <summary>Adds a marker box per point, in its series' color.</summary>
		public virtual void FillSceneGraph( SceneGraph scene )
		{
			Axis x = (Axis)this.Grid[ "X" ], y = (Axis)this.Grid[ "Y" ];
			bool bothString = ! ( x is NumericAxis || x is TimeAxis || y is NumericAxis || y is TimeAxis );
			double[] up = new double[ this.GroupCount ], down = new double[ this.GroupCount ];
			for ( int s = 0; s < this.ChartData.Count; s++ )
			{
				ISeries series = this.ChartData[ s ];
				for ( int i = 0; i < series.Count; i++ )
				{
					double value = series.GetY( i );
					if ( this.Stacked )
						value = value < 0 ? ( down[ i ] += value ) : ( up[ i ] += value );
					int px = (int)x.Map( GetPlace( x, series, i, bothString ? s : i, y is NumericAxis ? series.GetX( i ) : value ) );
					int py = (int)y.Map( GetPlace( y, series, i, i, value ) );
					PaintElement pe = new PaintElement( null, null );
					pe.Fill = this.ChartColorModel.GetColor( s );
					scene.Add( new Box( new Rectangle( px - 2, py - 2, 5, 5 ) ) { Path = this.LayerID, PE = pe } );
				}
			}
		}

		// A point's place on an axis: its date on a time axis, its value on a numeric axis, else its index.
		private static object GetPlace( Axis axis, ISeries series, int point, int index, double value )
		{
			if ( axis is TimeAxis && series is CandleSeries )
				return ( (CandleSeries)series ).Points[ point ].Date;
			return axis is NumericAxis ? value : index;
		}

		/// <summary>On a logarithmic axis, raises a minimum of zero or less to the least positive value of the axis data, or 1.</summary>
		public static void FixMinimumForLogAxis( Axis axis, AxisItem axisItem )
		{
			if ( NumericAxisType.Logarithmic != axis.RulerType || ! ( axis.Minimum is double ) || (double)axis.Minimum > 0 )
				return;
			bool horizontal = AxisNumber.X_Axis == axisItem.OrientationType || AxisNumber.X2_Axis == axisItem.OrientationType;
			double[] positive = axis.data.GetValues( horizontal ? DataDimension.XValues : DataDimension.YValues ).Where( v => v > 0 ).ToArray( );
			axis.Minimum = positive.Length > 0 ? positive.Min( ) : 1.0;
		}
	}
}
