using System.Drawing;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
	/// <summary>A chart: its composite appearance and the scene graph of its visible areas.</summary>
	public class ChartComponent : IChartComponent
	{
		private ChartCore core;
		private SceneGraph scene;

		/// <summary>Creates a chart of a size in pixels.</summary>
		public ChartComponent( int width, int height )
		{
			this.CompositeChart = new CompositeChartAppearance( this );
			this.core = new ChartCore( this, new Rectangle( 0, 0, width, height ) );
		}

		/// <summary>The layers and areas of the chart.</summary>
		public CompositeChartAppearance CompositeChart { get; private set; }

		/// <summary>The drawn chart, built when none is cached.</summary>
		public SceneGraph SceneGraph
		{
			get
			{
				if ( null == this.scene )
				{
					SceneGraph scene = new SceneGraph( );
					foreach ( ChartArea area in this.CompositeChart.ChartAreas )
						if ( area.Visible )
							area.FillSceneGraph( scene, this, this.core );
					this.scene = scene;
				}
				return this.scene;
			}
		}

		/// <summary>Returns the composite appearance.</summary>
		public ChartAppearance GetChartAppearance( ChartAppearanceTypes type )
		{
			return this.CompositeChart;
		}

		/// <summary>Drops the cached scene graph.</summary>
		public void InvalidateLayers( )
		{
			this.scene = null;
		}
	}
}
