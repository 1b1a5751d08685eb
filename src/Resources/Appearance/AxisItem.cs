using System.ComponentModel;
using Infragistics.UltraChart.Resources.Editor;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>An axis of a chart area, found by its key.</summary>
	[TypeConverter( typeof( ChartCollectionObjectConverter ) )]
	public class AxisItem : AxisAppearance
	{
		private string _Key;

		/// <summary>Creates an axis with no chart.</summary>
		public AxisItem( ) : this( null )
		{
		}

		/// <summary>Creates an axis of a chart.</summary>
		public AxisItem( IChartComponent chartComponent ) : base( chartComponent )
		{
		}

		/// <summary>The name that layers use to find the axis.</summary>
		public string Key
		{
			get { return this._Key; }
			set { this._Key = value; UpdateAll( false, true ); }
		}

		/// <summary>Copies the axis and its parts.</summary>
		public AxisItem Clone( )
		{
			AxisItem clone = (AxisItem)this.Copy( );
			clone.CopyParts( );
			return clone;
		}
	}
}
