using System.Collections.Generic;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of box sets: the minimum, quartiles, median and maximum of samples.</summary>
	public class BoxSetSeries : SeriesBase<BoxSet>
	{
		/// <summary>The box sets.</summary>
		public List<BoxSet> BoxSets { get { return this.Items; } }

		/// <summary>Returns a box set's label.</summary>
		public override string GetLabel( int index )
		{
			return this.Items[ index ].Label;
		}

		/// <summary>Returns a box set's median.</summary>
		public override double GetY( int index )
		{
			return this.Items[ index ].Median;
		}

		/// <summary>Returns the least minimum.</summary>
		public override double GetMinimum( )
		{
			return this.Min( b => b.Min );
		}

		/// <summary>Returns the greatest maximum.</summary>
		public override double GetMaximum( )
		{
			return this.Max( b => b.Max );
		}
	}

	/// <summary>The minimum, quartiles, median and maximum of a sample.</summary>
	public class BoxSet
	{
		/// <summary>Creates a box set.</summary>
		public BoxSet( string label, double min, double q1, double median, double q3, double max )
		{
			this.Label = label;
			this.Min = min;
			this.Q1 = q1;
			this.Median = median;
			this.Q3 = q3;
			this.Max = max;
		}

		/// <summary>The label.</summary>
		public string Label { get; set; }

		/// <summary>The minimum.</summary>
		public double Min { get; set; }

		/// <summary>The first quartile.</summary>
		public double Q1 { get; set; }

		/// <summary>The median.</summary>
		public double Median { get; set; }

		/// <summary>The third quartile.</summary>
		public double Q3 { get; set; }

		/// <summary>The maximum.</summary>
		public double Max { get; set; }
	}
}
