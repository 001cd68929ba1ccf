using System.Collections.Generic;
using System.Drawing;

using Solletra.IncuCyte.Models.Domain.PlateMaps;

#nullable enable

namespace Solletra.IncuCyte.Client.Models.PlateMaps
{
    /// <summary>
    /// A null replicate marks a well without one.
    /// </summary>
    public struct GridWellData
    {
        public Color color;
        public Replicate? replicate;
    }

    /// <summary>
    /// Rows and Columns give the grid size; well points are zero-based column and row indexes.
    /// </summary>
    public interface IPlateMapGrid
    {
        int Columns { get; }

        int Rows { get; }

        /// <summary>
        ///  Receives the data for the grid and creates blends of given colors.
        /// </summary>
        /// <param name="data">New colors the grid should display.</param>
        void SetWellData(IEnumerable<GridWellData> data);

        /// <summary>
        /// Creates truely final color for the given point
        /// </summary>
        /// <param name="p">Zero-based Cidx and Ridx</param>
        /// <returns>Final color to display</returns>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException" />
        Color GetFinalWellColor(Point p);
    }
}
