using System.Collections.Generic;
using System.Linq;
using Infragistics.Collections;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>The axes of a chart area.</summary>
	public class AxisCollection : ChartCollection<AxisItem>
	{
		/// <summary>Creates an empty collection of a chart.</summary>
		public AxisCollection( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>Returns a collection of clones of the axes.</summary>
		public AxisCollection Clone( )
		{
			AxisCollection clone = new AxisCollection( this.component );
			foreach ( AxisItem item in this )
				clone.Add( item.Clone( ) );
			return clone;
		}
	}

	/// <summary>The areas of a chart.</summary>
	public class ChartAreaCollection : ChartCollection<ChartArea>
	{
		/// <summary>Creates an empty collection of a chart.</summary>
		public ChartAreaCollection( IChartComponent chartComponent ) : base( chartComponent )
		{
		}
	}

	/// <summary>The chart layers of a composite chart.</summary>
	public class ChartLayerCollection : ChartCollection<ChartLayerAppearance>
	{
		/// <summary>Creates an empty collection of a chart.</summary>
		public ChartLayerCollection( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>Returns the lowest stack end over the layers' visible series, as a double.</summary>
		public object GetDataMinimum( AxisDataType dataType )
		{
			List<double> ends = this.GetStackEnds( );
			return ends.Count > 0 ? ends.Min( ) : 0.0;
		}

		/// <summary>Returns the highest stack end over the layers' visible series, as a double.</summary>
		public object GetDataMaximum( AxisDataType dataType )
		{
			List<double> ends = this.GetStackEnds( );
			return ends.Count > 0 ? ends.Max( ) : 0.0;
		}

		// Each item index stacks its values >= 0 upward and its negative values downward.
		private List<double> GetStackEnds( )
		{
			List<double> ends = new List<double>( );
			foreach ( ChartLayerAppearance layer in this )
			{
				SeriesCollection series = layer.Series.GetVisibleSeries( );
				if ( layer.SwapRowsAndColumns )
					series = SeriesSwap.Swap( series );
				for ( int i = 0; i < series.GetColumnCount( ); i++ )
				{
					double[] values = series.Where( s => i < s.Count ).Select( s => s.GetY( i ) ).ToArray( );
					if ( values.Any( v => v >= 0 ) )
						ends.Add( values.Where( v => v >= 0 ).Sum( ) );
					if ( values.Any( v => v < 0 ) )
						ends.Add( values.Where( v => v < 0 ).Sum( ) );
				}
			}
			return ends;
		}
	}

	/// <summary>The appearance of a composite chart: its layers and areas.</summary>
	public class CompositeChartAppearance : ChartAppearance
	{
		/// <summary>Creates the appearance of a chart.</summary>
		public CompositeChartAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
			this.ChartLayers = new ChartLayerCollection( chartComponent );
			this.ChartAreas = new ChartAreaCollection( chartComponent );
		}

		/// <summary>The chart layers.</summary>
		public ChartLayerCollection ChartLayers { get; private set; }

		/// <summary>The chart areas.</summary>
		public ChartAreaCollection ChartAreas { get; private set; }
	}
}
