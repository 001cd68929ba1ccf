/*
 * Plate map paint mode enum, with Screen as 0 and therefore the default, and a mouse event
 * delegate that also carries the affected wells as a sequence of Points.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Data;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    public enum PlateMapPaintMode
    {
        Screen,
        Print,
        Edit,
    }

    public delegate void WellsEventHandler( object sender, System.Windows.Forms.MouseEventArgs e, IEnumerable<Point> wells );
}
