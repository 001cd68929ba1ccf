/*
 * Hosts one CalTestViewerControl that fills the whole form and passes both LoadContext overloads
 * through to it. The form also brings itself to the front each time it becomes visible.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Diagnostics;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Admin.CalTestViewer {
    /// Purpose:
    /// A wrapper form for the control 'CalTestViewerControl'
    public class CalTestViewerForm : IcFormBase {
        private IContainer components;

        public CalTestViewerForm() {
            MinimumSize = new Size(1071, 643);
            this.IcSizeToWorkingAreaWithMaxHeight();
        }

        /// <summary>
        /// Unlike the three-argument overload, this call is not wrapped in a CursorChangeRestorer.
        /// </summary>
        public void LoadContext(IViewableCalTestApi api) { _calTestViewerControl.LoadContext(api); }

        protected override void OnLoad(System.EventArgs e) { base.OnLoad(e); }

        protected override void OnVisibleChanged(System.EventArgs e) {
            base.OnVisibleChanged(e);
            // Only the change to visible raises the form; hiding it leaves the z-order as it is.
            if (Visible) { BringToFront(); }
        }

        public void LoadContext(IViewableCalTestApi iViewableCalTestApi, CalTestTypeCode calTestTypeCode, int calTestID) {
            // The using block disposes the restorer when the load returns or throws.
            using (new CursorChangeRestorer()) { _calTestViewerControl.LoadContext(iViewableCalTestApi, calTestTypeCode, calTestID); }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The control is docked with Fill, so it follows the client area. AutoScaleMode.None keeps
        /// these pixel sizes from being rescaled.
        /// </summary>
        protected override void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof(CalTestViewerForm));
            _calTestViewerControl = new CalTestViewerControl();
            SuspendLayout();
            //
            // _calTestViewerControl
            //
            _calTestViewerControl.Dock = DockStyle.Fill;
            _calTestViewerControl.Location = new Point(0, 0);
            _calTestViewerControl.Name = "_calTestViewerControl";
            _calTestViewerControl.Size = new Size(1086, 807);
            _calTestViewerControl.TabIndex = 0;
            //
            // CalTestViewerForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1086, 807);
            Controls.Add(_calTestViewerControl);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "CalTestViewerForm";
            Text = "Calibration Test Viewer";
            ResumeLayout(false);
        }
        #region Designer Members

        private Win.MainViews.Admin.CalTestViewer.CalTestViewerControl _calTestViewerControl;

        #endregion
    }
}
