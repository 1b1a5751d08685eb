namespace Infragistics.UltraChart.Shared.Styles
{
	/// <summary>How a chart area's bounds are measured.</summary>
	public enum MeasureType { Pixels, Percentage }

	/// <summary>How a paint element fills its shape.</summary>
	public enum PaintElementType { None, SolidFill }

	/// <summary>The side an axis stands on.</summary>
	public enum AxisNumber { X_Axis, Y_Axis, X2_Axis, Y2_Axis }

	/// <summary>The kinds of chart a layer can draw.</summary>
	public enum ChartType { ScatterChart, BubbleChart, ProbabilityChart, StackBarChart, StackColumnChart, StackAreaChart, StackLineChart,
		StackSplineChart, StackSplineAreaChart, CandleChart, GanttChart, ParetoChart, BoxChart, HeatMapChart }

	/// <summary>The kind of values an axis shows.</summary>
	public enum AxisDataType { Numeric, String, Time }

	/// <summary>How a string axis groups its labels.</summary>
	public enum SetLabelAxisType { ContinuousData, GroupBySeries, DateData }

	/// <summary>Whether an axis picks its range or takes RangeMin and RangeMax.</summary>
	public enum AxisRangeType { Automatic, Custom }

	/// <summary>The scale of a numeric axis.</summary>
	public enum NumericAxisType { Linear, Logarithmic }

	/// <summary>How an axis spaces its tick marks.</summary>
	public enum AxisTickStyle { Smart, Percentage }

	/// <summary>The data a numeric axis is made for.</summary>
	public enum LinearAxisType { NumericData }

	/// <summary>The appearances a chart component holds.</summary>
	public enum ChartAppearanceTypes { Composite }

	/// <summary>How a log axis maps a value of zero or less: at its minimum, or by its absolute value.</summary>
	public enum LogNegativeHandling { Zero, Absolute }
}
