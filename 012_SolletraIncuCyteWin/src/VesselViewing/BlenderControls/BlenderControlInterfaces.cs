/*
 * Blender control contracts: acquired channel type codes, a channel index, and a compact control
 * that paints itself from nav bar custom-draw arguments and a pen and handles mouse input.
 */
using Solletra.IncuCyte.Win.Controls;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

using DevExpress.XtraCharts;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    /// <summary>
    /// Implicit values are Phase 0, Color1 1 and Color2 2.
    /// </summary>
    public enum AcquiredBlenderControlTypeCode { Phase, Color1, Color2 }

    public interface IAcquiredBlenderControlIndex
    {
        int ChannelIndex { get; }
    }

    public interface ICompactBlenderControl
    {
        bool Visible { get; }
        Size Size { get; }
        void DrawControl( DevExpress.XtraNavBar.ViewInfo.CustomDrawObjectEventArgs e, Pen buttonPen );
        /// <summary>
        /// Button down, button up, click and hover return bool, while MouseMoved and MouseLeft
        /// return nothing.
        /// </summary>
        bool MouseButtonDown( MouseEventArgs e );
        bool MouseButtonUp( MouseEventArgs e );
        bool MouseClicked( MouseEventArgs e );
        void MouseMoved( MouseEventArgs e );
        void MouseLeft();
        bool MouseHoverHandled(Point loc);
        string ToolTipText { get; set;}
    }
}
