using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>The border drawn around a chart area.</summary>
	public class BorderAppearance : ChartAppearance
	{
		private Color _Color = Color.Black;
		private int _Thickness = 1;

		/// <summary>Creates a border of a chart.</summary>
		public BorderAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>The border color.</summary>
		public Color Color
		{
			get { return this._Color; }
			set { this._Color = value; UpdateAll( false, true ); }
		}

		/// <summary>The border width in pixels.</summary>
		public int Thickness
		{
			get { return this._Thickness; }
			set { this._Thickness = value; UpdateAll( false, true ); }
		}

		/// <summary>Copies the border.</summary>
		public BorderAppearance Clone( )
		{
			return (BorderAppearance)this.Copy( );
		}
	}
}
