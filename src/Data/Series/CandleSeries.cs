using System;
using System.Collections.Generic;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of dated open, high, low and close prices with volumes.</summary>
	public class CandleSeries : SeriesBase<CandleDataPoint>
	{
		/// <summary>The points.</summary>
		public List<CandleDataPoint> Points { get { return this.Items; } }

		/// <summary>Returns a point's date as its label.</summary>
		public override string GetLabel( int index )
		{
			return this.Items[ index ].Date.ToShortDateString( );
		}

		/// <summary>Returns a point's close.</summary>
		public override double GetY( int index )
		{
			return this.Items[ index ].Close;
		}

		/// <summary>Returns the least low.</summary>
		public override double GetMinimum( )
		{
			return this.Min( p => p.Low );
		}

		/// <summary>Returns the greatest high.</summary>
		public override double GetMaximum( )
		{
			return this.Max( p => p.High );
		}

		/// <summary>Returns the least of the prices.</summary>
		public double GetDataMinimumForOpenLowHighClose( )
		{
			return this.Min( p => Math.Min( p.Low, Math.Min( p.Open, p.Close ) ) );
		}

		/// <summary>Returns the greatest of the prices.</summary>
		public double GetDataMaximumForOpenLowHighClose( )
		{
			return this.Max( p => Math.Max( p.High, Math.Max( p.Open, p.Close ) ) );
		}

		/// <summary>Returns the least volume.</summary>
		public double GetDataMinimumForVolume( )
		{
			return this.Min( p => p.Volume );
		}

		/// <summary>Returns the greatest volume.</summary>
		public double GetDataMaximumForVolume( )
		{
			return this.Max( p => p.Volume );
		}
	}

	/// <summary>A day's prices and volume.</summary>
	public class CandleDataPoint
	{
		/// <summary>Creates a point.</summary>
		public CandleDataPoint( DateTime date, double open, double high, double low, double close, double volume )
		{
			this.Date = date;
			this.Open = open;
			this.High = high;
			this.Low = low;
			this.Close = close;
			this.Volume = volume;
		}

		/// <summary>The date.</summary>
		public DateTime Date { get; set; }

		/// <summary>The opening price.</summary>
		public double Open { get; set; }

		/// <summary>The highest price.</summary>
		public double High { get; set; }

		/// <summary>The lowest price.</summary>
		public double Low { get; set; }

		/// <summary>The closing price.</summary>
		public double Close { get; set; }

		/// <summary>The volume.</summary>
		public double Volume { get; set; }
	}
}
