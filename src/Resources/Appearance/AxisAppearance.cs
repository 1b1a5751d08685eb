using System;
using System.Linq;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>The settings of an axis: its side, data, range, scale, tick marks, grid and labels.</summary>
	public class AxisAppearance : ChartAppearance
	{
		private bool _Visible = true;
		private AxisNumber _OrientationType;
		private int _Extent;
		private AxisDataType _DataType;
		private SetLabelAxisType _SetLabelAxisType;
		private NumericAxisType _NumericAxisType;
		private double _LogBase = 10;
		private LogNegativeHandling _LogNegativeHandling;
		private AxisRangeType _RangeType;
		private double _RangeMin;
		private double _RangeMax;
		private AxisTickStyle _TickmarkStyle;
		private double _TickmarkPercentage = 10;
		private GridAppearance _MajorGridLines;
		private GridAppearance _MinorGridLines;
		private StripLineAppearance _StripLines;
		private AxisLabelAppearance _Labels;
		private AxisMargin _Margin;

		/// <summary>Creates the settings of an axis of a chart.</summary>
		public AxisAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
			this._MajorGridLines = new GridAppearance( chartComponent ) { Visible = true };
			this._MinorGridLines = new GridAppearance( chartComponent );
			this._StripLines = new StripLineAppearance( chartComponent );
			this._Labels = new AxisLabelAppearance( chartComponent );
			this._Margin = new AxisMargin( chartComponent );
		}

		/// <summary>Moves the axis and its parts to another chart.</summary>
		public override void SetComponent( IChartComponent component )
		{
			base.SetComponent( component );
			foreach ( ChartAppearance part in new ChartAppearance[] { this._MajorGridLines, this._MinorGridLines, this._StripLines, this._Labels, this._Labels.SeriesLabels, this._Margin } )
				part.SetComponent( component );
		}

		/// <summary>Whether the axis is drawn and reserves its extent.</summary>
		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; UpdateAll( false, true ); }
		}

		/// <summary>The side the axis stands on.</summary>
		public AxisNumber OrientationType
		{
			get { return this._OrientationType; }
			set { this._OrientationType = value; UpdateAll( false, true ); }
		}

		/// <summary>The pixels reserved beside the inner bounds for the axis.</summary>
		public int Extent
		{
			get { return this._Extent; }
			set { this._Extent = value; UpdateAll( false, true ); }
		}

		/// <summary>The kind of values the axis shows.</summary>
		public AxisDataType DataType
		{
			get { return this._DataType; }
			set { this._DataType = value; UpdateAll( false, true ); }
		}

		/// <summary>How a string axis groups its labels.</summary>
		public SetLabelAxisType SetLabelAxisType
		{
			get { return this._SetLabelAxisType; }
			set { this._SetLabelAxisType = value; UpdateAll( false, true ); }
		}

		/// <summary>The scale of a numeric axis.</summary>
		public NumericAxisType NumericAxisType
		{
			get { return this._NumericAxisType; }
			set { this._NumericAxisType = value; UpdateAll( false, true ); }
		}

		/// <summary>The base of a logarithmic scale.</summary>
		public double LogBase
		{
			get { return this._LogBase; }
			set { this._LogBase = value; UpdateAll( false, true ); }
		}

		/// <summary>How a logarithmic scale maps values of zero or less.</summary>
		public LogNegativeHandling LogNegativeHandling
		{
			get { return this._LogNegativeHandling; }
			set { this._LogNegativeHandling = value; UpdateAll( false, true ); }
		}

		/// <summary>Whether the range is picked from the data or taken from RangeMin and RangeMax.</summary>
		public AxisRangeType RangeType
		{
			get { return this._RangeType; }
			set { this._RangeType = value; UpdateAll( false, true ); }
		}

		/// <summary>The least value of a custom range (ticks on a time axis).</summary>
		public double RangeMin
		{
			get { return this._RangeMin; }
			set { this._RangeMin = value; UpdateAll( false, true ); }
		}

		/// <summary>The greatest value of a custom range (ticks on a time axis).</summary>
		public double RangeMax
		{
			get { return this._RangeMax; }
			set { this._RangeMax = value; UpdateAll( false, true ); }
		}

		/// <summary>How tick marks are spaced.</summary>
		public AxisTickStyle TickmarkStyle
		{
			get { return this._TickmarkStyle; }
			set { this._TickmarkStyle = value; UpdateAll( false, true ); }
		}

		/// <summary>The tick interval as a percent of the range, for Percentage tick marks.</summary>
		public double TickmarkPercentage
		{
			get { return this._TickmarkPercentage; }
			set { this._TickmarkPercentage = value; UpdateAll( false, true ); }
		}

		/// <summary>The grid lines at each tick.</summary>
		public GridAppearance MajorGridLines { get { return this._MajorGridLines; } }

		/// <summary>The grid lines midway between ticks.</summary>
		public GridAppearance MinorGridLines { get { return this._MinorGridLines; } }

		/// <summary>The strips on every other interval.</summary>
		public StripLineAppearance StripLines { get { return this._StripLines; } }

		/// <summary>The tick labels.</summary>
		public AxisLabelAppearance Labels { get { return this._Labels; } }

		/// <summary>The margins added to the range.</summary>
		public AxisMargin Margin { get { return this._Margin; } }

		/// <summary>Gives the clone its own copies of the axis parts.</summary>
		protected void CopyParts( )
		{
			this._MajorGridLines = (GridAppearance)this._MajorGridLines.Copy( );
			this._MinorGridLines = (GridAppearance)this._MinorGridLines.Copy( );
			this._StripLines = (StripLineAppearance)this._StripLines.Copy( );
			this._Labels = (AxisLabelAppearance)this._Labels.Copy( );
			this._Labels.SeriesLabels = (SeriesLabelAppearance)this._Labels.SeriesLabels.Copy( );
			this._Margin = (AxisMargin)this._Margin.Copy( );
		}

		/// <summary>Sets the axis's tick interval and, for an automatic numeric range, widens it to whole ticks.</summary>
		public void SmartAxisTickmarks( Axis axis )
		{
			if ( axis is SetLabelAxis || axis is GroupedLabelAxis )
			{
				axis.TickInterval = 1;
				return;
			}
			if ( axis is TimeAxis )
			{
				axis.TickInterval = ( ( (DateTime)axis.Maximum ).Ticks - ( (DateTime)axis.Minimum ).Ticks ) / 10.0;
				return;
			}
			double min = (double)axis.Minimum, max = (double)axis.Maximum;
			if ( this.TickmarkStyle == AxisTickStyle.Percentage )
			{
				axis.TickInterval = ( max - min ) * this.TickmarkPercentage / 100;
				return;
			}
			double step = 1;
			if ( max > min )
			{
				double power = Math.Pow( 10, Math.Floor( Math.Log10( ( max - min ) / 10 ) ) );
				step = new double[] { 1, 2, 5, 10 }.Select( f => f * power ).First( s => ( max - min ) / s <= 10 );
			}
			axis.TickInterval = step;
			if ( this.RangeType == AxisRangeType.Automatic )
			{
				axis.Minimum = Math.Floor( min / step ) * step;
				axis.Maximum = Math.Ceiling( max / step ) * step;
			}
		}
	}

	/// <summary>Grid lines of an axis.</summary>
	public class GridAppearance : ChartAppearance
	{
		private bool _Visible;

		/// <summary>Creates grid lines of a chart.</summary>
		public GridAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>Whether they are drawn.</summary>
		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; UpdateAll( false, true ); }
		}
	}

	/// <summary>Strips on every other interval of an axis.</summary>
	public class StripLineAppearance : GridAppearance
	{
		/// <summary>Creates strip lines of a chart.</summary>
		public StripLineAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}
	}

	/// <summary>The tick labels of an axis.</summary>
	public class AxisLabelAppearance : ChartAppearance
	{
		private bool _Visible = true;
		private string _ItemFormatString = "{0}";

		/// <summary>Creates the labels of a chart's axis.</summary>
		public AxisLabelAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
			this.SeriesLabels = new SeriesLabelAppearance( chartComponent );
		}

		/// <summary>Whether they are drawn.</summary>
		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; UpdateAll( false, true ); }
		}

		/// <summary>The composite format of number and date labels, {0} the value.</summary>
		public string ItemFormatString
		{
			get { return this._ItemFormatString; }
			set { this._ItemFormatString = value; UpdateAll( false, true ); }
		}

		/// <summary>The labels of series on a GroupBySeries axis.</summary>
		public SeriesLabelAppearance SeriesLabels { get; internal set; }
	}

	/// <summary>The series labels of an axis.</summary>
	public class SeriesLabelAppearance : ChartAppearance
	{
		private string _FormatString = "{0}";

		/// <summary>Creates the series labels of a chart's axis.</summary>
		public SeriesLabelAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>The composite format of a series label, {0} the label.</summary>
		public string FormatString
		{
			get { return this._FormatString; }
			set { this._FormatString = value; UpdateAll( false, true ); }
		}
	}

	/// <summary>The margins an axis adds to its range, in percent of the range.</summary>
	public class AxisMargin : ChartAppearance
	{
		private double _Near;
		private double _Far;

		/// <summary>Creates the margins of a chart's axis.</summary>
		public AxisMargin( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>The margin below the minimum.</summary>
		public double Near
		{
			get { return this._Near; }
			set { this._Near = value; UpdateAll( false, true ); }
		}

		/// <summary>The margin above the maximum.</summary>
		public double Far
		{
			get { return this._Far; }
			set { this._Far = value; UpdateAll( false, true ); }
		}

		/// <summary>Widens the axis's numeric range by the margins.</summary>
		public void FixMargin( Axis axis )
		{
			if ( ! ( axis.Minimum is double && axis.Maximum is double ) )
				return;
			double min = (double)axis.Minimum, max = (double)axis.Maximum;
			axis.Minimum = min - ( max - min ) * this.Near / 100;
			axis.Maximum = max + ( max - min ) * this.Far / 100;
		}
	}
}
