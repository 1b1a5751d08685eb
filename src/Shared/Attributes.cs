using System;
using System.ComponentModel;

namespace Infragistics.UltraChart.Shared
{
	/// <summary>A description that carries a resource key and no text.</summary>
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>Creates the attribute for a resource key.</summary>
		public LocalizedDescriptionAttribute( string key )
		{
			this.Key = key;
		}

		/// <summary>The resource key.</summary>
		public string Key { get; private set; }
	}

	/// <summary>How a property is written out by a designer.</summary>
	public enum PersistenceMode { Attribute, InnerProperty }

	/// <summary>Tells a designer how to write out a property.</summary>
	public class PersistenceModeAttribute : Attribute
	{
		/// <summary>Creates the attribute.</summary>
		public PersistenceModeAttribute( PersistenceMode mode )
		{
			this.Mode = mode;
		}

		/// <summary>How the property is written out.</summary>
		public PersistenceMode Mode { get; private set; }
	}
}
