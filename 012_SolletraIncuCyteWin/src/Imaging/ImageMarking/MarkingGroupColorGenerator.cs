using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
	/// <summary>
	/// Picks the colour of a new mark group from the default palette: the first palette colour no
	/// group uses yet, or, once all are taken, the palette again in turn.
	/// </summary>
	public static class MarkingGroupColorGenerator
	{
		public static Color CreateDefaultGroupColor(IList<Color> usedColors)
		{
			var palette = IncuCyteConstants.ImageMarking.DefaultGroupColors;
			var used = new HashSet<int>(usedColors.Select(c => c.ToArgb()));
			foreach (var color in palette)
			{
				if (!used.Contains(color.ToArgb())) return color;
			}
			return palette[usedColors.Count % palette.Length];
		}
	}
}
