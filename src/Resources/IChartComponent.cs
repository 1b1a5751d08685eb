using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
	/// <summary>The chart that appearances belong to and tell of their changes.</summary>
	public interface IChartComponent
	{
		/// <summary>Returns the chart's appearance of the given type.</summary>
		ChartAppearance GetChartAppearance( ChartAppearanceTypes type );

		/// <summary>Drops what the chart has drawn, so it is drawn again.</summary>
		void InvalidateLayers( );
	}
}
