using System;
using System.Data;
using Infragistics.UltraChart.Resources;
using System.ComponentModel;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>
	/// The appearance object for a the XYZ Series.
	/// </summary>
	public class XYZSeriesDataAppearance : SeriesDataAppearance
	{
		// Member vars
		private string _ValueXColumn;
		private string _ValueYColumn;
		private string _ValueZColumn;

		/// <summary>
		/// Constructor
		/// </summary>
		public XYZSeriesDataAppearance() : this( null )
		{
		}

		/// <summary>
		/// XYZSeriesDataAppearance constructor
		/// </summary>
		/// <param name="chartComponent"></param>
		public XYZSeriesDataAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		#region Data Value Column

		/// <summary>
		/// Represents the column in the data table from where the X values of the series are read. <see cref="DataColumn"/>
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Obmelor.Infragistics.Win.UltraWinChart.Design, Version=11.2.2135.13, Culture=neutral", 
			typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueXColumn
		{
			get
			{
				// Neither constructor assigns a column, so this is null until a value is set.
				return _ValueXColumn;
			}
			set
			{
				// The name is stored as given, with no check that the column exists or holds
				// numbers. The drop-down editor limits choices only when a designer picks a value,
				// so code can still assign any string, null or empty.
				_ValueXColumn = value;
			}
		}

		/// <summary>
		/// Represents the column in the data table from where the Y values of the series are read. <see cref="DataColumn"/>
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Obmelor.Infragistics.Win.UltraWinChart.Design, Version=11.2.2135.13, Culture=neutral", 
			typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueYColumn
		{
			get
			{
				return _ValueYColumn;
			}
			set
			{
				// Like the X column, this is stored unchecked, and the editor's numeric filter
				// applies only at design time.
				_ValueYColumn = value;
			}
		}


		/// <summary>
		/// Represents the column in the data table from where the Z values of the series are read. <see cref="DataColumn"/>
		/// </summary>
		[Editor("Infragistics.UltraChart.Resources.Editor.SeriesNumericDataColumnEditor, Obmelor.Infragistics.Win.UltraWinChart.Design, Version=11.2.2135.13, Culture=neutral", 
			typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueZColumn
		{
			get
			{
				return _ValueZColumn;
			}
			set
			{
				// This is also stored unchecked. Nothing requires it to differ from the X or Y
				// column.
				_ValueZColumn = value;
			}
		}
		#endregion Data Value Column
	}
}
