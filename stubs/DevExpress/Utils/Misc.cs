// Stand-in for smaller DevExpress pieces: image collections, the flyout panel, the wait form and
// progress panel, validation rules, the error provider and XtraMessageBox (a Windows Forms
// MessageBox).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.Utils.Win
{
    public enum PopupToolWindowAnchor { TopLeft, TopRight, Top, Bottom, Left, Right, Center, Manual }

    public enum PopupToolWindowAnimation { Slide, Fade, None }

    /// <summary>A host that hands out the Windows Forms control it stands for.</summary>
    public interface IDXControl
    {
        Control Control { get; }
    }
}

namespace DevExpress.Utils
{
    using DevExpress.Utils.Win;

    /// <summary>The serialized images of an image collection (as a designer stores them).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(Image[] images)
        {
            Images = images ?? new Image[0];
        }

        public Image[] Images { get; }
    }

    /// <summary>A list of images of one size, drawn by index.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }

        public ImageCollection(IContainer container) : this()
        {
            container?.Add(this);
        }

        public ImageCollectionImages Images { get; } = new ImageCollectionImages();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images.ToArray());
            set
            {
                Images.Clear();
                if (value != null)
                    Images.AddRange(value.Images);
            }
        }

        public void AddImage(Image image) => Images.Add(image);

        public void Clear() => Images.Clear();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The images of an <see cref="ImageCollection"/>, each one optionally named by a key.</summary>
    public class ImageCollectionImages : List<Image>
    {
        private readonly Dictionary<int, string> _keyNames = new Dictionary<int, string>();

        public void SetKeyName(int index, string name) => _keyNames[index] = name;
    }

    public class FlyoutPanelBeakPanelOptions
    {
        public Color BackColor { get; set; }
        public int BeakThickness { get; set; } = 11;
    }

    public class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; } = PopupToolWindowAnchor.TopLeft;
        public bool CloseOnOuterClick { get; set; }
        public bool CloseOnHidingOwner { get; set; } = true;
        public PopupToolWindowAnimation AnimationType { get; set; }
        public Point Location { get; set; }
        public int HorzIndent { get; set; }
        public int VertIndent { get; set; }
    }

    /// <summary>A panel that pops up over its owner control, placed at the side the anchor names.</summary>
    public class FlyoutPanel : UserControl, ISupportInitialize
    {
        public FlyoutPanel()
        {
            Visible = false;
        }

        /// <summary>Designer initialisation brackets; the panel lays itself out only when shown, so there is nothing to hold back.</summary>
        public void BeginInit() { }

        public void EndInit() { }

        public event EventHandler Shown;
        public event EventHandler Hidden;
        public event FlyoutPanelEventHandler Showing;
        public event FlyoutPanelEventHandler Hiding;

        /// <summary>How fast the panel slides in; the stand-in shows and hides it at once at any rate.</summary>
        public int AnimationRate { get; set; }
        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakPanelOptions();
        public Control OwnerControl { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(this));
        private UserLookAndFeel _lookAndFeel;

        public bool IsPopupOpen => Visible;

        /// <summary>
        /// Shows the panel as a popup form beside its owner control: above it, its beak pointing down at it, kept inside
        /// the form, so the owner (and what stands next to it) stays free to be clicked, e.g. to close the panel again.
        /// </summary>
        public void ShowBeakForm()
        {
            ShowPopup();
            if (!Visible || OwnerControl == null)
                return;
            Rectangle r = Parent.RectangleToClient(OwnerControl.RectangleToScreen(OwnerControl.ClientRectangle));
            Location = new Point(Math.Max(0, Math.Min(r.Left + (r.Width - Width) / 2, Parent.ClientSize.Width - Width)),
                Math.Max(0, r.Top - Height - OptionsBeakPanel.BeakThickness));
        }

        /// <summary>Shows the panel; this stand-in does not animate, so immediate changes nothing.</summary>
        public void ShowPopup(bool immediate) => ShowPopup();

        public void HidePopup(bool immediate) => HidePopup();

        public void ShowPopup()
        {
            var showing = new FlyoutPanelEventArgs();
            Showing?.Invoke(this, showing);
            if (showing.Cancel)
                return;
            Control owner = OwnerControl;
            Control host = owner?.FindForm() ?? owner?.Parent ?? Parent;
            if (host == null)
                return;
            if (Parent != host)
                host.Controls.Add(this);
            if (owner != null)
            {
                Rectangle r = host.RectangleToClient(owner.RectangleToScreen(owner.ClientRectangle));
                Point p;
                switch (Options.AnchorType)
                {
                    case PopupToolWindowAnchor.Top: p = new Point(r.Left + (r.Width - Width) / 2, r.Top); break;
                    case PopupToolWindowAnchor.Bottom: p = new Point(r.Left + (r.Width - Width) / 2, r.Bottom - Height); break;
                    case PopupToolWindowAnchor.Left: p = new Point(r.Left, r.Top + (r.Height - Height) / 2); break;
                    case PopupToolWindowAnchor.Right: p = new Point(r.Right - Width, r.Top + (r.Height - Height) / 2); break;
                    // Beside the owner's top-right corner, where the deep view's layout puts its flyout (FlyoutControl.RightBounds).
                    case PopupToolWindowAnchor.TopRight: p = new Point(r.Right - Options.HorzIndent, r.Top); break;
                    case PopupToolWindowAnchor.Center: p = new Point(r.Left + (r.Width - Width) / 2, r.Top + (r.Height - Height) / 2); break;
                    case PopupToolWindowAnchor.Manual: p = Options.Location; break;
                    default: p = r.Location; break;
                }
                Location = new Point(p.X + Options.HorzIndent, p.Y + Options.VertIndent);
            }
            Visible = true;
            BringToFront();
            OnResize(EventArgs.Empty); // as when the panel is laid into its popup: it sizes its content to what is now expanded
            Shown?.Invoke(this, EventArgs.Empty);
        }

        public void HidePopup()
        {
            if (!Visible)
                return;
            var hiding = new FlyoutPanelEventArgs();
            Hiding?.Invoke(this, hiding);
            if (hiding.Cancel)
                return;
            Visible = false;
            Hidden?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraWaitForm
{
    public enum ShowFormOnTopMode { Default, AboveParent, AboveAll, ObsoleteAboveAll }

    /// <summary>A small form that shows a caption, a description and progress while work runs.</summary>
    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        public ShowFormOnTopMode ShowOnTopMode { get; set; }

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public string Caption { get; private set; }
        public string Description { get; private set; }

        public virtual void SetCaption(string caption)
        {
            Caption = caption;
            Text = caption;
        }

        public virtual void SetDescription(string description) => Description = description;

        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    /// <summary>A spinning wait indicator with a caption and a description.</summary>
    public class ProgressPanel : Control
    {
        private readonly Timer _timer = new Timer { Interval = 80 };
        private int _step;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            LookAndFeel = new UserLookAndFeel(this);
            _timer.Tick += (s, e) => { _step = (_step + 1) % 12; Invalidate(); };
            Appearance.Changed += (s, e) => Invalidate();
        }

        public string Caption { get => _caption; set { _caption = value; Invalidate(); } }
        private string _caption = "Please Wait";
        public string Description { get => _description; set { _description = value; Invalidate(); } }
        private string _description = "Loading ...";
        public int BarAnimationElementThickness { get; set; } = 2;
        public bool AutoHeight { get; set; }
        public int ImageHorzOffset { get; set; }
        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleLeft;
        public bool ShowCaption { get; set; } = true;
        public bool ShowDescription { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDescription { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            _timer.Enabled = Visible;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Appearance.Options.UseBackColor && Appearance.BackColor.A == 255)
                e.Graphics.Clear(Appearance.BackColor);
            int size = Math.Min(32, Math.Min(Width, Height) - 4);
            string content = (ShowCaption ? Caption : string.Empty) + (ShowDescription && !string.IsNullOrEmpty(Description) ? Environment.NewLine + Description : string.Empty);
            int blockWidth = size + 10 + TextRenderer.MeasureText(content, Font).Width;
            int left = ContentAlignment == ContentAlignment.MiddleCenter || ContentAlignment == ContentAlignment.TopCenter || ContentAlignment == ContentAlignment.BottomCenter
                ? Math.Max(0, (Width - blockWidth) / 2)
                : ContentAlignment == ContentAlignment.MiddleRight || ContentAlignment == ContentAlignment.TopRight || ContentAlignment == ContentAlignment.BottomRight
                    ? Math.Max(0, Width - blockWidth - 4) : 0;
            var center = new PointF(left + 4 + size / 2f, Height / 2f);
            using (var pen = new Pen(SystemColors.Highlight, Math.Max(1, BarAnimationElementThickness)))
                for (int i = 0; i < 12; i++)
                {
                    double angle = (i + _step) * Math.PI / 6;
                    pen.Color = Color.FromArgb(40 + i * 18, SystemColors.Highlight);
                    e.Graphics.DrawLine(pen, center.X + (float)Math.Cos(angle) * size / 4, center.Y + (float)Math.Sin(angle) * size / 4,
                        center.X + (float)Math.Cos(angle) * size / 2, center.Y + (float)Math.Sin(angle) * size / 2);
                }
            var text = new Rectangle(left + size + 10, 0, Math.Max(0, Width - left - size - 12), Height);
            TextRenderer.DrawText(e.Graphics, content, Font, text, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>A Windows Forms error provider: an error icon beside each control with an error.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }

        public DXErrorProvider(IContainer container) : base(container) { }

        public void ClearErrors() => Clear();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>A check of a control's value; ErrorText and ErrorType tell what is wrong when it fails.</summary>
    public abstract class ValidationRule
    {
        public string ErrorText { get; set; } = string.Empty;
        public ErrorType ErrorType { get; set; } = ErrorType.Default;

        public abstract bool Validate(Control control, object value);
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Shows a Windows Forms message box and returns the button the user chose.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }
}
