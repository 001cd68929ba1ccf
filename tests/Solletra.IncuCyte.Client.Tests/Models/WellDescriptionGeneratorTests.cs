/*
 * Applies a plate map to a grid that only records the well data it is given and looks colours up
 * at index Y * Columns + X. This shows where each well of a 2-row, 3-column map lands and what
 * colour it gets.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Client.Models.PlateMaps;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Models
{
    /// <summary>
    /// The vessel information view shows the vessel's plate map on a plate map grid.
    /// </summary>
    public class WellDescriptionGeneratorTests
    {
        /// <summary>
        /// Its 3 columns × 2 rows give 6 cells, matching PlateMap(2, 3). Swell (1, 2) lands at
        /// index 1 * 3 + 2 = 5, and Swell (0, 1) at index 1.
        /// </summary>
        private class RecordingGrid : IPlateMapGrid
        {
            public int Columns => 3;
            public int Rows => 2;
            public GridWellData[] Data = new GridWellData[0];
            public void SetWellData(IEnumerable<GridWellData> data) => Data = data.ToArray();
            public Color GetFinalWellColor(Point p) => Data[p.Y * Columns + p.X].color;
        }

        [Fact]
        public void ReplicateWellsTakeTheirColourAtTheirGridPositionAndUnavailableWellsStayBlank()
        {
            var map = new PlateMap(2, 3);
            var cells = new CellType("A549", "A549", Color.Blue);
            map.ReferenceItemManager.Add(cells);
            // Only these two wells are loaded, so the cell type added next colours indexes 5 and
            // 1. The other four cells stay white with no replicate.
            map.WellSetEditor.LoadWells(new[] { new Swell(1, 2), new Swell(0, 1) });
            map.WellSetEditor.Add(new WellCellType(cells, 1, 100, null));
            var grid = new RecordingGrid();

            WellDescriptionGenerator.ApplyPlateMapToGrid(map, grid);

            Assert.Equal(6, grid.Data.Length);
            Assert.Equal(Color.Blue.ToArgb(), grid.GetFinalWellColor(new Point(2, 1)).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), grid.GetFinalWellColor(new Point(1, 0)).ToArgb());
            Assert.Null(grid.Data[0].replicate);
            // Point (0, 1) is index 3, a well that was never loaded.
            Assert.Equal(Color.White.ToArgb(), grid.GetFinalWellColor(new Point(0, 1)).ToArgb());

            // The third argument limits the wells to Swell (0, 1). Index 1 keeps its replicate,
            // while index 5 loses its replicate and shows white.
            WellDescriptionGenerator.ApplyPlateMapToGrid(map, grid, new[] { new Swell(0, 1) });

            Assert.NotNull(grid.Data[1].replicate);
            Assert.Null(grid.Data[5].replicate);
            Assert.Equal(Color.White.ToArgb(), grid.GetFinalWellColor(new Point(2, 1)).ToArgb());
        }
    }
}
