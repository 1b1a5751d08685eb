using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.UltraChart.Core.Layers
{
	/// <summary>A pareto chart: item columns sorted by value, and their cumulative percent on Y2.</summary>
	public class ParetoLayer : TwoDGridLayer
	{
		/// <summary>Creates a pareto layer of a chart.</summary>
		public ParetoLayer( IChartComponent chartComponent, ChartCore core ) : base( chartComponent, core )
		{
			this.Columns = new List<ParetoColumn>( );
		}

		/// <summary>The columns, greatest value first.</summary>
		public List<ParetoColumn> Columns { get; private set; }

		/// <summary>Makes a column per item, valued by its sum over the series, sorted by value descending.</summary>
		public void InitializeColumns( )
		{
			this.Columns = Enumerable.Range( 0, this.GroupCount ).Select( i => new ParetoColumn
			{
				Label = this.ChartData.Where( s => i < s.Count ).Select( s => s.GetLabel( i ) ).First( ),
				Value = this.ChartData.Where( s => i < s.Count ).Sum( s => s.GetY( i ) )
			} ).OrderByDescending( c => c.Value ).ToList( );
			double total = this.Columns.Sum( c => c.Value ), sum = 0;
			foreach ( ParetoColumn column in this.Columns )
			{
				sum += column.Value;
				column.CumulativePercent = 0 == total ? 0 : sum * 100 / total;
			}
		}

		/// <summary>Adds a box per column on X and Y, and lines through the cumulative percents on Y2.</summary>
		public override void FillSceneGraph( SceneGraph scene )
		{
			Axis x = (Axis)this.Grid[ "X" ], y = (Axis)this.Grid[ "Y" ], y2 = (Axis)this.Grid[ "Y2" ];
			Point last = Point.Empty;
			for ( int i = 0; i < this.Columns.Count; i++ )
			{
				int left = (int)x.Map( i ), right = (int)x.Map( i + 1 ), top = (int)y.Map( this.Columns[ i ].Value ), bottom = (int)y.Map( 0 );
				PaintElement pe = new PaintElement( null, null );
				pe.Fill = this.ChartColorModel.GetColor( i );
				scene.Add( new Box( Rectangle.FromLTRB( left, System.Math.Min( top, bottom ), right, System.Math.Max( top, bottom ) ) ) { Path = this.LayerID, PE = pe } );
				Point point = new Point( ( left + right ) / 2, (int)y2.Map( this.Columns[ i ].CumulativePercent ) );
				if ( i > 0 )
					scene.Add( new Line( last, point ) { Path = this.LayerID } );
				last = point;
			}
		}
	}

	/// <summary>A column of a pareto chart.</summary>
	public class ParetoColumn
	{
		/// <summary>The item's label.</summary>
		public string Label { get; set; }

		/// <summary>The item's sum over the series.</summary>
		public double Value { get; set; }

		/// <summary>The percent of the total up to and including this column.</summary>
		public double CumulativePercent { get; set; }
	}
}
