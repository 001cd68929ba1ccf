// Stand-in for further DevExpress.XtraEditors editors: popup container editors (a panel dropped
// down under the editor), the checked combo box (a check list in that popup; EditValue lists
// the checked values), the picture, colour, font, time-span and search editors, the hyperlink
// label, group box header buttons, and the event arguments and settings these share.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Popup container editors build a new ToolStripDropDown around the control that PopupContent
    /// returns each time ShowPopup runs. When the drop-down closes, they raise CloseUp, write back
    /// the value if it was accepted, and then raise Closed on both the editor and its Properties.
    /// The checked combo box rebuilds its check list from Properties.Items on every open. Each
    /// check updates the item and then updates EditValue on the next message-loop turn.
    /// SetEditValue works the other way, splitting the text on SeparatorChar. The other editors
    /// convert EditValue through FormatValue and ParseText and receive button presses through
    /// OnButtonPressed.
    /// </summary>
    public enum EditValueChangedFiringMode { Default, Buffered }

    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum CheckBoxStyle { Default, Radio, Custom, SvgCheckBox1, SvgRadio1 }

    public enum SpinStyles { Vertical, Horizontal }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey, ButtonClick }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value) : this(value, true, PopupCloseMode.Normal) { }

        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
        {
            Value = value;
            AcceptValue = acceptValue;
            CloseMode = closeMode;
        }

        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode)
        {
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class EditorButtonImageOptions : ImageOptions
    {
    }

    /// <summary>Lists the checked values of a checked combo box.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem() { }

        public CheckedListBoxItem(object value, string description = null, CheckState checkState = CheckState.Unchecked)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
        }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;

        public override string ToString() => Description ?? Convert.ToString(Value, CultureInfo.CurrentCulture);
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public enum ExportMode { Default, Value, DisplayText }

    public class ClearButton : EditorButton
    {
        public ClearButton() : base(ButtonPredefines.Clear) { }

        public ClearButton(int width, ImageLocation imageLocation, Image image, bool enabled, bool visible)
            : base(ButtonPredefines.Clear, null, width, enabled, visible, false, imageLocation, image) { }
    }

    public class SearchButton : EditorButton
    {
        public SearchButton() : base(ButtonPredefines.Search) { }

        public SearchButton(int width, ImageLocation imageLocation, Image image, bool enabled, bool visible)
            : base(ButtonPredefines.Search, null, width, enabled, visible, false, imageLocation, image) { }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "PopupContainerEdit";

        public PopupContainerControl PopupControl { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupContainerEdit
    {
        public override string EditorTypeName => "CheckedComboBoxEdit";

        public List<CheckedListBoxItem> Items { get; } = new List<CheckedListBoxItem>();
        public char SeparatorChar { get; set; } = ',';
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName => "PictureEdit";

        public PictureSizeMode SizeMode { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public double ZoomAccelerationFactor { get; set; } = 1;
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "ColorEdit";
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public override string EditorTypeName => "FontEdit";
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "TimeSpanEdit";

        public bool AllowEditDays { get; set; } = true;
        public bool AllowEditHours { get; set; } = true;
        public bool AllowEditMinutes { get; set; } = true;
        public bool AllowEditSeconds { get; set; } = true;
        public int MaxDays { get; set; }
        public int MaxHours { get; set; }
        public int MaxMinutes { get; set; }
        public int MaxSeconds { get; set; }
        public int MaxMilliseconds { get; set; }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public override string EditorTypeName => "SearchControl";

        /// <summary>The control whose rows the search text filters.</summary>
        public object Client { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ImmediatePopup { get; set; }
        public bool ShowClearButton { get; set; } = true;
        public bool ShowSearchButton { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The list a combo box drops down.</summary>
    public class PopupListBoxForm : Form
    {
        internal PopupListBoxForm()
        {
            ListBox = new PopupListBox { Dock = DockStyle.Fill };
            Controls.Add(ListBox);
        }

        public PopupListBox ListBox { get; }
    }

    public class PopupListBox : ListBoxControl
    {
        internal void RaiseMouseClick(MouseEventArgs e) => OnMouseClick(e);
    }
}

namespace DevExpress.XtraEditors.Popups
{
    /// <summary>The touch-style popup of a time editor, with OK and close buttons.</summary>
    public class TouchPopupForm : Form
    {
        public SimpleButton OkButton { get; } = new SimpleButton { Text = "OK" };
        public SimpleButton CloseButton { get; } = new SimpleButton { Text = "Close" };
    }
}

namespace DevExpress.XtraEditors.ButtonPanel
{
    /// <summary>The settings of a panel button.</summary>
    public interface IButtonProperties
    {
        object Tag { get; set; }
        string Caption { get; set; }
        Image Image { get; set; }
        bool Enabled { get; set; }
        bool Visible { get; set; }
        SuperToolTip SuperTip { get; set; }
        bool UseCaption { get; set; }
    }

    public interface IButton
    {
        IButtonProperties Properties { get; }
    }
}

namespace DevExpress.XtraEditors.ButtonsPanelControl
{
    using DevExpress.XtraEditors.ButtonPanel;

    /// <summary>A button in the caption of a group box.</summary>
    public class GroupBoxButton : IButton, IButtonProperties
    {
        public IButtonProperties Properties => this;
        public object Tag { get; set; }
        public string Caption { get; set; } = string.Empty;
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public bool UseCaption { get; set; } = true;
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(XtraEditors.ButtonPanel.IButton button)
        {
            Button = button;
        }

        public XtraEditors.ButtonPanel.IButton Button { get; }
    }

    public delegate void BaseButtonEventHandler(object sender, BaseButtonEventArgs e);
}

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }

    public enum DropDownArrowStyle { Default, Show, Hide, SplitButton }

    /// <summary>A control that drops down a popup window.</summary>
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }

    /// <summary>Application-wide editor settings.</summary>
    public static class WindowsFormsSettings
    {
        public static DefaultBoolean AllowAutoFilterConditionChange { get; set; }
    }

    /// <summary>The panel a popup container editor drops down.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>
    /// A button editor that drops its popup control (or the control its subclass makes) down
    /// under itself when its drop-down button or, with a hidden text editor, its text is clicked.
    /// </summary>
    public class PopupContainerEdit : ButtonEdit, IPopupControl
    {
        private ToolStripDropDown _dropDown;
        private PopupCloseMode _closeMode;

        public PopupContainerEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        public override string EditorTypeName => "PopupContainerEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        public Form PopupWindow => null;

        public bool IsPopupOpen => _dropDown != null && _dropDown.Visible;

        internal override bool ShowsButton(EditorButton button) => button.Visible;

        internal override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown)
            {
                if (IsPopupOpen)
                    ClosePopup();
                else
                    ShowPopup();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && !IsPopupOpen)
                ShowPopup();
        }

        /// <summary>The control shown in the popup.</summary>
        internal virtual Control PopupContent() => Properties.PopupControl;

        public void ShowPopup()
        {
            var query = new CancelEventArgs();
            QueryPopUp?.Invoke(this, query);
            Control content = PopupContent();
            if (query.Cancel || content == null)
                return;
            if (content is PopupContainerControl container)
                container.OwnerEdit = this;
            content.Visible = true;
            // Mono's control host leaves the control where its designer put it (e.g. 30 px down
            // in its owner), which pushes the popup's last rows out of the drop-down.
            content.Location = Point.Empty;
            // The closed drop-down is left to the collector, not disposed: that would dispose the content it hosted.
            _dropDown = new ToolStripDropDown { Padding = System.Windows.Forms.Padding.Empty, AutoClose = Properties.CloseOnOuterMouseClick };
            _dropDown.Items.Add(new ToolStripControlHost(content) { Margin = System.Windows.Forms.Padding.Empty, Padding = System.Windows.Forms.Padding.Empty, AutoSize = false, Size = new Size(Math.Max(content.Width, Width), content.Height) });
            _closeMode = PopupCloseMode.Normal;
            _dropDown.Closed += (s, e) =>
            {
                var closeUp = new CloseUpEventArgs(EditValue, _closeMode != PopupCloseMode.Cancel, _closeMode);
                CloseUp?.Invoke(this, closeUp);
                if (closeUp.AcceptValue && !Equals(closeUp.Value, EditValue))
                    EditValue = closeUp.Value;
                Closed?.Invoke(this, new ClosedEventArgs(_closeMode));
                Properties.RaiseClosed(this, _closeMode);
            };
            _dropDown.Show(this, new Point(0, Height));
            Popup?.Invoke(this, EventArgs.Empty);
        }

        public void ClosePopup() => ClosePopup(PopupCloseMode.Normal);

        public void CancelPopup() => ClosePopup(PopupCloseMode.Cancel);

        private void ClosePopup(PopupCloseMode mode)
        {
            if (!IsPopupOpen)
                return;
            _closeMode = mode;
            _dropDown.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _dropDown?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Checks values in a list dropped down under the editor; EditValue is the checked values, separated.</summary>
    public class CheckedComboBoxEdit : PopupContainerEdit
    {
        private PopupContainerControl _popup;

        public CheckedComboBoxEdit()
        {
            Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        public override string EditorTypeName => "CheckedComboBoxEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        /// <summary>The popup: a check list of Properties.Items.</summary>
        protected virtual PopupContainerControl CreatePopupCheckListControl()
        {
            var popup = new PopupContainerControl { Size = new Size(Math.Max(120, Width), 160) };
            var list = new CheckedListBoxControl { Dock = DockStyle.Fill };
            foreach (CheckedListBoxItem item in Properties.Items)
                list.Items.Add(item, item.CheckState == CheckState.Checked);
            list.ItemCheck += (s, e) =>
            {
                ((CheckedListBoxItem)list.Items[e.Index]).CheckState = e.NewValue;
                BeginInvoke(new Action(UpdateEditValue));
            };
            popup.Controls.Add(list);
            return popup;
        }

        internal override Control PopupContent()
        {
            _popup?.Dispose();
            return _popup = CreatePopupCheckListControl();
        }

        private void UpdateEditValue()
            => EditValue = string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value, CultureInfo.CurrentCulture)));

        public void SetEditValue(object value)
        {
            var values = new HashSet<string>(Convert.ToString(value ?? string.Empty, CultureInfo.CurrentCulture).Split(Properties.SeparatorChar).Select(v => v.Trim()));
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value, CultureInfo.CurrentCulture)) ? CheckState.Checked : CheckState.Unchecked;
            UpdateEditValue();
        }
    }

    /// <summary>Shows the image in EditValue, sized by Properties.SizeMode.</summary>
    public class PictureEdit : BaseEdit
    {
        public PictureEdit()
        {
            Size = new Size(100, 96);
        }

        public override string EditorTypeName => "PictureEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemPictureEdit();
        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image { get => EditValue as Image; set => EditValue = value; }

        protected override void OnPaint(PaintEventArgs e)
        {
            AppearanceObject appearance = Properties.Appearance;
            if (appearance.Options.UseBackColor && appearance.BackColor.A == 255)
                e.Graphics.Clear(appearance.BackColor);
            base.OnPaint(e);
            if (!(EditValue is Image image) || image.Width == 0 || image.Height == 0)
                return;
            Rectangle r = ClientRectangle;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Stretch:
                    e.Graphics.DrawImage(image, r);
                    break;
                case PictureSizeMode.Zoom:
                case PictureSizeMode.Squeeze:
                    float scale = Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height);
                    if (Properties.SizeMode == PictureSizeMode.Squeeze)
                        scale = Math.Min(1f, scale);
                    var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                    e.Graphics.DrawImage(image, new Rectangle(r.Left + (r.Width - size.Width) / 2, r.Top + (r.Height - size.Height) / 2, size.Width, size.Height));
                    break;
                // In this stub, StretchHorizontal and StretchVertical also fall to this branch and
                // draw the image centred at its own size. The library stretches the picture along
                // that one axis.
                default:
                    e.Graphics.DrawImage(image, new Rectangle(r.Left + (r.Width - image.Width) / 2, r.Top + (r.Height - image.Height) / 2, image.Width, image.Height));
                    break;
            }
            if (Properties.BorderStyle != BorderStyles.NoBorder)
                ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>Chooses a colour with a colour dialog; Color and EditValue are the colour, shown as the editor's background.</summary>
    public class ColorEdit : ButtonEdit
    {
        public ColorEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            base.EditValue = Color.Empty;
        }

        public override string EditorTypeName => "ColorEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color { get => EditValue is Color color ? color : Color.Empty; set => EditValue = value; }

        internal override object ParseText(string text) => EditValue;

        internal override string FormatValue(object value) => value is Color color && !color.IsEmpty ? color.R + ", " + color.G + ", " + color.B : string.Empty;

        /// <summary>
        /// In this stub, any button opens the standard Windows colour dialog. The library's
        /// ColorEdit drops down its own colour palette under the editor.
        /// </summary>
        internal override void OnButtonPressed(EditorButton button)
        {
            using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = dialog.Color;
        }

        internal override void ShowEditValue(object value)
        {
            base.ShowEditValue(value);
            if (value is Color color && !color.IsEmpty && color.A == 255)
                TextBox.BackColor = color;
        }
    }

    /// <summary>Chooses one of the installed font families.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit()
        {
            foreach (FontFamily family in FontFamily.Families)
                Properties.Items.Add(family.Name);
        }

        public override string EditorTypeName => "FontEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemFontEdit();
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
    }

    /// <summary>Edits a time span typed as [d.]hh:mm:ss; EditValue and TimeSpan are the span.</summary>
    public class TimeSpanEdit : ButtonEdit
    {
        public TimeSpanEdit()
        {
            base.EditValue = TimeSpan.Zero;
        }

        public event EventHandler Popup;

        public override string EditorTypeName => "TimeSpanEdit";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemTimeSpanEdit();
        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;

        public TimeSpan TimeSpan { get => EditValue is TimeSpan span ? span : TimeSpan.Zero; set => EditValue = value; }

        internal override object ParseText(string text) => TimeSpan.TryParse(text, CultureInfo.CurrentCulture, out TimeSpan span) ? Limit(span) : EditValue;

        /// <summary>
        /// Only MaxDays caps the parsed span here. For example, with MaxDays 2 the text
        /// "3.00:00:00" becomes two days. In this stub MaxHours through MaxMilliseconds and the
        /// AllowEdit settings are stored but never applied, whereas the library uses them to
        /// restrict what the editor accepts.
        /// </summary>
        private TimeSpan Limit(TimeSpan span)
            => Properties.MaxDays > 0 && span.TotalDays > Properties.MaxDays ? TimeSpan.FromDays(Properties.MaxDays) : span;

        internal override string FormatValue(object value) => value is TimeSpan span ? span.ToString(span.Days > 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss", CultureInfo.CurrentCulture) : string.Empty;

        /// <summary>
        /// In this stub this only raises Popup and shows nothing, whereas the library's
        /// TimeSpanEdit drops down a panel for editing the span.
        /// </summary>
        internal override void OnButtonPressed(EditorButton button) => Popup?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A search box: its text filters the rows of its client (a grid's main view) as it changes.</summary>
    public class SearchControl : ButtonEdit
    {
        public SearchControl()
        {
            Properties.Buttons.Add(new SearchButton());
            Properties.Buttons.Add(new ClearButton());
            EditValueChanged += (s, e) => ApplyToClient();
        }

        public override string EditorTypeName => "SearchControl";
        internal override RepositoryItem CreateDefaultRepositoryItem() => new RepositoryItemSearchControl();
        public new RepositoryItemSearchControl Properties => (RepositoryItemSearchControl)base.Properties;

        public object Client { get => Properties.Client; set { Properties.Client = value; ApplyToClient(); } }

        internal override void OnButtonPressed(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Clear)
                EditValue = string.Empty;
            ApplyToClient();
        }

        private void ApplyToClient()
        {
            if (Client is XtraGrid.GridControl grid && grid.MainView is XtraGrid.Views.Base.ColumnView view)
                view.FindFilterText = Text;
            else if (Client is XtraGrid.Views.Base.ColumnView columnView)
                columnView.FindFilterText = Text;
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }

    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>A label drawn as a link; clicking it raises HyperlinkClick.</summary>
    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            Cursor = Cursors.Hand;
            ForeColor = Color.Blue;
            Font = new Font(Font, FontStyle.Underline);
        }

        public event HyperlinkClickEventHandler HyperlinkClick;

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // In this stub this fires on every click, with Link and Text both set to the whole
            // label text. The library raises HyperlinkClick only for a click on an href link in
            // the label's HTML text and passes that link's target.
            HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs { Link = Text, Text = Text, MouseArgs = e });
        }
    }

    /// <summary>A range client of a date-time chart range control (its settings only).</summary>
    public class DateTimeChartRangeControlClient : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
