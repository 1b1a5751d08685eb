using System.Collections.Generic;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of labelled values.</summary>
	public class NumericSeries : SeriesBase<NumericDataPoint>
	{
		/// <summary>The points.</summary>
		public List<NumericDataPoint> Points { get { return this.Items; } }

		/// <summary>Returns a point's label.</summary>
		public override string GetLabel( int index )
		{
			return this.Items[ index ].Label;
		}

		/// <summary>Returns a point's value.</summary>
		public override double GetY( int index )
		{
			return this.Items[ index ].Value;
		}
	}

	/// <summary>A labelled value.</summary>
	public class NumericDataPoint
	{
		/// <summary>Creates a point.</summary>
		public NumericDataPoint( double value, string label )
		{
			this.Value = value;
			this.Label = label;
		}

		/// <summary>The value.</summary>
		public double Value { get; set; }

		/// <summary>The label.</summary>
		public string Label { get; set; }
	}
}
