namespace Infragistics.UltraChart.Data
{
	/// <summary>Data laid out as rows (series) and columns (items).</summary>
	public interface IChartData
	{
		/// <summary>Returns the number of rows.</summary>
		int GetRowCount( );

		/// <summary>Returns the number of columns.</summary>
		int GetColumnCount( );
	}

	/// <summary>Data whose items are labelled one by one across its series.</summary>
	public interface IProvideGroupedLabels
	{
		/// <summary>The number of items over all series.</summary>
		int ItemCountTotal { get; }
	}

	/// <summary>Which values of the points are meant.</summary>
	public enum DataDimension { XValues, YValues }
}
