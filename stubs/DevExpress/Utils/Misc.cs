// Stand-in for smaller DevExpress pieces: image collections, the flyout panel, the wait form and
// progress panel, the rich edit control (on a RichTextBox), validation rules and XtraMessageBox
// (a Windows Forms MessageBox).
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

        public List<Image> Images { get; } = new List<Image>();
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
    public class FlyoutPanel : UserControl
    {
        public FlyoutPanel()
        {
            Visible = false;
        }

        public event EventHandler Shown;
        public event EventHandler Hidden;
        public event FlyoutPanelEventHandler Showing;
        public event FlyoutPanelEventHandler Hiding;

        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public FlyoutPanelBeakPanelOptions OptionsBeakPanel { get; } = new FlyoutPanelBeakPanelOptions();
        public Control OwnerControl { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(this));
        private UserLookAndFeel _lookAndFeel;

        public bool IsPopupOpen => Visible;

        /// <summary>Shows the panel as a popup form next to its owner control.</summary>
        public void ShowBeakForm() => ShowPopup();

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
                    case PopupToolWindowAnchor.TopRight: p = new Point(r.Right - Width, r.Top); break;
                    case PopupToolWindowAnchor.Center: p = new Point(r.Left + (r.Width - Width) / 2, r.Top + (r.Height - Height) / 2); break;
                    case PopupToolWindowAnchor.Manual: p = Options.Location; break;
                    default: p = r.Location; break;
                }
                Location = new Point(p.X + Options.HorzIndent, p.Y + Options.VertIndent);
            }
            Visible = true;
            BringToFront();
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

namespace DevExpress.XtraRichEdit.API.Native
{
    /// <summary>A place in the text of a rich edit control.</summary>
    public class DocumentPosition
    {
        internal DocumentPosition(int position)
        {
            Position = position;
        }

        internal int Position { get; }

        public int ToInt() => Position;
    }

    /// <summary>Formatting of a range of characters, applied when the update ends.</summary>
    public class CharacterProperties
    {
        internal CharacterProperties(int start, int length)
        {
            Start = start;
            Length = length;
        }

        internal int Start { get; }
        internal int Length { get; }
        public Color? BackColor { get; set; }
        public Color? ForeColor { get; set; }
        public bool? Bold { get; set; }
    }

    public class DocumentRange
    {
        internal DocumentRange(int start, int length)
        {
            Start = new DocumentPosition(start);
            End = new DocumentPosition(start + length);
            Length = length;
        }

        public DocumentPosition Start { get; }
        public DocumentPosition End { get; }
        public int Length { get; }
    }

    /// <summary>The text of a rich edit control: selection, caret and deletion.</summary>
    public class Document
    {
        private readonly RichTextBox _box;

        internal Document(RichTextBox box)
        {
            _box = box;
        }

        public DocumentRange Selection => new DocumentRange(_box.SelectionStart, _box.SelectionLength);

        public DocumentRange Range => new DocumentRange(0, _box.TextLength);

        public DocumentPosition CaretPosition
        {
            get => new DocumentPosition(_box.SelectionStart);
            set
            {
                _box.SelectionStart = Math.Max(0, Math.Min(_box.TextLength, value.Position));
                _box.SelectionLength = 0;
            }
        }

        public DocumentPosition CreatePosition(int position) => new DocumentPosition(position);

        public CharacterProperties BeginUpdateCharacters(int start, int length) => new CharacterProperties(start, length);

        public void EndUpdateCharacters(CharacterProperties properties)
        {
            int selectionStart = _box.SelectionStart, selectionLength = _box.SelectionLength;
            _box.Select(properties.Start, properties.Length);
            if (properties.BackColor.HasValue)
                _box.SelectionBackColor = properties.BackColor.Value;
            if (properties.ForeColor.HasValue)
                _box.SelectionColor = properties.ForeColor.Value;
            if (properties.Bold.HasValue && _box.SelectionFont != null)
                _box.SelectionFont = new Font(_box.SelectionFont, properties.Bold.Value ? _box.SelectionFont.Style | FontStyle.Bold : _box.SelectionFont.Style & ~FontStyle.Bold);
            _box.Select(selectionStart, selectionLength);
        }

        public void Delete(DocumentRange range)
        {
            _box.Select(range.Start.Position, range.Length);
            _box.SelectedText = string.Empty;
        }

        public string GetText(DocumentRange range) => _box.Text.Substring(range.Start.Position, range.Length);
    }
}

namespace DevExpress.XtraRichEdit
{
    using DevExpress.XtraRichEdit.API.Native;

    public enum RichEditViewType { PrintLayout, Draft, Simple }

    public enum DocumentCapability { Default, Disabled, Enabled, Hidden }

    public enum ConflictNameAction { Rename, Skip, Keep, Merge }

    public enum RichEditRulerVisibility { Auto, Visible, Hidden }

    public enum DocumentFormat { Undefined, PlainText, Rtf, Html }

