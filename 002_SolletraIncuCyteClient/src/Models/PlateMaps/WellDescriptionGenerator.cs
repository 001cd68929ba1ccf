using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.PlateMaps
{
    /// <summary>
    /// Colours of a plate map's replicates: each replicate takes the colour of its first item,
    /// paler the lower that item's concentration is among the map's concentrations of it.
    /// </summary>
    public static class WellDescriptionGenerator
    {
        /// <summary>
        /// The colour of a replicate with no items (a custom label only).
        /// </summary>
        static readonly Color LabelOnlyColor = Color.Gray;

        /// <summary>
        /// For each item of the map, its concentrations in ascending order.
        /// </summary>
        public static Dictionary<ReferenceItem, List<double>> BuildItemConcentrations(PlateMap map)
        {
            return map.Replicates
                .SelectMany(r => r.WellItems)
                .GroupBy(i => i.ReferenceItem)
                .ToDictionary(g => g.Key, g => g.Select(i => i.GetDilutableValue).Distinct().OrderBy(v => v).ToList());
        }

        public static Color GetReplicateColor(Replicate replicate, Dictionary<ReferenceItem, List<double>> itemConcentrations)
        {
            var item = replicate.WellItems.FirstOrDefault();
            if (item == null)
            {
                return LabelOnlyColor;
            }

            var color = item.ReferenceItem.Color;
            List<double> concentrations;
            if (!itemConcentrations.TryGetValue(item.ReferenceItem, out concentrations) || concentrations.Count < 2)
            {
                return color;
            }

            // The highest concentration keeps the item's colour; each step down mixes in more white.
            int rank = concentrations.IndexOf(item.GetDilutableValue);
            double white = 0.6 * (concentrations.Count - 1 - rank) / concentrations.Count;
            Func<int, int> mix = c => (int)Math.Round(c + (255 - c) * white);
            return Color.FromArgb(color.A, mix(color.R), mix(color.G), mix(color.B));
        }

        /// <summary>
        /// Shows the map on the grid: each well of a replicate takes the replicate's colour, the
        /// other wells stay white. Given available wells, only those show their replicate.
        /// </summary>
        public static void ApplyPlateMapToGrid(PlateMap map, IPlateMapGrid grid, IEnumerable<Swell> availableSwells = null)
        {
            var data = Enumerable.Range(0, grid.Rows * grid.Columns)
                .Select(i => new GridWellData { color = Color.White })
                .ToArray();
            var available = availableSwells == null ? null : new HashSet<Swell>(availableSwells);
            var itemConcentrations = BuildItemConcentrations(map);

            foreach (var replicate in map.Replicates)
            {
                var color = GetReplicateColor(replicate, itemConcentrations);
                foreach (var swell in replicate.WellAreas)
                {
                    if (swell.RowZeroBased >= grid.Rows || swell.ColumnZeroBased >= grid.Columns
                        || (available != null && !available.Contains(swell)))
                    {
                        continue;
                    }
                    data[swell.RowZeroBased * grid.Columns + swell.ColumnZeroBased] = new GridWellData { color = color, replicate = replicate };
                }
            }

            grid.SetWellData(data);
        }
    }
}
