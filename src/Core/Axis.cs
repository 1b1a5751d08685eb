using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Core
{
	/// <summary>An axis as drawn: its range, its mapping to pixels, and its line, labels, grid and strips.</summary>
	public abstract class Axis
	{
		private int style;
		private object _Minimum = 0.0;
		private object _Maximum = 1.0;

		/// <summary>The data the axis ranges on.</summary>
		protected internal SeriesCollection data;

		/// <summary>The appearance the axis is drawn from.</summary>
		protected AxisItem appearance;

		/// <summary>The composite format of number and date labels.</summary>
		public string itemLabelFormat;

		/// <summary>The composite format of series labels.</summary>
		public string seriesLabelFormat;

		/// <summary>Where grid lines start across the axis.</summary>
		public int spanStart;

		/// <summary>Where grid lines end across the axis.</summary>
		public int spanEnd;

		/// <summary>The start of the axis line.</summary>
		public Point axisLineStart;

		/// <summary>The end of the axis line.</summary>
		public Point axisLineEnd;

		/// <summary>Creates an axis on a side.</summary>
		protected Axis( AxisNumber axisNumber )
		{
			this.AxisNumber = axisNumber;
			this.LogBase = 10;
		}

		/// <summary>The side the axis stands on.</summary>
		public AxisNumber AxisNumber { get; private set; }

		/// <summary>The layer that supplies the axis's groups.</summary>
		public TwoDGridLayer MainChartLayer { get; set; }

		/// <summary>The chart type appearance of that layer.</summary>
		public ChartAppearance ChartLayerAppearance { get; set; }

		/// <summary>The base of a logarithmic scale.</summary>
		public double LogBase { get; set; }

		/// <summary>The area the axis is drawn in.</summary>
		public Rectangle OuterBound { get; set; }

		/// <summary>The scale of the axis.</summary>
		public NumericAxisType RulerType { get; set; }

		/// <summary>How a logarithmic scale maps values of zero or less.</summary>
		public LogNegativeHandling LogNegativeHandling { get; set; }

		/// <summary>The pixel of the minimum.</summary>
		public double MapMinimum { get; set; }

		/// <summary>The pixel of the maximum.</summary>
		public double MapMaximum { get; set; }

		/// <summary>The distance between ticks (in ticks of time on a time axis).</summary>
		public double TickInterval { get; set; }

		/// <summary>The axis line drawn last.</summary>
		public Line AxisLinePrimitive { get; private set; }

		/// <summary>The zero of the axis.</summary>
		public object Zero
		{
			get { return 0.0; }
		}

		/// <summary>The least value: a double or a date.</summary>
		public object Minimum
		{
			get { return this._Minimum; }
			set { this._Minimum = value is DateTime ? value : Convert.ToDouble( value ); }
		}

		/// <summary>The greatest value: a double or a date.</summary>
		public object Maximum
		{
			get { return this._Maximum; }
			set { this._Maximum = value is DateTime ? value : Convert.ToDouble( value ); }
		}

		/// <summary>Sets the appearance the axis is drawn from.</summary>
		public void SetAppearance( AxisItem axisItem )
		{
			this.appearance = axisItem;
		}

		/// <summary>Turns a style flag on or off.</summary>
		public void setStyle( int flag, bool on )
		{
			this.style = on ? this.style | flag : this.style & ~flag;
		}

		/// <summary>Returns whether a style flag is on.</summary>
		public bool getStyle( int flag )
		{
			return 0 != ( this.style & flag );
		}

		/// <summary>Sets the data the axis ranges on.</summary>
		public virtual void SetData( SeriesCollection data )
		{
			this.data = data;
		}

		/// <summary>Returns the pixel of a value.</summary>
		public double Map( object value )
		{
			double min = this.Scale( this.Minimum ), max = this.Scale( this.Maximum ), v = this.Scale( value );
			if ( double.IsNaN( v ) )
				v = min;
			return max == min ? this.MapMinimum : this.MapMinimum + ( v - min ) * ( this.MapMaximum - this.MapMinimum ) / ( max - min );
		}

		// A value on the axis's scale: dates by ticks, log axes in LogBase space (NaN for values they cannot map).
		private double Scale( object value )
		{
			double v = value is DateTime ? ( (DateTime)value ).Ticks : Convert.ToDouble( value );
			if ( NumericAxisType.Logarithmic != this.RulerType )
				return v;
			if ( LogNegativeHandling.Absolute == this.LogNegativeHandling )
				v = Math.Abs( v );
			return v > 0 ? Math.Log( v, this.LogBase ) : double.NaN;
		}

		/// <summary>Returns the label of a tick.</summary>
		protected virtual string GetLabel( object value )
		{
			return string.Format( this.itemLabelFormat ?? "{0}", value );
		}

		/// <summary>Adds the axis line, and per tick its label, grid lines and strips, as the style flags say.</summary>
		public virtual void FillSceneGraph( SceneGraph scene )
		{
			this.AxisLinePrimitive = new Line( this.axisLineStart, this.axisLineEnd );
			scene.Add( this.AxisLinePrimitive );
			bool horizontal = this.getStyle( 32768 );
			int outside = AxisNumber.X_Axis == this.AxisNumber || AxisNumber.Y2_Axis == this.AxisNumber ? 5 : -5;
			List<object> ticks = this.GetTicks( );
			for ( int i = 0; i < ticks.Count; i++ )
			{
				int p = (int)this.Map( ticks[ i ] );
				if ( this.getStyle( 262144 ) )
					scene.Add( new Text( horizontal ? new Point( p, this.axisLineStart.Y + outside ) : new Point( this.axisLineStart.X + outside, p ), this.GetLabel( ticks[ i ] ) ) );
				if ( this.getStyle( 256 ) )
					scene.Add( this.GetGridLine( p ) );
				if ( i + 1 == ticks.Count )
					break;
				int q = (int)this.Map( ticks[ i + 1 ] );
				if ( this.getStyle( 512 ) )
					scene.Add( this.GetGridLine( ( p + q ) / 2 ) );
				if ( this.getStyle( 2097152 ) && 0 == i % 2 )
					scene.Add( new Box( horizontal ? Rectangle.FromLTRB( Math.Min( p, q ), this.spanStart, Math.Max( p, q ), this.spanEnd )
						: Rectangle.FromLTRB( this.spanStart, Math.Min( p, q ), this.spanEnd, Math.Max( p, q ) ) ) );
			}
		}

		private Line GetGridLine( int p )
		{
			return this.getStyle( 32768 ) ? new Line( new Point( p, this.spanStart ), new Point( p, this.spanEnd ) ) : new Line( new Point( this.spanStart, p ), new Point( this.spanEnd, p ) );
		}

		// The ticks from Minimum to Maximum by TickInterval; on a log axis the powers of LogBase.
		private List<object> GetTicks( )
		{
			List<object> ticks = new List<object>( );
			bool log = NumericAxisType.Logarithmic == this.RulerType;
			double min = this.Scale( this.Minimum ), max = this.Scale( this.Maximum ), step = log ? 1 : this.TickInterval;
			if ( log )
				min = Math.Ceiling( min - 1e-9 );
			for ( int i = 0; step > 0 && min + i * step <= max + step * 1e-9 && i <= 1000; i++ )
			{
				double v = min + i * step;
				ticks.Add( log ? Math.Pow( this.LogBase, v ) : this.Minimum is DateTime ? (object)new DateTime( (long)v ) : v );
			}
			return ticks;
		}
	}

	/// <summary>An axis of numbers.</summary>
	public class NumericAxis : Axis
	{
		/// <summary>Creates a numeric axis on a side.</summary>
		public NumericAxis( IChartComponent chartComponent, ChartCore core, AxisNumber axisNumber, LinearAxisType linearAxisType ) : base( axisNumber )
		{
		}
	}

	/// <summary>An axis of dates.</summary>
	public class TimeAxis : Axis
	{
		/// <summary>Creates a time axis on a side.</summary>
		public TimeAxis( IChartComponent chartComponent, ChartCore core, AxisNumber axisNumber ) : base( axisNumber )
		{
			this.Minimum = this.Maximum = DateTime.Today;
		}
	}

	/// <summary>An axis of item or series labels.</summary>
	public class SetLabelAxis : Axis
	{
		private SetLabelAxisType setLabelAxisType;

		/// <summary>Whether the layers on the axis stack.</summary>
		public bool stackIt;

		/// <summary>Creates a label axis on a side.</summary>
		public SetLabelAxis( IChartComponent chartComponent, ChartCore core, AxisNumber axisNumber, SetLabelAxisType setLabelAxisType ) : base( axisNumber )
		{
			this.setLabelAxisType = setLabelAxisType;
		}

		/// <summary>Returns the main chart layer's groups.</summary>
		public IGroupSpacing GetGroupSpacing( )
		{
			return this.MainChartLayer;
		}

		/// <summary>Sets the range from 0 to the group count, or to the data's column count when there are no groups.</summary>
		public void SetMinAndMax( IGroupSpacing groupSpacing )
		{
			this.Minimum = 0.0;
			this.Maximum = null != groupSpacing ? groupSpacing.GroupCount : this.data.GetColumnCount( );
		}

		/// <summary>Returns the item's label, a pareto column's label, or on a GroupBySeries axis its series' label.</summary>
		protected override string GetLabel( object value )
		{
			int index = (int)Math.Round( (double)value );
			ParetoLayer pareto = this.MainChartLayer as ParetoLayer;
			if ( null != pareto )
				return index < pareto.Columns.Count ? pareto.Columns[ index ].Label : "";
			if ( SetLabelAxisType.GroupBySeries == this.setLabelAxisType )
			{
				foreach ( ISeries series in this.data )
				{
					if ( index < series.Count )
						return string.Format( this.seriesLabelFormat ?? "{0}", series.Label );
					index -= series.Count;
				}
				return "";
			}
			ISeries withItem = this.data.FirstOrDefault( s => index < s.Count );
			return null == withItem ? "" : withItem.GetLabel( index );
		}
	}

	/// <summary>An axis that labels each series once, then its items.</summary>
	public class GroupedLabelAxis : Axis
	{
		/// <summary>Creates a grouped label axis on a side.</summary>
		public GroupedLabelAxis( IChartComponent chartComponent, ChartCore core, AxisNumber axisNumber ) : base( axisNumber )
		{
		}

		/// <summary>Sets the data and the range from 0 to its total item count.</summary>
		public override void SetData( SeriesCollection data )
		{
			base.SetData( data );
			this.Minimum = 0.0;
			this.Maximum = data.ItemCountTotal;
		}

		/// <summary>Returns the label at a tick.</summary>
		protected override string GetLabel( object value )
		{
			List<string> labels = this.data.SelectMany( s => new[] { s.Label }.Concat( Enumerable.Range( 0, s.Count ).Select( s.GetLabel ) ) ).ToList( );
			int index = (int)Math.Round( (double)value );
			return index < labels.Count ? labels[ index ] : "";
		}
	}
}
