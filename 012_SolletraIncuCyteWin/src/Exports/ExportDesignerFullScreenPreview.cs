/*
 * Shows an exported image at actual size, centred on a borderless form, with a banner above it
 * that warns when the image is bigger than the picture area or when a large movie is flagged. The
 * constructor stores the image and flags. OnLoad then picks the banner's text and colours, and
 * each repaint of the picture box draws the banner onto it. Clicks and key releases close the form
 * unless confirmation is required, while the close button closes it in every case.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.Exports
{
    public class ExportDesignerFullScreenPreview : IcFormBase
    {
        const string TooLargeImageMessage = "Image is {0} than the screen.  Consider its end use and reduce the Scaling and/or Cropping if it is oversized.  {1}";
        const string MovieWarningWhenTooLargeImageMessage = "A movie of this width and height will likely overwhelm your computer on playback.  Consider adjusting Scaling and/or Cropping to reduce the size.";
        const string MovieWarning = "The image is larger than the screen.  A movie of this width and height will likely overwhelm your computer on playback.  Consider adjusting Scaling and/or Cropping to reduce the size.";

        private const string OkMessage = "The preview below shows the exported data at actual size";

        private readonly bool _requiresConfirmation;
        private readonly ExportDesigner _previousForm;
        private bool _largeMovieWarning;

        private IContainer components;
        private PictureBox _pictureBox;
        private OverlayWindow _overlayWindow;
        private SimpleButton _closeBtn;

        /// <summary>
        /// The form takes ownership of the image: Dispose disposes it, so callers must not use it
        /// after the form is disposed.
        /// </summary>
        public ExportDesignerFullScreenPreview(Image i, bool requiresConfirmation, ExportDesigner designer, bool largeSizeWarning)
        {
            SnAssert.NotNull(i);
            _requiresConfirmation = requiresConfirmation;
            _pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            _pictureBox.Image = i;

            _largeMovieWarning = largeSizeWarning;
            _previousForm = designer;

            _overlayWindow.MessageFont = IncuCyteConstants.Exports.Messages.BannerFont;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetMessage measures the image against the picture box's current size, so the result
            // depends on how large that control is when the form loads.
            SetMessage();
        }
        
        private void Close_Click(object sender, EventArgs e)
        {
            // If this form needs Ok or Cancel, don't close it
            if (_requiresConfirmation)
                return;

            Close();
        }

        private void FullScreenPreview_KeyUp(object sender, KeyEventArgs e)
        {
            // As in Close_Click, a key release leaves the form open while confirmation is
            // required.
            if (_requiresConfirmation)
                return;

            Close();
        }

        private void SetMessage()
        {
            // For example, a 1200x600 image in a 973x695 box is only too wide, so the banner says
            // "wider".
            bool tooWideForScreen = (_pictureBox.Image.Width > _pictureBox.Width);
            bool tooHighForScreen = (_pictureBox.Image.Height > _pictureBox.Height);
              
            // Too wide, too high or both
            if (tooWideForScreen || tooHighForScreen)
            {
                string movieExtraWarning = (_largeMovieWarning) ? MovieWarningWhenTooLargeImageMessage : "";
                // Both too wide and too high gives "larger", only too wide gives "wider",
                // otherwise "taller". The movie text fills the second placeholder and is empty
                // without the movie flag.
                string toolarge = TooLargeImageMessage.FormatSafe((tooWideForScreen && tooHighForScreen) ? "larger" : (tooWideForScreen) ? "wider" : "taller", movieExtraWarning);

                SetWarningMessage(toolarge);
                return;
            }

            // Reached only when the image fits the picture box.
            if (_largeMovieWarning)
            {
                SetWarningMessage(MovieWarning);
                return;
            }
            
            SetOkMessage();
        }

        private void SetOkMessage()
        {
            
            _overlayWindow.Message = OkMessage;

            _overlayWindow.DialogBackColor = IncuCyteConstants.IcColors.KnownIcColorPairs.OkayColor.BackColor;
            _overlayWindow.ForeColor = IncuCyteConstants.IcColors.KnownIcColorPairs.OkayColor.FontColor;
        }

        /// <summary>
        /// Sets the foreground colour together with the banner background so the text stays
        /// readable on the warning colour pair.
        /// </summary>
        private void SetWarningMessage(string toolarge)
        {
            _overlayWindow.Message = toolarge;

            _overlayWindow.DialogBackColor = IncuCyteConstants.IcColors.KnownIcColorPairs.WarningColor.BackColor;
            _overlayWindow.ForeColor = IncuCyteConstants.IcColors.KnownIcColorPairs.WarningColor.FontColor;
        }

        private void _okBtn_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close so a caller using ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void _cancelBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public Form Form
        {
            get { return this; }
        }

        private void _pictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The banner is drawn onto the picture box on every repaint, so it stays above the
            // centred image.
            _overlayWindow.DrawDialog(e.Graphics, false);
        }


        public bool ErrorLoadingReturnToPrevious
        {
            // Always false, whatever state the form is in.
            get { return false; }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            // Unlike Close_Click, this closes the form even when confirmation is required.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            // The supplied image is disposed after the base disposal, even when disposing is
            // false.
            if (_pictureBox.Image != null)
            {
                _pictureBox.Image.Dispose();
            }
        }

        protected override void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportDesignerFullScreenPreview));
            _pictureBox = new PictureBox();
            _overlayWindow = new OverlayWindow();
            _closeBtn = new SimpleButton();
            ((ISupportInitialize)_pictureBox).BeginInit();
            SuspendLayout();
            // 
            // _pictureBox
            // 
            _pictureBox.BackColor = Color.FromArgb(7, 40, 64);
            _pictureBox.Dock = DockStyle.Fill;
            _pictureBox.Location = new Point(0, 0);
            _pictureBox.Name = "_pictureBox";
            _pictureBox.Size = new Size(973, 695);
            _pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
            _pictureBox.TabIndex = 1;
            _pictureBox.TabStop = false;
            _pictureBox.Click += new EventHandler(Close_Click);
            _pictureBox.Paint += new PaintEventHandler(_pictureBox_Paint);
            // 
            // _overlayWindow
            // 
            _overlayWindow.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _overlayWindow.Appearance.Options.UseFont = true;
            _overlayWindow.Dock = DockStyle.Top;
            _overlayWindow.Location = new Point(0, 0);
            _overlayWindow.Message = "This is an example of what your export will look like.\r\n\r\nClick 'Continue' to proceed with your export or 'Go Back' to return to the Export Designer and make changes.\r\n\r\n";
            _overlayWindow.MessageFont = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _overlayWindow.Name = "_overlayWindow";
            _overlayWindow.Size = new Size(973, 37);
            _overlayWindow.TabIndex = 6;
            _overlayWindow.TextColor = Color.FromArgb(32, 31, 53);
            // 
            // _closeBtn
            // 
            _closeBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _closeBtn.Appearance.BackColor = Color.Black;
            _closeBtn.Appearance.Options.UseBackColor = true;
            _closeBtn.AppearancePressed.BackColor = Color.White;
            _closeBtn.AppearancePressed.Options.UseBackColor = true;
            _closeBtn.ButtonStyle = BorderStyles.NoBorder;
            _closeBtn.Image = Properties.Resources.delete_32x32;
            _closeBtn.Location = new Point(934, 3);
            _closeBtn.Name = "_closeBtn";
            _closeBtn.Size = new Size(36, 32);
            _closeBtn.TabIndex = 7;
            _closeBtn.Click += new EventHandler(closeBtn_Click);
            // 
            // ExportDesignerFullScreenPreview
            // 
            Appearance.BackColor = Color.FromArgb(7, 40, 64);
            Appearance.Options.UseBackColor = true;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(973, 695);
            ControlBox = false;
            Controls.Add(_closeBtn);
            Controls.Add(_overlayWindow);
            Controls.Add(_pictureBox);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ExportDesignerFullScreenPreview";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Full Screen Crop/Scale Preview";
            WindowState = FormWindowState.Maximized;
            Click += new EventHandler(Close_Click);
            KeyUp += new KeyEventHandler(FullScreenPreview_KeyUp);
            ((ISupportInitialize)_pictureBox).EndInit();
            ResumeLayout(false);
        }
    }
}
