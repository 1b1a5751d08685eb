using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>Where a series reads its data.</summary>
	public class SeriesDataAppearance : ChartAppearance
	{
		/// <summary>Creates the data settings of a chart's series.</summary>
		public SeriesDataAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>The data table the series reads.</summary>
		public object DataSource { get; set; }
	}
}
