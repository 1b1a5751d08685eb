using System.Collections.ObjectModel;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.Collections
{
	/// <summary>A collection of a chart that tells the chart when items are added or removed.</summary>
	public class ChartCollection<T> : Collection<T>
	{
		/// <summary>The chart told of changes.</summary>
		protected IChartComponent component;
		private bool noUpdate;

		/// <summary>Creates an empty collection for a chart.</summary>
		public ChartCollection( IChartComponent component )
		{
			this.component = component;
		}

		/// <summary>Returns whether changes are kept from the chart.</summary>
		public bool GetNoUpdate( )
		{
			return this.noUpdate;
		}

		/// <summary>Sets whether changes are kept from the chart.</summary>
		public void SetNoUpdate( bool noUpdate )
		{
			this.noUpdate = noUpdate;
		}

		/// <summary>Adds the items in turn.</summary>
		public void AddRange( T[] items )
		{
			foreach ( T item in items )
				this.Add( item );
		}

		/// <summary>Returns the items as an array.</summary>
		public T[] ToArray( )
		{
			T[] items = new T[ this.Count ];
			this.CopyTo( items, 0 );
			return items;
		}

		/// <summary>Moves the collection and its appearance items to another chart.</summary>
		public void SetComponent( IChartComponent component )
		{
			this.component = component;
			foreach ( T item in this )
			{
				ChartAppearance appearance = item as ChartAppearance;
				if ( null != appearance )
					appearance.SetComponent( component );
			}
		}

		/// <summary>Inserts an item and tells the chart.</summary>
		protected override void InsertItem( int index, T item )
		{
			base.InsertItem( index, item );
			this.Changed( );
		}

		/// <summary>Removes an item and tells the chart.</summary>
		protected override void RemoveItem( int index )
		{
			base.RemoveItem( index );
			this.Changed( );
		}

		/// <summary>Removes all items and tells the chart.</summary>
		protected override void ClearItems( )
		{
			base.ClearItems( );
			this.Changed( );
		}

		private void Changed( )
		{
			if ( ! this.noUpdate && null != this.component )
				this.component.InvalidateLayers( );
		}
	}
}
