/*
 * Hosts a grid of image points of interest alongside an editor panel for the selected row, and
 * re-raises the grid's and editor's events to the form's own subscribers. LoadContext must run
 * before row selection so that edit rights and archive state are known when the editor is built.
 * Closing hides the form instead of disposing it, so one instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.PictureShowing.ImageMarking;
using Solletra.Messaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public class CountingMarkGridForm : IcFormBase
    {
        #region Global

        /// <summary>
        /// Set true on a maximized resize and false on a normal one; a minimize leaves it
        /// unchanged, so it still holds the state the window had before it was minimized.
        /// </summary>
        public bool WasMaximized;

        /// <summary>
        /// One editor helper is reused for every selected mark; its details-changed event is wired
        /// once in the constructor.
        /// </summary>
        private ImageMarkDetailsEditorHelper _editor = new ImageMarkDetailsEditorHelper();


        #endregion Global

        /// <summary>
        /// Each event starts with an empty handler so it can be raised without a null check even
        /// when nobody subscribes.
        /// </summary>
        public event Action<List<VesselImageMark>> CountingMarksDeleted = _ => { };

        public event Action<BaseImageMark> GoToCountingMarkRequested = _ => { };

        public event Action<VesselImageMark> CountingMarkDetailsChanged = _ => { };

        public event Action MarksFiltered = () => { };

        /// <summary>
        /// These are set only by LoadContext; before that call, selection handling sees a null user
        /// and treats the image as not archived.
        /// </summary>
        private IncuCyte.Models.Domain.Users.User _currentUser;
        private IncuCyte.Models.Domain.Images.ScanVesselImageStackIdentifier _identifier;
        private bool _isArchive;

        private System.ComponentModel.IContainer components;
        private CountingMarkGridControl _imageMarkingGridControl;
        private Solletra.IncuCyte.Win.Controls.SnPanelWithEmptyText _editorPanel;
        private Solletra.Win.Controls.InformationBalloon _informationBalloon;

        public CountingMarkGridForm()
        {
            this._imageMarkingGridControl.MarksFiltered += new Action(this._imageMarkingGridControl_MarksFiltered);
            this._imageMarkingGridControl.SelectedMarkChanged += new Action<VesselImageMark>(this.MarkingGrid_SelectedMarkChanged);
            this._imageMarkingGridControl.CountingMarksDeleted += new Action<List<VesselImageMark>>(this._imageMarkingGridControl_CountingMarksDeleted);
            this._imageMarkingGridControl.GotoCountingMarkRequested += new Action<BaseImageMark>(this._imageMarkingGridControl_GotoCountingMarkRequested);
            this._editor.CountingMarkDetailsChanged += new Action<VesselImageMark>(this.Editor_CountingMarkDetailsChanged);
            this._imageMarkingGridControl.CountingMarkGridDetailsChanged += new Action<VesselImageMark>(this._imageMarkingGridControl_CountingMarkGridDetailsChanged);
            this.Resize += this.CountingMarkGridForm_Resize;

            // Replaces the designer's null message and 8.25pt font with a 12pt bold font in the
            // panel's own font family.
            this._editorPanel.EmptyMessage = "Empty";
            Font font = new Font(this._editorPanel.Font.FontFamily, 12, FontStyle.Bold);
            this._editorPanel.EmptyMessageFont = font;


            _editor.Dock = DockStyle.Fill;

            // POIManagerInfo builds a new explanation on each read, so the tip text is assembled
            // twice here.
            _informationBalloon.BalloonTitle = POIManagerInfo.Title;
            _informationBalloon.BalloonText = POIManagerInfo.Text;
        }

        /// <summary>
        /// Minimized is ignored on purpose, so WasMaximized keeps the last maximized or normal
        /// state.
        /// </summary>
        private void CountingMarkGridForm_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Maximized)
                WasMaximized = true;
            else if (WindowState == FormWindowState.Normal)
                WasMaximized = false;
        }

        private void _imageMarkingGridControl_MarksFiltered()
        {
            this.MarksFiltered();
        }

        private void _imageMarkingGridControl_CountingMarkGridDetailsChanged(VesselImageMark obj)
        {
            this.CountingMarkDetailsChanged(obj);
        }

        private void _imageMarkingGridControl_GotoCountingMarkRequested(BaseImageMark obj)
        {
            this.GoToCountingMarkRequested(obj);
        }

        private void _imageMarkingGridControl_CountingMarksDeleted(List<VesselImageMark> obj)
        {
            this.CountingMarksDeleted(obj);
        }

        private void Editor_CountingMarkDetailsChanged(VesselImageMark obj)
        {
           
            this.CountingMarkDetailsChanged(obj);
        }

        /// <summary>
        /// Clearing first means a null mark leaves the panel with no child controls instead of
        /// showing the previous mark's editor.
        /// </summary>
        private void MarkingGrid_SelectedMarkChanged(VesselImageMark mark)
        {
            this._editorPanel.Controls.Clear();
            
            if (mark == null)
            {
                return;
            }


            // Edit rights come from the mark and the user stored by LoadContext; the editor also
            // receives the archive flag.
            bool canEdit = mark.CanEditMarks(this._currentUser);
            this._editorPanel.Controls.Add(this._editor.GetControlForMark(mark, canEdit, this._isArchive));
            _imageMarkingGridControl.AllowScrollTo = true;        // We don't want scrolling allowed until someone selects a row.
        }


        public void AddMark(VesselImageMark mark)
        {
            _imageMarkingGridControl.AddMark(mark);
        }

        public void SelectMark(BaseImageMark mark )
        {
            _imageMarkingGridControl.SelectMarkInGrid(mark );
        }



        /// <summary>
        /// Cancelling the close keeps the form alive so it can be reopened. It is hidden only when
        /// the grid agrees its filters may be cleared; otherwise it stays open with its filters in
        /// place.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            e.Cancel = true;
            base.OnClosing(e);
            if (_imageMarkingGridControl.OkToClearFilters())
            {
                ClearColumnFilters();
                Hide();
            }
        }

        public void SyncMarksWithOverlay()
        {
            _imageMarkingGridControl.SyncMarksWithOverlay();
        }

        /// <summary>
        /// The marks are copied into a list before being handed to the grid.
        /// </summary>
        public void LoadContext( IEnumerable<VesselImageMark> marks, IncuCyte.Models.Domain.Users.User currentUser,
            IncuCyte.Models.Domain.Images.ScanVesselImageStackIdentifier ident, bool isWellVessel, bool isArchive, IncuCyteUserPreferences prefs )
        {
            _isArchive = isArchive;
            _currentUser = currentUser;
            _identifier = ident;
            _imageMarkingGridControl.LoadContext(marks.ToList(),isWellVessel,isArchive,prefs, _currentUser );
        }


        public void RefreshGrid()
        {
            _imageMarkingGridControl.RefreshGrid();
        }

        public void ClearColumnFilters()
        {
            _imageMarkingGridControl.ClearColumnFilters();
        }

        public bool IsMarkFiltered(VesselImageMark m)
        {
            return _imageMarkingGridControl.IsMarkFiltered(m);
        }


        #region Information Balloon
        /// <summary>
        /// The text describes the grid's behaviour to users: filtered-out points are not drawn in
        /// the vessel view or in exports, and filters are removed when the window closes.
        /// </summary>
        private InfoBubbleExplanation POIManagerInfo
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("•  Click on a row in the table to interact with a POI:");
                sb.AppendLine("     o  Enter a Label or add Notes");
                sb.AppendLine("     o  Navigate to it in the Vessel View using “Go To”");
                sb.AppendLine("     o  Select the POI for deletion");
                sb.AppendLine("     o  Note:  Start/End times cannot be edited here");
                sb.AppendLine("•  Filter POIs from the table.  If a POI is not displayed in the table, then:");
                sb.AppendLine("     o  It will not appear in the Vessel View image");
                sb.AppendLine("     o  It will not appear when an image is exported");
                sb.AppendLine("• POI filters are automatically removed when this window is closed");
                sb.AppendLine();

                return new InfoBubbleExplanation("Tips for Managing Points of Interest", sb.ToString());
            }
        }


        #endregion Information Balloon

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the left 736 pixels and the 248-pixel editor panel sits to its right at
        /// x=742. The 16x16 information balloon is pinned to the bottom-right corner by its
        /// anchors.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._editorPanel = new Solletra.IncuCyte.Win.Controls.SnPanelWithEmptyText();
            this._imageMarkingGridControl = new CountingMarkGridControl();
            this._informationBalloon = new Solletra.Win.Controls.InformationBalloon();
            this.SuspendLayout();
            // 
            // _editorPanel
            // 
            this._editorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._editorPanel.EmptyMessage = null;
            this._editorPanel.EmptyMessageFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._editorPanel.Location = new System.Drawing.Point(742, 0);
            this._editorPanel.Name = "_editorPanel";
            this._editorPanel.Size = new System.Drawing.Size(248, 561);
            this._editorPanel.TabIndex = 1;
            // 
            // _imageMarkingGridControl
            // 
            this._imageMarkingGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._imageMarkingGridControl.Location = new System.Drawing.Point(0, 0);
            this._imageMarkingGridControl.Name = "_imageMarkingGridControl";
            this._imageMarkingGridControl.Padding = new System.Windows.Forms.Padding(3);
            this._imageMarkingGridControl.Size = new System.Drawing.Size(736, 596);
            this._imageMarkingGridControl.TabIndex = 0;
            // 
            // _informationBalloon
            // 
            this._informationBalloon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._informationBalloon.BalloonText = "";
            this._informationBalloon.BalloonTitle = "";
            this._informationBalloon.CustomIcon = null;
            this._informationBalloon.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._informationBalloon.Location = new System.Drawing.Point(974, 567);
            this._informationBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._informationBalloon.Name = "_informationBalloon";
            this._informationBalloon.Size = new System.Drawing.Size(16, 16);
            this._informationBalloon.TabIndex = 2;
            // 
            // CountingMarkGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1004, 600);
            this.Controls.Add(this._informationBalloon);
            this.Controls.Add(this._editorPanel);
            this.Controls.Add(this._imageMarkingGridControl);
            this.MinimumSize = new System.Drawing.Size(800, 400);
            this.Name = "CountingMarkGridForm";
            this.Text = "Image Points of Interest";
            this.ResumeLayout(false);
        }
    }
}
