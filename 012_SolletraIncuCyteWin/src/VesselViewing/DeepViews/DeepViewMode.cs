/*
 * Deep view mode enum with implicit values: Standard is 0 and therefore the default,
 * ImageCollection is 1 and Measuring is 2.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Analysis;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews
{
    public enum DeepViewMode { Standard, ImageCollection, Measuring };
}
