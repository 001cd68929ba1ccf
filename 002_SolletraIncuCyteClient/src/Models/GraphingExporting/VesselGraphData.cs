/*
 * An immutable bundle for a vessel graph: the grid dimensions, trace data, titles and user
 * preferences.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class VesselGraphData
    {
        public VesselGraphData(int columns, int rows, MiniTraceData[] data, List<string> titles, IncuCyteUserPreferences preferences)
        {
            // Data, titles and preferences must not be null. Columns and rows are stored as given,
            // and the array and list are kept by reference.
            SnAssert.NotNull(data, titles, preferences);
            Columns = columns;
            Rows = rows;
            Data = data;
            Titles = titles;
            Preferences = preferences;
        }

        public int Columns { get; }
        public int Rows { get; }

        public MiniTraceData[] Data { get; }
        public List<string> Titles { get; }
        public IncuCyteUserPreferences Preferences { get; }
    }
}
