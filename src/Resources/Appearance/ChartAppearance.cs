namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>The base of every appearance: it tells its chart when it changes.</summary>
	public class ChartAppearance
	{
		/// <summary>The chart this appearance tells of its changes.</summary>
		protected internal IChartComponent component;

		/// <summary>Creates an appearance of a chart.</summary>
		public ChartAppearance( IChartComponent component )
		{
			this.component = component;
		}

		/// <summary>Sets the chart this appearance tells of its changes.</summary>
		public virtual void SetComponent( IChartComponent component )
		{
			this.component = component;
		}

		/// <summary>Tells the chart to draw again when data or appearance changed.</summary>
		protected void UpdateAll( bool dataChanged, bool invalidate )
		{
			if ( ( dataChanged || invalidate ) && null != this.component )
				this.component.InvalidateLayers( );
		}

		internal ChartAppearance Copy( )
		{
			return (ChartAppearance)this.MemberwiseClone( );
		}
	}
}
