using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Collections;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>The series of a layer.</summary>
	public class SeriesCollection : ChartCollection<ISeries>
	{
		/// <summary>Creates an empty collection of a chart.</summary>
		public SeriesCollection( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>Returns a new collection of the visible series.</summary>
		public SeriesCollection GetVisibleSeries( )
		{
			SeriesCollection visible = new SeriesCollection( null );
			visible.AddRange( this.Where( s => s.Visible ).ToArray( ) );
			return visible;
		}

		/// <summary>Returns the least numeric value (a double) or the earliest candle date.</summary>
		public object GetDataMinimum( AxisDataType dataType )
		{
			if ( AxisDataType.Time == dataType )
				return this.GetDates( ).DefaultIfEmpty( DateTime.Today ).Min( );
			return this.Where( s => s.Count > 0 ).Select( s => s.GetMinimum( ) ).DefaultIfEmpty( ).Min( );
		}

		/// <summary>Returns the greatest numeric value (a double) or the latest candle date.</summary>
		public object GetDataMaximum( AxisDataType dataType )
		{
			if ( AxisDataType.Time == dataType )
				return this.GetDates( ).DefaultIfEmpty( DateTime.Today ).Max( );
			return this.Where( s => s.Count > 0 ).Select( s => s.GetMaximum( ) ).DefaultIfEmpty( ).Max( );
		}

		/// <summary>Returns the least x or y value of the points.</summary>
		public double GetMinimum( DataDimension dimension )
		{
			return this.GetValues( dimension ).DefaultIfEmpty( ).Min( );
		}

		/// <summary>Returns the greatest x or y value of the points.</summary>
		public double GetMaximum( DataDimension dimension )
		{
			return this.GetValues( dimension ).DefaultIfEmpty( ).Max( );
		}

		/// <summary>Returns the number of series.</summary>
		public int GetRowCount( )
		{
			return this.Count;
		}

		/// <summary>Returns the largest point count of a series.</summary>
		public int GetColumnCount( )
		{
			return this.Select( s => s.Count ).DefaultIfEmpty( ).Max( );
		}

		/// <summary>The number of points over all series.</summary>
		public int ItemCountTotal
		{
			get { return this.Sum( s => s.Count ); }
		}

		internal IEnumerable<double> GetValues( DataDimension dimension )
		{
			return this.SelectMany( s => Enumerable.Range( 0, s.Count ).Select( i => DataDimension.XValues == dimension ? s.GetX( i ) : s.GetY( i ) ) );
		}

		private IEnumerable<DateTime> GetDates( )
		{
			return this.OfType<CandleSeries>( ).SelectMany( s => s.Points.Select( p => p.Date ) );
		}
	}
}
