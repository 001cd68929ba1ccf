/*
 * Shows up to three scan trays of a ScanLayout stacked in a DevExpress table layout and forwards
 * mouse events on their cutouts. Setting ScanLayout calls UpdateScanLayout, which picks the tray
 * controls in use, sizes their table rows and chooses single- or triple-wide row heights. It then
 * resizes the in-use trays and centers them horizontally. trayControlsInUse is the state all those
 * steps share, and resizing and invalidation are passed on to the child tray controls.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.MainViews.ViewCompletedScans
{
    /// <summary>
    /// A control to show scan layouts
    /// </summary>
    public class ScanLayoutControl : IcControlBase
    {
        /// <summary>
        /// Holds the three designer tray controls in index order. Index 0 is shown in the bottom
        /// table row and index 2 in the top row; see GetRowStyle.
        /// </summary>
        List<ScanTrayControl> _trayControls = new List<ScanTrayControl>();
        /// <summary>
        /// Subset of _trayControls that are to be shown. UpdateScanLayout rebuilds it, and row
        /// sizing, resizing and centering read it.
        /// </summary>
        List<ScanTrayControl> trayControlsInUse = new List<ScanTrayControl>();
        Color selectionColor = Color.Pink;

        public ScanLayoutControl()
        {
#pragma warning disable
            var aspectSizer = new AspectRatioPreservingSizer();
#pragma warning restore

            _trayControls.AddRange(new ScanTrayControl[] { _trayControl0, _trayControl1, _trayControl2 });
            foreach (var trayControl in _trayControls)
                trayControlsInUse.Add(trayControl);

            originalSize = Size;
        }

        /// <summary>
        /// Return the tray controls
        /// </summary>
        public List<ScanTrayControl> TrayControls { get { return _trayControls; } }

        ScanLayout scanLayout;

        /// <summary>
        /// The associated scan layout
        /// </summary>
        public ScanLayout ScanLayout
        {
            get { return scanLayout; }
            // Any assignment rebuilds the tray display at once, even one that sets the same layout
            // again.
            set
            {
                scanLayout = value;
                UpdateScanLayout();
            }
        }

        /// <summary>
        /// The color of a selection on the control
        /// </summary>
        public Color SelectionColor
        {
            get { return selectionColor; }
            // Pushed to all three tray controls, including those not in use.
            set
            {
                selectionColor = value;
                foreach (var tc in _trayControls)
                    tc.SelectionColor = value;
            }
        }

        /// <summary>
        /// Update the control after the layout changes
        /// </summary>
        public void UpdateScanLayout()
        {
            // With no layout, all three controls get ScanTray.Empty and count as in use, so they
            // stay visible but are disabled in the loop below.
            if (ScanLayout != null)
                LoadTrayControlsInUse();
            else
            {
                trayControlsInUse.Clear();
                foreach (var control in _trayControls)
                {
                    control.Tray = ScanTray.Empty;
                    trayControlsInUse.Add(control);
                }
            }

            // Set to true if any in-use tray is one that a Drawer does not fit exactly three of. A
            // single such tray switches the whole control to ConfigureForTripleWide.
            var tripleWide = false;
            foreach (var tc in _trayControls)
            {
                tc.Enabled = tc.Tray == ScanTray.Empty ? false : true;
                if (trayControlsInUse.Contains(tc) && new Drawer().FitsHowMany(tc.Tray) != 3)
                    tripleWide = true;
            }

            // The Configure call after this sets all three row heights again, so its values are
            // the ones the layout ends with. The Visible and Enabled states set here remain.
            AlignTrayLayoutPanelRowsWithTrayControlsInUse();
            if (tripleWide)
                ConfigureForTripleWide();
            else
                ConfigureForSingleWide();

            // Runs last so sizing sees the final rows and visibility.
            ResizeTrayControlsInUse();
        }

        void ConfigureForSingleWide()
        {
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = 100.0f / 3;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 100.0f / 3;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 100.0f / 3;
        }

        /// <summary>
        /// Gives the whole height to row 2, the bottom row, which GetRowStyle maps to
        /// _trayControl0. Rows 0 and 1 collapse to zero.
        /// </summary>
        void ConfigureForTripleWide()
        {
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = 0.0;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[1].Height = 0.0;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[2].Height = 100.0;
        }

        /// <summary>
        /// Child tray controls are invalidated too, so a repaint of this control redraws every
        /// tray, whether in use or not.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            foreach (var tc in _trayControls)
                tc.Invalidate();
            base.OnInvalidated(e);
        }

        public event ScanTrayControl.TrayControlMouseEventHandler CutoutMouseDown;
        public event ScanTrayControl.TrayControlMouseEventHandler CutoutMouseMove;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeTrayControlsInUse();
        }

        void ResizeTrayControlsInUse()
        {
            foreach (var tc in trayControlsInUse)
                tc.AlignWithParentResize();

            CenterTraysIncControl();
        }

        /// <summary>
        /// Sets this control's width to the widest in-use tray plus 50 pixels on each side, and
        /// moves every in-use tray to x = 50 while keeping its y. For example, a widest tray of 407
        /// gives Width 507, and (507 − 407) / 2 = 50. If no tray has a width, nothing changes.
        /// </summary>
        void CenterTraysIncControl()
        {
            int maxWidth = 0;
            int totalHeight = 0;
            foreach (var trayControl in trayControlsInUse)
            {
                if (trayControl.Width > maxWidth)
                    maxWidth = trayControl.Width;
                totalHeight += trayControl.Height;
            }

            if (maxWidth > 0)
            {
                const int spacing = 50;
                Width = maxWidth + 2 * spacing;
                var maxWidthDiff = Width - maxWidth;
                foreach (var trayControl in trayControlsInUse)
                    trayControl.Location = new Point(0 + maxWidthDiff / 2, trayControl.Location.Y);
            }
        }

        void AlignTrayLayoutPanelRowsWithTrayControlsInUse()
        {
            if (_trayControls.Count > 0)
            {
                foreach (var trayControl in _trayControls)
                {
                    var heightRatio = 0.0f; // collapsed
                    if (trayControlsInUse.Contains(trayControl))
                        heightRatio = (float)trayControl.Tray.Size.Height / _trayControls.Count / ScanTray.Empty.Size.Height;

                    var retVal = GetRowStyle(trayControl);
                    retVal.Height = heightRatio * 100.0f;
                    trayControl.Visible = trayControlsInUse.Contains(trayControl);
                    trayControl.Enabled = trayControlsInUse.Contains(trayControl);
                }

            }
        }

        /// <summary>
        /// Reverses the list index into a row index. With three controls, control 0 maps to row 2,
        /// control 1 to row 1 and control 2 to row 0, matching where the designer placed their
        /// panels.
        /// </summary>
        RowDefinition GetRowStyle(ScanTrayControl tc)
        {
            var rowIndex = _trayControls.Count - 1 - _trayControls.IndexOf(tc);
            return _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[rowIndex];
        }

        /// <summary>
        /// Fills the first n controls with the layout's trays in order, so the layout must have at
        /// most three trays. Controls past n keep their previous Tray but drop out of the in-use
        /// list, so they end up hidden.
        /// </summary>
        void LoadTrayControlsInUse()
        {
            trayControlsInUse.Clear();
            for (int i = 0; i < scanLayout.Trays.Count(); ++i)
            {
                _trayControls[i].Tray = scanLayout.Trays.ElementAt(i);
                trayControlsInUse.Add(_trayControls[i]);
                _trayControls[i].Invalidate();
            }
        }

        void trayControl_CutoutMouseDown(
            ScanTrayControl trayControl, ScanTrayControl.TrayControlMouseEventArgs e)
        {
            // Clears the selected context on every tray first, so only one tray shows a selection.
            // A left press on a cutout with a vessel then makes that cutout the sole selection.
            _trayControls.ForEach(c => { c.SelectedContext = null; });

            if (e.Button == MouseButtons.Left)
            {
                var vessel = e.Cutout?.Vessel;
                if (vessel != null)
                {
                    trayControl.SelectedCutouts.Clear();
                    trayControl.SelectedCutouts.Add(e.Cutout);
                    trayControl.SelectedContext = vessel;
                    trayControl.Invalidate();
                }
            }

            // Forwarded for any button, even when nothing was selected.
            if (CutoutMouseDown != null)
                CutoutMouseDown(trayControl, e);
        }

        void trayControl_CutoutMouseMove(
            ScanTrayControl trayControl, ScanTrayControl.TrayControlMouseEventArgs e)
        {
            // Passes the move straight to subscribers, with the tray control it came from.
            if (CutoutMouseMove != null)
                CutoutMouseMove(trayControl, e);
        }

        #region Generated Code
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this.panel0 = new DevExpress.XtraEditors.PanelControl();
            this._trayControl0 = new Solletra.IncuCyte.Win.ScanTrayControl();
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this._trayControl1 = new Solletra.IncuCyte.Win.ScanTrayControl();
            this.panel2 = new DevExpress.XtraEditors.PanelControl();
            this._trayControl2 = new Solletra.IncuCyte.Win.ScanTrayControl();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._trayLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this._trayLayoutControlItem0 = new DevExpress.XtraLayout.LayoutControlItem();
            this._trayLayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panel0)).BeginInit();
            this.panel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trayControl0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trayControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trayControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel0
            // 
            this.panel0.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel0.Controls.Add(this._trayControl0);
            this.panel0.Location = new System.Drawing.Point(2, 382);
            this.panel0.Margin = new System.Windows.Forms.Padding(0);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(403, 161);
            this.panel0.TabIndex = 77;
            // 
            // _trayControl0
            // 
            this._trayControl0.FlaskColor = System.Drawing.Color.PapayaWhip;
            this._trayControl0.Location = new System.Drawing.Point(0, 0);
            this._trayControl0.Margin = new System.Windows.Forms.Padding(0);
            this._trayControl0.MetricTypeName = "";
            this._trayControl0.Name = "_trayControl0";
            this._trayControl0.PlateColor = System.Drawing.Color.PapayaWhip;
            this._trayControl0.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(164)))));
            this._trayControl0.Size = new System.Drawing.Size(407, 183);
            this._trayControl0.TabIndex = 78;
            this._trayControl0.TabStop = false;
            this._trayControl0.CutoutMouseDown += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseDown);
            this._trayControl0.CutoutMouseMove += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseMove);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this._trayControl1);
            this.panel1.Location = new System.Drawing.Point(2, 197);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(403, 161);
            this.panel1.TabIndex = 78;
            // 
            // _trayControl1
            // 
            this._trayControl1.FlaskColor = System.Drawing.Color.PapayaWhip;
            this._trayControl1.Location = new System.Drawing.Point(0, 0);
            this._trayControl1.Margin = new System.Windows.Forms.Padding(0);
            this._trayControl1.MetricTypeName = "";
            this._trayControl1.Name = "_trayControl1";
            this._trayControl1.PlateColor = System.Drawing.Color.PapayaWhip;
            this._trayControl1.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(164)))));
            this._trayControl1.Size = new System.Drawing.Size(407, 183);
            this._trayControl1.TabIndex = 76;
            this._trayControl1.TabStop = false;
            this._trayControl1.CutoutMouseDown += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseDown);
            this._trayControl1.CutoutMouseMove += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseMove);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel2.Controls.Add(this._trayControl2);
            this.panel2.Location = new System.Drawing.Point(2, 12);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(403, 161);
            this.panel2.TabIndex = 79;
            // 
            // _trayControl2
            // 
            this._trayControl2.FlaskColor = System.Drawing.Color.PapayaWhip;
            this._trayControl2.Location = new System.Drawing.Point(0, 0);
            this._trayControl2.Margin = new System.Windows.Forms.Padding(0);
            this._trayControl2.MetricTypeName = "";
            this._trayControl2.Name = "_trayControl2";
            this._trayControl2.PlateColor = System.Drawing.Color.PapayaWhip;
            this._trayControl2.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(237)))), ((int)(((byte)(164)))));
            this._trayControl2.Size = new System.Drawing.Size(407, 183);
            this._trayControl2.TabIndex = 77;
            this._trayControl2.TabStop = false;
            this._trayControl2.CutoutMouseDown += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseDown);
            this._trayControl2.CutoutMouseMove += new Solletra.IncuCyte.Win.ScanTrayControl.TrayControlMouseEventHandler(this.trayControl_CutoutMouseMove);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this.panel0);
            this._layoutControl.Controls.Add(this.panel1);
            this._layoutControl.Controls.Add(this.panel2);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2602, 326, 594, 539);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(407, 555);
            this._layoutControl.TabIndex = 79;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._trayLayoutControlItem2,
            this._trayLayoutControlItem0,
            this._trayLayoutControlItem1});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 33.33333333333333;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition2.Height = 33.33333333333333;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 33.33333333333333;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(407, 555);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _trayLayoutControlItem2
            // 
            this._trayLayoutControlItem2.Control = this.panel0;
            this._trayLayoutControlItem2.Location = new System.Drawing.Point(0, 370);
            this._trayLayoutControlItem2.Name = "_trayLayoutControlItem2";
            this._trayLayoutControlItem2.OptionsTableLayoutItem.RowIndex = 2;
            this._trayLayoutControlItem2.Size = new System.Drawing.Size(407, 185);
            this._trayLayoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            this._trayLayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this._trayLayoutControlItem2.TextVisible = false;
            // 
            // _trayLayoutControlItem0
            // 
            this._trayLayoutControlItem0.Control = this.panel2;
            this._trayLayoutControlItem0.Location = new System.Drawing.Point(0, 0);
            this._trayLayoutControlItem0.Name = "_trayLayoutControlItem0";
            this._trayLayoutControlItem0.Size = new System.Drawing.Size(407, 185);
            this._trayLayoutControlItem0.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            this._trayLayoutControlItem0.TextSize = new System.Drawing.Size(0, 0);
            this._trayLayoutControlItem0.TextVisible = false;
            // 
            // _trayLayoutControlItem1
            // 
            this._trayLayoutControlItem1.Control = this.panel1;
            this._trayLayoutControlItem1.Location = new System.Drawing.Point(0, 185);
            this._trayLayoutControlItem1.Name = "_trayLayoutControlItem1";
            this._trayLayoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
            this._trayLayoutControlItem1.Size = new System.Drawing.Size(407, 185);
            this._trayLayoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 10);
            this._trayLayoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this._trayLayoutControlItem1.TextVisible = false;
            // 
            // ScanLayoutControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this._layoutControl);
            this.Name = "ScanLayoutControl";
            this.Size = new System.Drawing.Size(407, 555);
            ((System.ComponentModel.ISupportInitialize)(this.panel0)).EndInit();
            this.panel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._trayControl0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._trayControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._trayControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trayLayoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraEditors.PanelControl panel0;
        private ScanTrayControl _trayControl0;
        private DevExpress.XtraEditors.PanelControl panel1;
        private ScanTrayControl _trayControl1;
        private DevExpress.XtraEditors.PanelControl panel2;
        private ScanTrayControl _trayControl2;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _trayLayoutControlItem2;
        private LayoutControlItem _trayLayoutControlItem1;
        private LayoutControlItem _trayLayoutControlItem0;
        private readonly SizeF originalSize;
        #endregion
    }
}
