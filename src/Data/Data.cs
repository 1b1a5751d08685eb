namespace Infragistics.UltraChart.Data
{
	/// <summary>Which values of the points are meant.</summary>
	public enum DataDimension { XValues, YValues }
}
