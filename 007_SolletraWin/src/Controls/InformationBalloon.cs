using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;

namespace Solletra.Win.Controls
{
    /// <summary>
    /// Represents a visual control with a tooltip balloon.
    /// </summary>
    public partial class InformationBalloon : SnControlBase
    {
        private string _balloonTitle = string.Empty;
        private string _balloonText = string.Empty;
        private Image _customIcon;
        private ToolTipIconType _icon = ToolTipIconType.Information;
        private ToolTipIconSize _iconSize = ToolTipIconSize.Small;
        private readonly SuperToolTip _superTip;
        private Image _contentImage;

        /// <summary>
        /// Fixed size that every content image is stretched to, 400 by 267, whatever its own aspect
        /// ratio.
        /// </summary>
        private const int ImageHeight = 267;
        private const int ImageWidth = 400;

        /// <summary>
        /// Gets or sets the text shown in the tooltip balloon's title.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Get or set the text shown in the tooltip balloon's title.")]
        public string BalloonTitle
        {
            get { return _balloonTitle; }
            set
            {
                // Every change rebuilds the whole tooltip, so setting several properties in a row
                // rebuilds it once per property.
                _balloonTitle = value;
                UpdateSuperTip();
            }
        }

        /// <summary>
        /// Gets or sets the descriptive text shown in the tooltip balloon.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Get or set the descriptive text shown in the tooltip balloon.")]
        [Editor(typeof(MultilineStringEditor), typeof(UITypeEditor))]
        public string BalloonText
        {
            get { return _balloonText; }
            set
            {
                _balloonText = value;
                UpdateSuperTip();
            }
        }

        /// <summary>
        /// Gets or sets the image to show when the Icon is set to 
        /// InformationBalloonIcon.Custom.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Image to use when Icon is set to InformationBalloonIcon.Custom.")]
        public Image CustomIcon
        {
            get { return _customIcon; }
            set
            {
                // The picture box only picks up the new image while Icon is Custom; otherwise it
                // is stored for a later switch to Custom.
                _customIcon = value;
                if (_icon == ToolTipIconType.Custom)
                {
                    _pictureBox.Image = _customIcon;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not the control is enabled.
        /// </summary>
        [Browsable(true)]
        [Category("Behavior")]
        [Description("Gets or sets a value indicating whether the control can " +
                     "respond to user interaction.")]
        [DefaultValue(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set
            {
                // Disabling also hides the icon, and enabling shows it again, so Visible and
                // Enabled always move together through this property.
                Visible = value;
                base.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets the image shown with the main content of the 
        /// tooltip.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Get or set the image shown with the main content of " +
                     "the tooltip.")]
        public Image ContentImage
        {
            get { return _contentImage; }
            set
            {
                _contentImage = value;
                UpdateSuperTip();
            }
        }

        /// <summary>
        /// Gets or sets the icon that is shown on the control and in the tooltip balloon.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Get or set the icon shown on the control and in the " + 
                     "tooltip balloon.")]
        public ToolTipIconType Icon
        {
            get { return _icon; }
            set
            {
                _icon = value;
                UpdateIcon();
            }
        }

        /// <summary>
        /// Gets or sets the icon size for non-custom icons.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Get or set the icon size for non-custom icons.")]
        public ToolTipIconSize IconSize
        {
            get { return _iconSize; }
            set
            {
                _iconSize = value;
                UpdateIcon();
            }
        }

        private void UpdateIcon()
        {
            if (_icon == ToolTipIconType.Custom)
            {
                // Reassigning the property runs its setter, which pushes the stored custom image
                // into the picture box.
                CustomIcon = CustomIcon; // Hacky, but does the job.
            }
            else
            {
                _pictureBox.Image = GetToolTipIcon();
            }

            // Resize to accommodate the icon.
            if (_pictureBox.Image != null)
            {
                Width = _pictureBox.Image.Width;
                Height = _pictureBox.Image.Height;
            }
            
            // Runs after the picture box image is set because the tooltip title reuses that image.
            UpdateSuperTip();
        }

        private Image GetToolTipIcon()
        {
            ToolTipControllerImage controllerImage = new ToolTipControllerImage(
                new ToolTipControllerShowEventArgs {
                    IconSize = IconSize,
                    IconType = Icon
                });
            // The DevExpress icon is converted to a bitmap so it can go into the picture box and
            // the tooltip title.
            return controllerImage.GetIcon().ToBitmap();
        }

        /// <summary>
        /// Create a new instance of the InformationBalloon class.
        /// </summary>
        public InformationBalloon()
        {
            _superTip = new SuperToolTip {MaxWidth = 1000};
            // Self-assignment runs the Icon setter, which loads the default icon and builds the
            // first tooltip.
            Icon = Icon;
        }

        private void UpdateSuperTip()
        {
            SuperToolTipSetupArgs superToolTipSetupArgs = new SuperToolTipSetupArgs();
            superToolTipSetupArgs.Title.Text = BalloonTitle;
            superToolTipSetupArgs.Title.Image = _pictureBox.Image;
            superToolTipSetupArgs.Contents.Text = BalloonText;
            
            // Setup replaces the tooltip's items, so the content image has to be appended after it
            // on every rebuild.
            _superTip.Setup(superToolTipSetupArgs);

            // display the image if one is set
            if (_contentImage != null)
            {
                ToolTipItem ti = new ToolTipItem();
                // A new bitmap is made on every rebuild and the previous one is not disposed here.
                ti.Image = ResizeImage(_contentImage, ImageWidth, ImageHeight);
                _superTip.Items.Add(ti);
            }

            _toolTipController.SetSuperTip(_pictureBox, _superTip);
        }

        private Image ResizeImage(Image img, int width, int height)
        {
            // Drawing into a fresh bitmap of the target size stretches the source to fill it
            // exactly.
            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage((Image) b))
            {
                g.DrawImage(img, 0, 0, width, height);
            }
            return b;
        }
    }
}
