using System.Linq;
using Infragistics.UltraChart.Data.Series;

namespace Infragistics.UltraChart.Data
{
	/// <summary>Swaps the rows and columns of series.</summary>
	public static class SeriesSwap
	{
		/// <summary>Returns a new collection in which item i of every numeric series becomes series i; other series stay.</summary>
		public static SeriesCollection Swap( SeriesCollection series )
		{
			SeriesCollection swapped = new SeriesCollection( null );
			NumericSeries[] numeric = series.OfType<NumericSeries>( ).ToArray( );
			for ( int i = 0; i < numeric.Select( s => s.Count ).DefaultIfEmpty( ).Max( ); i++ )
			{
				NumericSeries row = new NumericSeries( );
				foreach ( NumericSeries s in numeric.Where( s => i < s.Count ) )
				{
					row.Label = s.Points[ i ].Label;
					row.Points.Add( new NumericDataPoint( s.Points[ i ].Value, s.Label ) );
				}
				swapped.Add( row );
			}
			swapped.AddRange( series.Where( s => ! ( s is NumericSeries ) ).ToArray( ) );
			return swapped;
		}
	}
}
