/*
 * Opens a non-modal window that shows one scan image at full resolution in a scroll-and-zoom
 * picture box. The title gives the scan time, an optional vessel label, the swell and the site
 * position. Callers go through the static Show, which builds the form with the private constructor
 * and returns without waiting. The constructor checks its inputs, sets the title and loads the
 * image. OnLoad later sizes the window to the image, adds room for visible scroll bars, caps it at
 * the screen's working area and centers it.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.DragDrop;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.PictureShowing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class LargeImageForm : IcFormBase
    {
        #region Generated Code

        private System.ComponentModel.IContainer components;
        private Solletra.Win.PictureShowing.ScrollableZoomPictureBox _scrollableZoomPictureBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._scrollableZoomPictureBox = new Solletra.Win.PictureShowing.ScrollableZoomPictureBox();
            this.SuspendLayout();
            // 
            // _scrollableZoomPictureBox
            // 
            this._scrollableZoomPictureBox.AllowZoom = false;
            this._scrollableZoomPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollableZoomPictureBox.Location = new System.Drawing.Point(0, 0);
            this._scrollableZoomPictureBox.Name = "_scrollableZoomPictureBox";
            this._scrollableZoomPictureBox.Size = new System.Drawing.Size(184, 162);
            this._scrollableZoomPictureBox.StretchImage = false;
            this._scrollableZoomPictureBox.TabIndex = 1;
            this._scrollableZoomPictureBox.Text = "scrollableZoomPictureBox";
            // 
            // LargeImageForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(184, 162);
            this.Controls.Add(this._scrollableZoomPictureBox);
            this.MinimumSize = new System.Drawing.Size(200, 200);
            this.Name = "LargeImageForm";
            this.Text = "Full Resolution Image";
            this.ResumeLayout(false);

        }

        #endregion Generated Code

        #region Public Methods

        public static void Show(Image image, bool createCopy, IScanVesselImageStackIdentifier identifier, ScanVessel vessel)
        {
            var form = new LargeImageForm(image, createCopy, identifier, vessel);
            form.Show();
        }

        #endregion

        #region Construction

        private LargeImageForm(Image image, bool createCopy, IScanVesselImageStackIdentifier identifier, ScanVessel vessel)
        {
            SnAssert.NotNull(image, identifier, vessel);
            // The scan pattern must also exist because the title needs ImagesPerSwell.
            SnAssert.NotNull(vessel.ScanPattern());

            var stringLabel = string.Empty;
            if (!string.IsNullOrEmpty(vessel.Documentation().Label))
            {
                stringLabel = vessel.Documentation().Label;
            }

            // An empty or null label drops both the separator and the label, so the time runs
            // straight into the swell. The site is shown one-based: ValueZeroBased 0 of 4 images
            // reads "Image 1 of 4".
            Text = string.Format(
                "{0}{1}{2} | {3} | Image {4} of {5}",
                    identifier.ScanDateTime.ToDateTime().ToString("h:mm tt on MM/dd/yyyy"),
                    !string.IsNullOrEmpty(stringLabel) ? " | " : string.Empty,
                    stringLabel,
                    identifier.Swell,
                    identifier.SwellSite.ValueZeroBased + 1,
                    vessel.ScanPattern().ImagesPerSwell
            );

            IcDragDrops.InitScrollableZoomPictureBox(_scrollableZoomPictureBox);
            _scrollableZoomPictureBox.SetImage(image, createCopy);
            _scrollableZoomPictureBox.TooltipProvider = new TooltipProvider();

        }
        #endregion Construction

        #region Event Handling

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Sizing is skipped in the designer.
            if (DesignMode) return;

            // Capping MaximumSize first means the ClientSize assignments below cannot grow the
            // window past the working area of the screen that shows it.
            MaximumSize = Screen.FromControl(this).WorkingArea.Size;

            // The client area is first set to the image size so the docked picture box can decide
            // whether it still needs scroll bars. Each visible bar then adds its thickness; for
            // example, an 800×600 image with a 17 px vertical bar becomes 817×600.
            ClientSize = _scrollableZoomPictureBox.ImageSize;
            var size = ClientSize;

            if (_scrollableZoomPictureBox.VerticalScroll.Visible)
            {
                size.Width += SystemInformation.VerticalScrollBarWidth;
            }

            if (_scrollableZoomPictureBox.HorizontalScroll.Visible)
            {
                size.Height += SystemInformation.HorizontalScrollBarHeight;
            }

            ClientSize = size;

            CenterToScreen();
        }

        #endregion Event Handling
    }
}
