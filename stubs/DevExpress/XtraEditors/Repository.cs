// Stand-in for DevExpress.XtraEditors.Repository: the settings of an editor (its Properties). A
// change to a setting is handed to the editor that owns the item, which applies it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Each setting with a backing field calls OnPropertiesChanged when set, but the change reaches
    /// an editor only after Attach has named an owner; before that it is stored and nothing is
    /// redrawn. Appearance changes and button collection changes take the same route, and EndInit
    /// and EndUpdate always push one more change. The item also holds the events that editors raise
    /// through its internal Raise methods, so handlers attached to Properties fire for the editor
    /// that owns it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private BorderStyles _borderStyle;
        private UserLookAndFeel _lookAndFeel;

        public RepositoryItem()
        {
            foreach (var appearance in new[] { Appearance, AppearanceDisabled, AppearanceReadOnly, AppearanceFocused })
                appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public BaseEdit OwnerEdit { get; private set; }

        internal void Attach(BaseEdit owner)
        {
            OwnerEdit = owner;
            if (_lookAndFeel != null)
                _lookAndFeel.OwnerControl = owner;
        }

        public virtual string EditorTypeName => "BaseEdit";

        public string Name { get; set; }
        public object Tag { get; set; }

        public UserLookAndFeel LookAndFeel => _lookAndFeel ?? (_lookAndFeel = new UserLookAndFeel(OwnerEdit));

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();

        public bool UseReadOnlyAppearance { get; set; } = true;
        public virtual bool AutoHeight { get; set; } = true;
        public bool AllowFocused { get; set; } = true;

        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnPropertiesChanged(); } }

        public BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; OnPropertiesChanged(); } }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public DefaultBoolean AllowHtmlDraw { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public ExportMode ExportMode { get; set; }

        /// <summary>Lets a handler change the text shown for the editor's value.</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>Raised when the editor (or a cell that uses this item) is clicked.</summary>
        public event EventHandler Click;

        internal string DisplayTextOf(object sender, object value, string text)
        {
            if (CustomDisplayText == null)
                return text;
            var e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(sender, e);
            return e.DisplayText;
        }

        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);

        public event EventHandler EditValueChanged
        {
            // This forwards to the owner's event. In this stub, a handler added before Attach is
            // dropped, and one added afterwards hears only that editor. The library's item keeps
            // its own handler list and raises it for every editor that uses the item.
            add { if (OwnerEdit != null) OwnerEdit.EditValueChanged += value; }
            remove { if (OwnerEdit != null) OwnerEdit.EditValueChanged -= value; }
        }

        protected void OnPropertiesChanged() => OwnerEdit?.OnPropertiesChanged();

        /// <summary>
        /// This is empty in this stub, so settings changed before EndUpdate are still applied one
        /// at a time. The library holds them back until the matching EndUpdate.
        /// </summary>
        public virtual void BeginUpdate() { }

        public void BeginInit() { }

        public void EndInit() => OnPropertiesChanged();
        public virtual void EndUpdate() => OnPropertiesChanged();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private TextEditStyles _textEditStyle;
        private char _passwordChar;

        public override string EditorTypeName => "TextEdit";

        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get => _maxLength; set { _maxLength = value; OnPropertiesChanged(); } }
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnPropertiesChanged(); } }
        public char PasswordChar { get => _passwordChar; set { _passwordChar = value; OnPropertiesChanged(); } }
        public string NullText { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public bool ShowNullValuePromptWhenFocused { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public ContextImageOptions ContextImageOptions { get; } = new ContextImageOptions();
    }

    /// <summary>The image shown inside a text editor, before its text.</summary>
    public class ContextImageOptions
    {
        public Image Image { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName => "ButtonEdit";

        public virtual EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }

        /// <summary>Raised when one of the buttons is pressed (before ButtonClick).</summary>
        public event ButtonPressedEventHandler ButtonPressed;
        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // In this stub, ButtonClick is raised straight after ButtonPressed for the same press.
            // The library raises ButtonPressed when the button goes down and ButtonClick only when
            // it is clicked.
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
        public ShowDropDown ShowDropDown { get; set; }
        public Size PopupFormMinSize { get; set; }
        public event ClosedEventHandler Closed;

        internal void RaiseClosed(object sender, PopupCloseMode mode) => Closed?.Invoke(sender, new ClosedEventArgs(mode));
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public PopupBorderStyles PopupBorderStyle { get; set; }
        public bool ShowPopupShadow { get; set; } = true;
        public bool PopupSizeable { get; set; } = true;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public int DropDownItemHeight { get; set; }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public event ListBoxDrawItemEventHandler DrawItem;
        public event EventHandler SelectedValueChanged;

        internal bool HasDrawItem => DrawItem != null;
        internal void RaiseDrawItem(object sender, ListBoxDrawItemEventArgs e) => DrawItem?.Invoke(sender, e);
        internal void RaiseSelectedValueChanged(object sender) => SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        public RepositoryItemComboBox()
        {
            Items = CreateItems(OnPropertiesChanged);
        }

        internal virtual ComboBoxItemCollection CreateItems(Action changed) => new ComboBoxItemCollection(changed);

        public override string EditorTypeName => "ComboBoxEdit";

        public ComboBoxItemCollection Items { get; }
        private int _dropDownRows = 7;
        public int DropDownRows { get => _dropDownRows; set { _dropDownRows = value; OnPropertiesChanged(); } }
        public bool Sorted { get; set; }
        public bool AutoComplete { get; set; } = true;
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public override string EditorTypeName => "ImageComboBoxEdit";

        internal override ComboBoxItemCollection CreateItems(Action changed) => new ImageComboBoxItemCollection(changed);

        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;

        public object SmallImages { get; set; }
        public object LargeImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    /// <summary>The settings of a number editor with spin buttons.</summary>
    public class RepositoryItemBaseSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue;
        private decimal _maxValue;
        private decimal _increment = 1;
        private bool _isFloatValue = true;

        public override string EditorTypeName => "BaseSpinEdit";

        public decimal MinValue { get => _minValue; set { _minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => _maxValue; set { _maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => _increment; set { _increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => _isFloatValue; set { _isFloatValue = value; OnPropertiesChanged(); } }
        public SpinStyles SpinStyle { get; set; }

        /// <summary>Raised before the editor's context menu is shown; handlers may change its items.</summary>
        public event BeforeShowMenuEventHandler BeforeShowMenu;

        internal void RaiseBeforeShowMenu(BeforeShowMenuEventArgs e) => BeforeShowMenu?.Invoke(OwnerEdit, e);
    }

    public class RepositoryItemSpinEdit : RepositoryItemBaseSpinEdit
    {
        public override string EditorTypeName => "SpinEdit";
    }

    public enum CalendarView { Default, Classic, Vista, TouchUI }

    public enum TimeEditStyle { SpinButtons, TouchUI }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName => "DateEdit";

        public DefaultBoolean CalendarTimeEditing { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties => _time ?? (_time = new RepositoryItemTimeEdit());
        private RepositoryItemTimeEdit _time;
        public DefaultBoolean ShowOk { get; set; }

        public CalendarView CalendarView { get; set; }
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
    }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit
    {
        public override string EditorTypeName => "TimeEdit";

        public TimeEditStyle TimeEditStyle { get; set; }
        public SpinStyles SpinStyle { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars _scrollBars = ScrollBars.Vertical;
        private bool _wordWrap = true;
        private bool _acceptsReturn = true;

        public override string EditorTypeName => "MemoEdit";
        public override bool AutoHeight => false;

        public ScrollBars ScrollBars { get => _scrollBars; set { _scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => _wordWrap; set { _wordWrap = value; OnPropertiesChanged(); } }
        public bool AcceptsReturn { get => _acceptsReturn; set { _acceptsReturn = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        private CheckStyles _checkStyle;
        private HorzAlignment _glyphAlignment;

        public override string EditorTypeName => "CheckEdit";

        public string Caption { get => _caption; set { _caption = value; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => _checkStyle; set { _checkStyle = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get => _glyphAlignment; set { _glyphAlignment = value; OnPropertiesChanged(); } }
        // The same pictures as ImageOptions' (as the library documents).
        public Image PictureChecked { get => ImageOptions.ImageChecked; set { ImageOptions.ImageChecked = value; (OwnerEdit as CheckEdit)?.ShowImage(); } }
        public Image PictureUnchecked { get => ImageOptions.ImageUnchecked; set { ImageOptions.ImageUnchecked = value; (OwnerEdit as CheckEdit)?.ShowImage(); } }
        public bool AutoWidth { get; set; }
        public bool AllowGrayed { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public string DisplayValueChecked { get; set; }
        public string DisplayValueUnchecked { get; set; }
        public CheckEditImageOptions ImageOptions { get; } = new CheckEditImageOptions();
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
    }

    /// <summary>The pictures a check editor shows instead of its check box.</summary>
    public class CheckEditImageOptions
    {
        public Image ImageChecked { get; set; }
        public Image ImageUnchecked { get; set; }
    }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _minimum;
        private int _maximum = 10;
        private int _tickFrequency = 1;
        private TickStyle _tickStyle = TickStyle.BottomRight;

        public override string EditorTypeName => "TrackBarControl";

        public int Minimum { get => _minimum; set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => _maximum; set { _maximum = value; OnPropertiesChanged(); } }
        public int LargeChange { get; set; } = 5;
        public int SmallChange { get; set; } = 1;
        public int TickFrequency { get => _tickFrequency; set { _tickFrequency = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get => _tickStyle; set { _tickStyle = value; OnPropertiesChanged(); } }
        public bool ShowValueToolTip { get; set; }
        public bool AutoSize { get; set; } = true;
        public bool InvertLayout { get => _invertLayout; set { _invertLayout = value; OnPropertiesChanged(); } }
        private bool _invertLayout;
        public bool ShowLabels { get; set; }
        public bool HighlightSelectedRange { get; set; }
        public Orientation Orientation { get; set; }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        private Color _startColor = Color.Empty;
        private Color _endColor = Color.Empty;
        private bool _showTitle;

        public Color StartColor { get => _startColor; set { _startColor = value; OnPropertiesChanged(); } }
        public Color EndColor { get => _endColor; set { _endColor = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get => _showTitle; set { _showTitle = value; OnPropertiesChanged(); } }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        public ProgressKind ProgressKind { get; set; }
    }

    public enum ProgressKind { Horizontal, Vertical }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        private int _minimum;
        private int _maximum = 100;

        public override string EditorTypeName => "ProgressBarControl";

        public int Minimum { get => _minimum; set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => _maximum; set { _maximum = value; OnPropertiesChanged(); } }
        public int Step { get; set; } = 10;
        public bool PercentView { get; set; } = true;
        public bool FlowAnimationEnabled { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar
    {
        public override string EditorTypeName => "MarqueeProgressBarControl";

        public int MarqueeWidth { get; set; } = 50;
        public int MarqueeAnimationSpeed { get; set; } = 100;
        public bool Stopped { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public bool ShowPlaceHolders { get; set; } = true;
        public string EditMask { get; set; } = string.Empty;
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Names the static method that registers a custom editor.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registrationMethodName)
        {
            RegistrationMethodName = registrationMethodName;
        }

        public string RegistrationMethodName { get; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum HighlightStyle { Default, Standard, Skinned }
}
