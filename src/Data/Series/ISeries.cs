using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.UltraChart.Data.Series
{
	/// <summary>A series of points that axes and layers can read.</summary>
	public interface ISeries
	{
		/// <summary>The series' label.</summary>
		string Label { get; set; }

		/// <summary>Whether the series is drawn.</summary>
		bool Visible { get; set; }

		/// <summary>The number of points.</summary>
		int Count { get; }

		/// <summary>Returns a point's label.</summary>
		string GetLabel( int index );

		/// <summary>Returns a point's x value: its index where the series has no x.</summary>
		double GetX( int index );

		/// <summary>Returns a point's plotted value.</summary>
		double GetY( int index );

		/// <summary>Returns the least value of the series' extent.</summary>
		double GetMinimum( );

		/// <summary>Returns the greatest value of the series' extent.</summary>
		double GetMaximum( );
	}

	/// <summary>The common part of the series: a label, visibility and a list of points.</summary>
	public abstract class SeriesBase<T> : ISeries
	{
		/// <summary>Creates an empty, visible series.</summary>
		protected SeriesBase( )
		{
			this.Visible = true;
			this.Items = new List<T>( );
		}

		/// <summary>The series' label.</summary>
		public string Label { get; set; }

		/// <summary>Whether the series is drawn.</summary>
		public bool Visible { get; set; }

		/// <summary>The number of points.</summary>
		public int Count { get { return this.Items.Count; } }

		/// <summary>The points.</summary>
		protected List<T> Items { get; private set; }

		/// <summary>Returns a point's label.</summary>
		public abstract string GetLabel( int index );

		/// <summary>Returns a point's x value: its index.</summary>
		public virtual double GetX( int index )
		{
			return index;
		}

		/// <summary>Returns a point's plotted value.</summary>
		public abstract double GetY( int index );

		/// <summary>Returns the least plotted value.</summary>
		public virtual double GetMinimum( )
		{
			return Enumerable.Range( 0, this.Count ).Select( this.GetY ).DefaultIfEmpty( ).Min( );
		}

		/// <summary>Returns the greatest plotted value.</summary>
		public virtual double GetMaximum( )
		{
			return Enumerable.Range( 0, this.Count ).Select( this.GetY ).DefaultIfEmpty( ).Max( );
		}

		/// <summary>Returns the least of a value of the points.</summary>
		protected double Min( Func<T, double> value )
		{
			return this.Items.Select( value ).DefaultIfEmpty( ).Min( );
		}

		/// <summary>Returns the greatest of a value of the points.</summary>
		protected double Max( Func<T, double> value )
		{
			return this.Items.Select( value ).DefaultIfEmpty( ).Max( );
		}
	}
}
