using System.Drawing;

namespace Infragistics.UltraChart.Resources.Appearance
{
	/// <summary>The colors that series are drawn in.</summary>
	public class ColorModel
	{
		private static readonly Color[] palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple, Color.Goldenrod };

		/// <summary>Returns the palette's color for an index, taken in turn.</summary>
		public Color GetColor( int index )
		{
			return palette[ index % palette.Length ];
		}
	}
}
