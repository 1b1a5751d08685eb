using System;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of points with x, y and z values, which can be read from a data table.</summary>
	public class XYZSeries : SeriesBase<XYZDataPoint>
	{
		/// <summary>Creates an empty series.</summary>
		public XYZSeries( )
		{
			this.Data = new XYZSeriesDataAppearance( );
		}

		/// <summary>The points.</summary>
		public List<XYZDataPoint> Points { get { return this.Items; } }

		/// <summary>Where the points are read from.</summary>
		public XYZSeriesDataAppearance Data { get; set; }

		/// <summary>Replaces the points with one per row of the data table, read from the X, Y and Z columns.</summary>
		public void DataBind( )
		{
			this.Items.Clear( );
			foreach ( DataRow row in ( (DataTable)this.Data.DataSource ).Rows )
				this.Items.Add( new XYZDataPoint( Convert.ToDouble( row[ this.Data.ValueXColumn ] ), Convert.ToDouble( row[ this.Data.ValueYColumn ] ),
					Convert.ToDouble( row[ this.Data.ValueZColumn ] ), null ) );
		}

		/// <summary>Returns a point's label.</summary>
		public override string GetLabel( int index )
		{
			return this.Items[ index ].Label;
		}

		/// <summary>Returns a point's x value.</summary>
		public override double GetX( int index )
		{
			return this.Items[ index ].ValueX;
		}

		/// <summary>Returns a point's y value.</summary>
		public override double GetY( int index )
		{
			return this.Items[ index ].ValueY;
		}
	}

	/// <summary>A point with x, y and z values.</summary>
	public class XYZDataPoint
	{
		/// <summary>Creates a point.</summary>
		public XYZDataPoint( double valueX, double valueY, double valueZ, string label )
		{
			this.ValueX = valueX;
			this.ValueY = valueY;
			this.ValueZ = valueZ;
			this.Label = label;
		}

		/// <summary>The x value.</summary>
		public double ValueX { get; set; }

		/// <summary>The y value.</summary>
		public double ValueY { get; set; }

		/// <summary>The z value.</summary>
		public double ValueZ { get; set; }

		/// <summary>The label.</summary>
		public string Label { get; set; }
	}
}
