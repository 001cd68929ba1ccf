/*
 * Hands out distinct colors from one shared static preference list: four chosen colors first, then
 * every public static Color property found by reflection. GetNextColor returns the first color not
 * marked as used and marks it, FreeColor unmarks one, and Reset unmarks all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
  public static class ColorProvider
  {
    static ColorProvider()
    {
      _colors = new List<Color>
      {
        Color.DarkSlateBlue,
        Color.DodgerBlue,
        Color.SaddleBrown,
        Color.DeepPink
      };
      _colors.AddRange(GetAllRemainingColors());
    }

    public static void FreeColor(Color color)
    {
      _usedColors.Remove(color);
    }

    public static Color GetNextColor()
    {
      // First throws InvalidOperationException once every listed color is in use. The four leading
      // colors reappear in the reflected tail, but Contains also skips those duplicates while the
      // first copy is in use.
      Color nextColor = _colors.First(x => !_usedColors.Contains(x));

      _usedColors.Add(nextColor);

      return nextColor;
    }

    private static IEnumerable<Color> GetAllRemainingColors()
    {
      return typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public).Where(p => p.PropertyType == typeof(Color)).Select(x => (Color)x.GetValue(null, null));
    }

    public static void Reset()
    {
      _usedColors.Clear();
    }

    private static readonly List<Color> _colors;
    private static readonly List<Color> _usedColors = new List<Color>();
  }
}
