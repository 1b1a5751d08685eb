using System.ComponentModel;

namespace Infragistics.UltraChart.Resources.Editor
{
	/// <summary>Shows an item of a chart collection as an expandable object.</summary>
	public class ChartCollectionObjectConverter : ExpandableObjectConverter
	{
	}

	/// <summary>Shows a paint element as an expandable object.</summary>
	public class PaintElementConverter : ExpandableObjectConverter
	{
	}
}