    public class SearchFormShowingEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class AutoCorrectOptions
    {
        public bool ReplaceTextAsYouType { get; set; } = true;
    }

    public class RulerOptions
    {
        public RichEditRulerVisibility Visibility { get; set; }
    }

    public class RichEditBehaviorOptions
    {
        public DocumentCapability CreateNew { get; set; }
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Zooming { get; set; }
        public DocumentCapability Cut { get; set; }
        public DocumentCapability Copy { get; set; }
        public DocumentCapability Drop { get; set; }
        public DocumentCapability OfficeScrolling { get; set; }
        public DocumentCapability Open { get; set; }
        public DocumentCapability Paste { get; set; }
        public DocumentCapability Printing { get; set; }
        public DocumentCapability Save { get; set; }
        public DocumentCapability SaveAs { get; set; }
        public DocumentCapability ShowPopupMenu { get; set; }
    }

    public class BookmarkOptions
    {
        public ConflictNameAction ConflictNameResolution { get; set; }
    }

    public class RichEditControlOptions
    {
        public RichEditBehaviorOptions Behavior { get; } = new RichEditBehaviorOptions();
        public BookmarkOptions Bookmarks { get; } = new BookmarkOptions();
        public AutoCorrectOptions AutoCorrect { get; } = new AutoCorrectOptions();
        public RulerOptions HorizontalRuler { get; } = new RulerOptions();
        public RulerOptions VerticalRuler { get; } = new RulerOptions();
    }

    public class RichEditAppearance
    {
        public AppearanceObject Text { get; } = new AppearanceObject();
    }

    public class SimpleView
    {
        private readonly RichTextBox _box;

        internal SimpleView(RichTextBox box)
        {
            _box = box;
        }

        public Color BackColor { get => _box.BackColor; set => _box.BackColor = value; }
    }

    public class RichEditViews
    {
        internal RichEditViews(RichTextBox box)
        {
            SimpleView = new SimpleView(box);
        }

        public SimpleView SimpleView { get; }
    }

    /// <summary>
    /// A RichTextBox with the text, RTF and HTML setters of a rich edit control; HTML is shown as
    /// its text (tags dropped, line breaks kept). ContentChanged follows the text.
    /// </summary>
    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new Document(this);
            Views = new RichEditViews(this);
            Appearance.Text.Changed += (s, e) =>
            {
                if (Appearance.Text.Options.UseFont && Appearance.Text.Font != null)
                    Font = Appearance.Text.Font;
            };
        }

        public event EventHandler ContentChanged;

        /// <summary>Raised on Ctrl+F and Ctrl+H; this stand-in has no search form of its own.</summary>
        public event EventHandler<SearchFormShowingEventArgs> SearchFormShowing;

        public RichEditAppearance Appearance { get; } = new RichEditAppearance();

        public new XtraEditors.Controls.BorderStyles BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? XtraEditors.Controls.BorderStyles.NoBorder : XtraEditors.Controls.BorderStyles.Default;
            set => base.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>Replaces the text with the stream's content in the given format.</summary>
        public void LoadDocument(System.IO.Stream stream, DocumentFormat format)
        {
            if (format == DocumentFormat.Rtf)
            {
                LoadFile(stream, RichTextBoxStreamType.RichText);
                return;
            }
            string text = new System.IO.StreamReader(stream, System.Text.Encoding.Default).ReadToEnd();
            if (format == DocumentFormat.Html)
                HtmlText = text;
            else
                Text = text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && (e.KeyCode == Keys.F || e.KeyCode == Keys.H))
            {
                var args = new SearchFormShowingEventArgs();
                SearchFormShowing?.Invoke(this, args);
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        public Document Document { get; }
        public RichEditViews Views { get; }
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        public RichEditViewType ActiveViewType { get; set; }
        public object MenuManager { get; set; }
        public bool EnableToolTips { get; set; }

        public string RtfText { get => Rtf; set => Rtf = value; }

        public string HtmlText
        {
            get => Text;
            set
            {
                string text = Regex.Replace(value ?? string.Empty, @"<\s*(br|/p|/div|/li|/tr)\s*/?\s*>", "\n", RegexOptions.IgnoreCase);
                text = Regex.Replace(text, "<[^>]+>", string.Empty);
                Text = System.Net.WebUtility.HtmlDecode(text);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ContentChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    /// <summary>A combo box item listing font styles.</summary>
    public class RepositoryItemFontStyle : XtraEditors.Repository.RepositoryItemComboBox
    {
        public RepositoryItemFontStyle()
        {
            Items.AddRange(new object[] { "Regular", "Italic", "Bold", "Bold Italic" });
        }
    }

    /// <summary>A combo box item listing font sizes for a rich edit control.</summary>
    public class RepositoryItemRichEditFontSizeEdit : XtraEditors.Repository.RepositoryItemComboBox
    {
        public RepositoryItemRichEditFontSizeEdit()
        {
            Items.AddRange(new object[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 });
        }

        public RichEditControl Control { get; set; }
    }
}
