// Stand-in for DevExpress.XtraRichEdit: the rich edit control on a Windows Forms RichTextBox
// (text, RTF, HTML shown as text, plain-text and RTF loading, character formatting through its
// document API), its options, and the font style and size repository items of its bars.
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
        /// <summary>
        /// These options are only stored and nothing in this stub reads them, so a Disabled Paste,
        /// Cut or Copy still works through the RichTextBox and the rulers never show, unlike
        /// DevExpress, which applies them.
        /// </summary>
        public RichEditControlOptions Options { get; } = new RichEditControlOptions();
        /// <summary>
        /// The view type is only stored and never changes the display, unlike DevExpress, which
        /// switches between print layout, draft and simple views.
        /// </summary>
        public RichEditViewType ActiveViewType { get; set; }
        public object MenuManager { get; set; }
        public bool EnableToolTips { get; set; }

        public string RtfText { get => Rtf; set => Rtf = value; }

        public string HtmlText
        {
            // The getter gives the plain text, not HTML markup as DevExpress returns, so text set
            // as HTML comes back without its tags.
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
