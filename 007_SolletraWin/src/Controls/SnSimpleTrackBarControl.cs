/*
 * A user control that places an SnSimpleTrackbar and a value label side by side in a two-column
 * table layout and forwards most trackbar settings. When the inner trackbar raises ValueChanged,
 * the label is refreshed through the replaceable GetDisplayText formatter and the control's own
 * ValueChanged is raised. A null formatter result shows as empty text. BackColor, ForeColor and
 * Font changes on the control are pushed to the child controls. ShowValueInline and
 * AllowLabelAutoSize reshape the label's column.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;


namespace Solletra.Win.Controls
{
    public class SnSimpleTrackBarControl : UserControl
    {
        /// <summary>
        /// Backing field for AllowLabelAutoSize; its effect lives in column 1's SizeType.
        /// </summary>
        private bool _allowLabelAutoSize;
        private IContainer components;
        private LabelControl label1;
        private SnSimpleTrackbar _trackbar;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _trackbarLayoutControlItem;
        private LayoutControlItem _textLayoutControlItem;
        /// <summary>
        /// Formats the trackbar value for the label; by default it gives the plain decimal text,
        /// for example 42 becomes "42".
        /// </summary>
        private Func<int, string> GetDisplayText = GetDefaultLabelText;
        /// <summary>
        /// Starts true to match the designer layout, where the label item is visible and column 1
        /// is 30 pixels wide.
        /// </summary>
        private bool _showValueInline = true;
        public SnSimpleTrackBarControl()
        {
            InitializeComponent();
            // The handler is attached after InitializeComponent because _trackbar is created
            // there.
            _trackbar.ValueChanged += _trackbar_ValueChanged;
            // Assigning Value replaces the designer placeholder label text with the formatted
            // value, "0" by default.
            Value = 0;
        }

        /// <summary>
        /// The event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action<object, EventArgs> ValueChanged = (a, c) => { };

        public int Value
        {
            get
            {
                return _trackbar.Value;
            }

            set
            {
                _trackbar.Value = value;
                // The label is also updated here, not only in the event handler. It reads back
                // _trackbar.Value rather than value, so it shows what the trackbar actually holds.
                label1.Text = GetDisplayText(_trackbar.Value) ?? string.Empty;
            }
        }

        public bool InvertLayout
        {
            get
            {
                return _trackbar.Properties.InvertLayout;
            }

            set
            {
                _trackbar.Properties.InvertLayout = value;
            }
        }

        public int TrackBarMin
        {
            get
            {
                return _trackbar.Properties.Minimum;
            }

            set
            {
                _trackbar.Properties.Minimum = value;
            }
        }

        public int TrackBarMax
        {
            get
            {
                return _trackbar.Properties.Maximum;
            }

            set
            {
                _trackbar.Properties.Maximum = value;
            }
        }

        public int TickFrequency
        {
            get
            {
                return _trackbar.Properties.TickFrequency;
            }

            set
            {
                _trackbar.Properties.TickFrequency = value;
            }
        }

        private void _trackbar_ValueChanged(object sender, EventArgs e)
        {
            label1.Text = GetDisplayText(_trackbar.Value) ?? string.Empty;
            // The event is re-raised with the inner trackbar as sender, not this control.
            ValueChanged(sender, e);
        }

        private static string GetDefaultLabelText(int val)
        {
            return val.ToString();
        }

        #region Subcontrol Overrides
        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // The children were given their own Transparent back colours in the designer, so the
            // new colour must be copied to each of them.
            _trackbar.BackColor = BackColor;
            label1.BackColor = BackColor;
            _rootLayoutControl.BackColor = BackColor;

            BackColor = BackColor;
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            label1.ForeColor = ForeColor;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            label1.Font = Font;
        }

        public LabelControl ValueLabelControl => label1;
        #endregion

        #region Trackbar properties
        public Color ThumbColor
        {
            get
            {
                return _trackbar.ThumbColor;
            }

            set
            {
                _trackbar.ThumbColor = value;
            }
        }

        public Color LineColor
        {
            get
            {
                return _trackbar.LineColor;
            }

            set
            {
                _trackbar.LineColor = value;
            }
        }

        public TickStyle TickStyle
        {
            get
            {
                return _trackbar.Properties.TickStyle;
            }

            set
            {
                _trackbar.Properties.TickStyle = value;
            }
        }

        public int TrackbarThickness
        {
            get
            {
                return _trackbar.TrackbarThickness;
            }

            set
            {
                _trackbar.TrackbarThickness = value;
            }
        }

        public int TrackbarThumbDiameter
        {
            get
            {
                return _trackbar.TrackbarThumbDiameter;
            }

            set
            {
                _trackbar.TrackbarThumbDiameter = value;
            }
        }

        public int LargeChange
        {
            get
            {
                return _trackbar.Properties.LargeChange;
            }

            set
            {
                _trackbar.Properties.LargeChange = value;
            }
        }

        public bool ShowValueToolTip
        {
            get
            {
                return _trackbar.Properties.ShowValueToolTip;
            }

            set
            {
                _trackbar.Properties.ShowValueToolTip = value;
            }
        }

        public SuperToolTip SuperTip
        {
            get
            {
                return _trackbar.SuperTip;
            }
            set
            {
                _trackbar.SuperTip = value;
            }
        }

        public ToolTipController ToolTipController
        {
            get
            {
                return _trackbar.ToolTipController;
            }
            set
            {
                _trackbar.ToolTipController = value;
            }
        }
        public DevExpress.XtraEditors.TrackBarControl TrackBar => _trackbar;
        #endregion // control properties

        #region Layout-related properties
        public bool ShowValueInline
        {
            get
            {
                return _showValueInline;
            }
            set
            {
                _showValueInline = value;
                _textLayoutControlItem.Visibility = value ? LayoutVisibility.Always : LayoutVisibility.Never;
                // When hidden, the label column shrinks to 1 pixel rather than 0. For example,
                // true gives Always and 30, and false gives Never and 1.
                _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[1].Width = value ? 30 : 1;
            }
        }

        public bool AllowLabelAutoSize
        {
            get
            {
                return _allowLabelAutoSize;
            }
            set
            {
                _allowLabelAutoSize = value;
                // AutoSize lets column 1 fit the label. Absolute falls back to the fixed width
                // last set by ShowValueInline, 30 or 1.
                _rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions[1].SizeType =
                  value ? SizeType.AutoSize : SizeType.Absolute;
            }
        }
        #endregion // Layout-related properties

        // Public
        public void SetDisplayTextDelegate(Func<int, string> del)
        {
            // del must not be null, because it is called at once and again on every value change.
            GetDisplayText = del;
            // The label is re-rendered immediately, so the new format shows without waiting for a
            // value change.
            label1.Text = GetDisplayText(_trackbar.Value) ?? string.Empty;
        }

        #region IDisposable Support
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // IDisposable Support

        /// <summary>
        /// Builds the layout: column 0 takes 100 percent, column 1 is fixed at 30, and there is one
        /// full-height row. The trackbar item sits in column 0 and the label item in column 1.
        /// BeginInit and EndInit bracket the setup so the layout is computed once, after everything
        /// is configured.
        /// </summary>
        private void InitializeComponent()
        {
            ColumnDefinition columnDefinition1 = new ColumnDefinition();
            ColumnDefinition columnDefinition2 = new ColumnDefinition();
            RowDefinition rowDefinition1 = new RowDefinition();
            this._rootLayoutControl = new SnLayoutControl();
            this.label1 = new LabelControl();
            this._trackbar = new SnSimpleTrackbar();
            this._rootLayoutControlGroup = new LayoutControlGroup();
            this._trackbarLayoutControlItem = new LayoutControlItem();
            this._textLayoutControlItem = new LayoutControlItem();
            ((ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((ISupportInitialize)(this._trackbar)).BeginInit();
            ((ISupportInitialize)(this._trackbar.Properties)).BeginInit();
            ((ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((ISupportInitialize)(this._trackbarLayoutControlItem)).BeginInit();
            ((ISupportInitialize)(this._textLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.AllowCustomization = false;
            this._rootLayoutControl.Appearance.Control.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.Control.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.ControlDisabled.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.ControlDisabled.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.ControlDropDown.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.ControlDropDown.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.ControlDropDownHeader.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.ControlDropDownHeader.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.ControlFocused.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.ControlFocused.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.ControlReadOnly.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.ControlReadOnly.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.DisabledLayoutGroupCaption.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseBackColor = true;
            this._rootLayoutControl.Appearance.DisabledLayoutItem.BackColor = Color.Transparent;
            this._rootLayoutControl.Appearance.DisabledLayoutItem.Options.UseBackColor = true;
            this._rootLayoutControl.BackColor = Color.Transparent;
            this._rootLayoutControl.Controls.Add(this.label1);
            this._rootLayoutControl.Controls.Add(this._trackbar);
            this._rootLayoutControl.Dock = DockStyle.Fill;
            this._rootLayoutControl.ForeColor = Color.Transparent;
            this._rootLayoutControl.Location = new Point(0, 0);
            this._rootLayoutControl.LookAndFeel.SkinName = "DevExpress Dark Style";
            this._rootLayoutControl.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this._rootLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._rootLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsPrint.AppearanceGroupCaption.BackColor = Color.Transparent;
            this._rootLayoutControl.OptionsPrint.AppearanceGroupCaption.Options.UseBackColor = true;
            this._rootLayoutControl.OptionsPrint.AppearanceItemCaption.BackColor = Color.Transparent;
            this._rootLayoutControl.OptionsPrint.AppearanceItemCaption.Options.UseBackColor = true;
            this._rootLayoutControl.OptionsView.IsReadOnly = DefaultBoolean.False;
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new Size(196, 30);
            this._rootLayoutControl.TabIndex = 3;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.Appearance.BackColor = Color.Transparent;
            this.label1.Appearance.Font = new Font("Arial", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.AppearanceDisabled.BackColor = Color.Transparent;
            this.label1.Location = new Point(166, 5);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 16);
            this.label1.StyleController = this._rootLayoutControl;
            this.label1.TabIndex = 2;
            this.label1.Text = "E123";
            // 
            // _trackbar
            // 
            this._trackbar.EditValue = null;
            this._trackbar.LineColor = Color.DarkGray;
            this._trackbar.Location = new Point(0, 2);
            this._trackbar.Name = "_trackbar";
            this._trackbar.Properties.Appearance.BackColor = Color.Transparent;
            this._trackbar.Properties.Appearance.Options.UseBackColor = true;
            this._trackbar.Properties.AutoSize = false;
            this._trackbar.Properties.TickStyle = TickStyle.None;
            this._trackbar.Size = new Size(163, 28);
            this._trackbar.StyleController = this._rootLayoutControl;
            this._trackbar.TabIndex = 0;
            this._trackbar.ThumbColor = Color.WhiteSmoke;
            this._trackbar.TrackbarThickness = 2;
            this._trackbar.TrackbarThumbDiameter = 12;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceItemCaption.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceTabPage.Header.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceTabPage.Header.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderActive.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderActive.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderDisabled.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderDisabled.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderHotTracked.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceTabPage.HeaderHotTracked.Options.UseBackColor = true;
            this._rootLayoutControlGroup.AppearanceTabPage.PageClient.BackColor = Color.Transparent;
            this._rootLayoutControlGroup.AppearanceTabPage.PageClient.Options.UseBackColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
            this._trackbarLayoutControlItem,
            this._textLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            columnDefinition1.SizeType = SizeType.Percent;
            columnDefinition1.Width = 100D;
            columnDefinition2.SizeType = SizeType.Absolute;
            columnDefinition2.Width = 30D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 100D;
            rowDefinition1.SizeType = SizeType.Percent;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new RowDefinition[] {
            rowDefinition1});
            this._rootLayoutControlGroup.Size = new Size(196, 30);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _trackbarLayoutControlItem
            // 
            this._trackbarLayoutControlItem.Control = this._trackbar;
            this._trackbarLayoutControlItem.Location = new Point(0, 0);
            this._trackbarLayoutControlItem.Name = "_trackbarLayoutControlItem";
            this._trackbarLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 3, 2, 0);
            this._trackbarLayoutControlItem.Size = new Size(166, 30);
            this._trackbarLayoutControlItem.Text = "Notvis";
            this._trackbarLayoutControlItem.TextLocation = Locations.Top;
            this._trackbarLayoutControlItem.TextSize = new Size(0, 0);
            this._trackbarLayoutControlItem.TextVisible = false;
            // 
            // _textLayoutControlItem
            // 
            this._textLayoutControlItem.AppearanceItemCaption.BackColor = Color.Transparent;
            this._textLayoutControlItem.AppearanceItemCaption.Options.UseBackColor = true;
            this._textLayoutControlItem.Control = this.label1;
            this._textLayoutControlItem.Location = new Point(166, 0);
            this._textLayoutControlItem.Name = "_textLayoutControlItem";
            this._textLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._textLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this._textLayoutControlItem.Size = new Size(30, 30);
            this._textLayoutControlItem.TextSize = new Size(0, 0);
            this._textLayoutControlItem.TextVisible = false;
            // 
            // SnSimpleTrackBarControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this._rootLayoutControl);
            this.ForeColor = Color.WhiteSmoke;
            this.Name = "SnSimpleTrackBarControl";
            this.Size = new Size(196, 30);
            ((ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((ISupportInitialize)(this._trackbar.Properties)).EndInit();
            ((ISupportInitialize)(this._trackbar)).EndInit();
            ((ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((ISupportInitialize)(this._trackbarLayoutControlItem)).EndInit();
            ((ISupportInitialize)(this._textLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
