using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>A layer of a composite chart: a chart type drawn from series on axes of one area.</summary>
	public class ChartLayerAppearance : ChartAppearance
	{
		private string _Key;
		private ChartType _ChartType;
		private ChartArea _ChartArea;
		private bool _SwapRowsAndColumns;
		private string _AxisXKey;
		private string _AxisYKey;
		private string _AxisY2Key;
		private ChartAppearance _ChartTypeAppearance;
		private bool _Visible = true;

		/// <summary>Creates a layer of a chart.</summary>
		public ChartLayerAppearance( IChartComponent chartComponent ) : base( chartComponent )
		{
			this.Series = new SeriesCollection( chartComponent );
		}

		/// <summary>The name of the layer.</summary>
		public string Key
		{
			get { return this._Key; }
			set { this._Key = value; UpdateAll( false, true ); }
		}

		/// <summary>The kind of chart drawn.</summary>
		public ChartType ChartType
		{
			get { return this._ChartType; }
			set { this._ChartType = value; UpdateAll( false, true ); }
		}

		/// <summary>The area the layer is drawn in.</summary>
		public ChartArea ChartArea
		{
			get { return this._ChartArea; }
			set { this._ChartArea = value; UpdateAll( false, true ); }
		}

		/// <summary>The series drawn.</summary>
		public SeriesCollection Series { get; private set; }

		/// <summary>Whether items and series change places before drawing.</summary>
		public bool SwapRowsAndColumns
		{
			get { return this._SwapRowsAndColumns; }
			set { this._SwapRowsAndColumns = value; UpdateAll( true, false ); }
		}

		/// <summary>The key of the area's X axis.</summary>
		public string AxisXKey
		{
			get { return this._AxisXKey; }
			set { this._AxisXKey = value; UpdateAll( false, true ); }
		}

		/// <summary>The key of the area's Y axis.</summary>
		public string AxisYKey
		{
			get { return this._AxisYKey; }
			set { this._AxisYKey = value; UpdateAll( false, true ); }
		}

		/// <summary>The key of the area's secondary Y axis.</summary>
		public string AxisY2Key
		{
			get { return this._AxisY2Key; }
			set { this._AxisY2Key = value; UpdateAll( false, true ); }
		}

		/// <summary>The X axis, assigned by the chart area from AxisXKey.</summary>
		public AxisItem AxisX { get; set; }

		/// <summary>The Y axis, assigned by the chart area from AxisYKey.</summary>
		public AxisItem AxisY { get; set; }

		/// <summary>The secondary Y axis, assigned by the chart area from AxisY2Key.</summary>
		public AxisItem AxisY2 { get; set; }

		/// <summary>The settings of the chart type, if any.</summary>
		public ChartAppearance ChartTypeAppearance
		{
			get { return this._ChartTypeAppearance; }
			set { this._ChartTypeAppearance = value; UpdateAll( false, true ); }
		}

		/// <summary>Whether the layer is drawn.</summary>
		public bool Visible
		{
			get { return this._Visible; }
			set { this._Visible = value; UpdateAll( false, true ); }
		}

		/// <summary>The layer made by CreateChartLayer.</summary>
		public TwoDGridLayer ChartLayer { get; private set; }

		/// <summary>Makes the chart layer of this chart type, with the series as its data.</summary>
		public void CreateChartLayer( IChartComponent chartComponent, ChartCore core )
		{
			this.ChartLayer = this.ChartType == ChartType.ParetoChart ? new ParetoLayer( chartComponent, core ) : new TwoDGridLayer( chartComponent, core );
			this.ChartLayer.SetData( this.Series );
		}

		/// <summary>Returns whether the layer has the axes its chart type needs, naming the first missing one.</summary>
		public bool AxesValidForLayer( out string badAxis )
		{
			badAxis = null == this.AxisX ? "X" : null == this.AxisY ? "Y" : this.ChartType == ChartType.ParetoChart && null == this.AxisY2 ? "Y2" : null;
			return null == badAxis;
		}
	}
}
