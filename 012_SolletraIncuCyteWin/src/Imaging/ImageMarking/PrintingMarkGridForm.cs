/*
 * Hosts the printing-mark grid control. The grid's delete and go-to requests are re-raised as this
 * form's own events, and marks, selection, refresh and filter clearing are passed down to the
 * grid. Closing only hides the form, so the same instance, along with its grid, can be shown
 * again. WasMaximized records whether the window was last maximized or normal, and LoadContext
 * fills the grid before use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking {
    public partial class PrintingMarkGridForm : IcFormBase {
        /// <summary>
        /// Both events start with empty handlers, so they can be raised with no null check even
        /// when nothing subscribes.
        /// </summary>
        public event Action<List<PrintingMark>> PrintingMarksDeleted = a => { };
        public event Action<BaseImageMark> GoToPrintingMarkRequested = a => { };
        public bool WasMaximized;
        private ScanVesselImageStackIdentifier _identifier;

        public PrintingMarkGridForm() {
            _pmGridControl.PrintingMarksDeleted += _pmGridControl_PrintingMarksDeleted;
            _pmGridControl.GoToPrintingMarkRequested += _pmGridControl_GoToPrintingMarkRequested;
            Resize += PrintingMarkGridForm_Resize;
        }

        /// <summary>
        /// A minimized window leaves WasMaximized unchanged, keeping the state from before
        /// minimizing.
        /// </summary>
        private void PrintingMarkGridForm_Resize(object sender, EventArgs e) {
            if (WindowState == FormWindowState.Maximized) {
                WasMaximized = true;
            } else if (WindowState == FormWindowState.Normal) {
                WasMaximized = false;
            }
        }

        private void _pmGridControl_GoToPrintingMarkRequested(BaseImageMark mark) {
            GoToPrintingMarkRequested(mark);
        }

        private void _pmGridControl_PrintingMarksDeleted(List<PrintingMark> marks)
        {
            PrintingMarksDeleted(marks);
        }

        public void AddMark(PrintingMark mark) {
            _pmGridControl.AddMark(mark);
        }

        public void SelectMark(BaseImageMark mark) {
            _pmGridControl.SelectMarkInGrid(mark);
        }

        protected override void OnClosing(CancelEventArgs e) {
            // Cancelling turns every close into a hide, so the form is never disposed through
            // closing.
            e.Cancel = true;
            base.OnClosing(e);
            this.Hide();
        }

        /// <summary>
        /// The marks are copied to a list before being passed to the grid; the identifier is stored
        /// only on the form.
        /// </summary>
        public void LoadContext(IEnumerable<PrintingMark> marks, User currentUser, ScanVesselImageStackIdentifier ident, bool isWellVessel) {
            _identifier = ident;
            _pmGridControl.LoadContext(marks.ToList(), isWellVessel, currentUser);
        }

        public void RefreshGrid()
        {
            _pmGridControl.RefreshGrid();
        }

        public void ClearColumnFilters()
        {
            _pmGridControl.ClearColumnFilters();
        }
    }
}
