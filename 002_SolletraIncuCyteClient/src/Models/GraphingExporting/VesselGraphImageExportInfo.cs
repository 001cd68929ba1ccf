/*
 * Settable options for exporting a vessel graph as an image: the trace grid, titles, font family,
 * largest font size, default color, and flags for a logarithmic Y axis and plate map colors.
 */
using System.Collections.Generic;
using System.Drawing;

using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class VesselGraphImageExportInfo
    {
        public MiniTraceGrid Grid { get; set; }
        public List<string> Titles { get; set; }
        public float LargestFont { get; set; }
        public FontFamily FontFamily { get; set; }
        public Color DefaultColor { get; set; }
        public bool LogarithmicYAxis { get; set; }
        public bool PlateMapColors { get; set; }
    }
}
