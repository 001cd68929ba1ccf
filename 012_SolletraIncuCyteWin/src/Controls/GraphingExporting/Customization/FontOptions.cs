/*
 * A WinForms user control for editing a font's family, size, bold, italic and underline styles and
 * a text color, which reports every edit through a callback. The caller seeds the editors and
 * registers the callback in one call to InitializeFontOptions. After that, each change in any of
 * the six editors rebuilds a complete Font from all of them and passes it, with the picker's
 * color, to the callback. A flag stops these rebuilds while the editors are being seeded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraEditors;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public class FontOptions : IcControlBase
    {
        /// <summary>
        /// True only inside InitializeFontOptions, so the change events raised by its own
        /// assignments are ignored.
        /// </summary>
        private bool _isInitializing;
        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private Solletra.Win.Controls.SnComboBoxEdit _sizeComboBoxEdit;
        private DevExpress.XtraEditors.FontEdit _fontEdit;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _fontLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _sizeLayoutControlItem;
        private Solletra.Win.Controls.SnColorPicker _colorPicker;
        private DevExpress.XtraLayout.LayoutControlItem _colorLayoutControlItem;
        private Solletra.Win.Controls.SnCheckButton _underlineCheckButton;
        private Solletra.Win.Controls.SnCheckButton _italicCheckButton;
        private Solletra.Win.Controls.SnCheckButton _boldCheckButton;
        private DevExpress.XtraLayout.LayoutControlItem _boldLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _italicLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _underlineLayoutControlItem;

        /// <summary>
        /// Assigned only by InitializeFontOptions; until then the null-conditional invoke does
        /// nothing.
        /// </summary>
        public Action<Font, Color> FontOptionsChanged { get; private set; }

        /// <summary>
        /// Offered in the size box in this order; a seeded size that is not in this list is shown
        /// as the raw float.
        /// </summary>
        private readonly int[] FontSizes = { 6, 7, 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };

        public FontOptions()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
        }

        private void InitializeStyles()
        {
            _rootLayoutControlGroup.ApplyStandardLookAndFeel();

            _fontEdit.ApplyStandardLookAndFeel();
            _sizeComboBoxEdit.ApplyStandardLookAndFeel();

            _boldCheckButton.ApplyIconButtonLookAndFeel();
            _italicCheckButton.ApplyIconButtonLookAndFeel();
            _underlineCheckButton.ApplyIconButtonLookAndFeel();

            // The width sums the label's space and adds the control's minimum height as its width,
            // so the color slot is as wide as it is tall; the height is kept.
            _colorLayoutControlItem.MinSize = new Size(_colorLayoutControlItem.TextSize.Width + _colorLayoutControlItem.TextToControlDistance + _colorLayoutControlItem.Padding.Width + _colorLayoutControlItem.Spacing.Width + _colorLayoutControlItem.ControlMinSize.Height, _colorLayoutControlItem.MinSize.Height);
        }

        private void InitializeProperties()
        {
            _sizeComboBoxEdit.Properties.Items.AddRange(FontSizes);
            _colorPicker.SetSuperTip("Click to change the text color");
        }

        private void InitializeEventing()
        {
            _fontEdit.EditValueChanged += OnFontOptionsChanged;
            _sizeComboBoxEdit.EditValueChanged += OnFontOptionsChanged;
            // ColorChanged passes no sender or args, so this lambda adapts it to the shared
            // handler.
            _colorPicker.ColorChanged += () => OnFontOptionsChanged(_colorPicker, EventArgs.Empty);
            _boldCheckButton.CheckedChanged += OnFontOptionsChanged;
            _italicCheckButton.CheckedChanged += OnFontOptionsChanged;
            _underlineCheckButton.CheckedChanged += OnFontOptionsChanged;
        }

        /// <summary>
        /// Shared by every editor; it ignores which one changed and rebuilds the whole font from
        /// the current state of all of them.
        /// </summary>
        private void OnFontOptionsChanged(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;

            // Flags combine by OR, e.g. bold and underline checked gives Bold | Underline.
            var fontStyle = FontStyle.Regular;
            if (_boldCheckButton.Checked)
                fontStyle |= FontStyle.Bold;
            if (_italicCheckButton.Checked)
                fontStyle |= FontStyle.Italic;
            if (_underlineCheckButton.Checked)
                fontStyle |= FontStyle.Underline;

            // EditValue holds an int for the items added from FontSizes, or text typed into the
            // box; both convert to a float. The size is taken in points.
            var font = new Font(_fontEdit.EditValue.ToString(), Convert.ToSingle(_sizeComboBoxEdit.EditValue), fontStyle);
            FontOptionsChanged?.Invoke(font, _colorPicker.Color);
        }

        /// <summary>
        /// The callback is stored only after every editor is set and before the flag clears, so
        /// seeding never invokes it, not even for the initial values.
        /// </summary>
        public void InitializeFontOptions(Font font, Color color, Action<Font, Color> fontOptionsChanged)
        {
            _isInitializing = true;
            _fontEdit.SelectedItem = font.Name;
            // font.Size is a float, so only an exact listed size matches (10f selects 10). Any
            // other size, such as 10.5f, is kept as the float itself.
            _sizeComboBoxEdit.SelectedItem = FontSizes.Any(s => s == font.Size) ? (object)FontSizes.First(s => s == font.Size) : font.Size;
            _colorPicker.Color = color;
            _boldCheckButton.Checked = font.Bold;
            _italicCheckButton.Checked = font.Italic;
            _underlineCheckButton.Checked = font.Underline;
            FontOptionsChanged = fontOptionsChanged;
            _isInitializing = false;
        }

        /// <summary>
        /// Container-held components are released only on an explicit dispose, not from
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent

        /// <summary>
        /// Lays out name, size and color rows with labels, then the bold, italic and underline
        /// toggles side by side, in a 242 by 112 area.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._underlineCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._italicCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._boldCheckButton = new Solletra.Win.Controls.SnCheckButton();
            this._colorPicker = new Solletra.Win.Controls.SnColorPicker();
            this._sizeComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
            this._fontEdit = new DevExpress.XtraEditors.FontEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._fontLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._sizeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._colorLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._boldLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._italicLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._underlineLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sizeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._boldLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._italicLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._underlineLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._underlineCheckButton);
            this._layoutControl.Controls.Add(this._italicCheckButton);
            this._layoutControl.Controls.Add(this._boldCheckButton);
            this._layoutControl.Controls.Add(this._colorPicker);
            this._layoutControl.Controls.Add(this._sizeComboBoxEdit);
            this._layoutControl.Controls.Add(this._fontEdit);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(242, 112);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _underlineCheckButton
            // 
            this._underlineCheckButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.UnderlineFlat_24x24;
            this._underlineCheckButton.Location = new System.Drawing.Point(164, 80);
            this._underlineCheckButton.Name = "_underlineCheckButton";
            this._underlineCheckButton.Size = new System.Drawing.Size(76, 30);
            this._underlineCheckButton.StyleController = this._layoutControl;
            this._underlineCheckButton.TabIndex = 9;
            // 
            // _italicCheckButton
            // 
            this._italicCheckButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.ItalicFlat_24x24;
            this._italicCheckButton.Location = new System.Drawing.Point(84, 80);
            this._italicCheckButton.Name = "_italicCheckButton";
            this._italicCheckButton.Size = new System.Drawing.Size(76, 30);
            this._italicCheckButton.StyleController = this._layoutControl;
            this._italicCheckButton.TabIndex = 8;
            // 
            // _boldCheckButton
            // 
            this._boldCheckButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.BoldFlat_24x24;
            this._boldCheckButton.Location = new System.Drawing.Point(2, 80);
            this._boldCheckButton.Name = "_boldCheckButton";
            this._boldCheckButton.Size = new System.Drawing.Size(78, 30);
            this._boldCheckButton.StyleController = this._layoutControl;
            this._boldCheckButton.TabIndex = 7;
            // 
            // _colorPicker
            // 
            this._colorPicker.BackColor = System.Drawing.Color.Transparent;
            this._colorPicker.Color = System.Drawing.Color.Empty;
            this._colorPicker.Location = new System.Drawing.Point(39, 54);
            this._colorPicker.Name = "_colorPicker";
            this._colorPicker.Size = new System.Drawing.Size(22, 20);
            this._colorPicker.TabIndex = 6;
            // 
            // _sizeComboBoxEdit
            // 
            this._sizeComboBoxEdit.Location = new System.Drawing.Point(39, 26);
            this._sizeComboBoxEdit.Name = "_sizeComboBoxEdit";
            this._sizeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._sizeComboBoxEdit.Size = new System.Drawing.Size(201, 20);
            this._sizeComboBoxEdit.StyleController = this._layoutControl;
            this._sizeComboBoxEdit.TabIndex = 5;
            // 
            // _fontEdit
            // 
            this._fontEdit.Location = new System.Drawing.Point(39, 2);
            this._fontEdit.Name = "_fontEdit";
            this._fontEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._fontEdit.Size = new System.Drawing.Size(201, 20);
            this._fontEdit.StyleController = this._layoutControl;
            this._fontEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._fontLayoutControlItem,
            this._sizeLayoutControlItem,
            this._colorLayoutControlItem,
            this._boldLayoutControlItem,
            this._italicLayoutControlItem,
            this._underlineLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 10;
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(242, 112);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _fontLayoutControlItem
            // 
            this._fontLayoutControlItem.Control = this._fontEdit;
            this._fontLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._fontLayoutControlItem.Name = "_fontLayoutControlItem";
            this._fontLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this._fontLayoutControlItem.Text = "Name";
            this._fontLayoutControlItem.TextSize = new System.Drawing.Size(27, 13);
            // 
            // _sizeLayoutControlItem
            // 
            this._sizeLayoutControlItem.Control = this._sizeComboBoxEdit;
            this._sizeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this._sizeLayoutControlItem.Name = "_sizeLayoutControlItem";
            this._sizeLayoutControlItem.Size = new System.Drawing.Size(242, 24);
            this._sizeLayoutControlItem.Text = "Size";
            this._sizeLayoutControlItem.TextSize = new System.Drawing.Size(27, 13);
            // 
            // _colorLayoutControlItem
            // 
            this._colorLayoutControlItem.Control = this._colorPicker;
            this._colorLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this._colorLayoutControlItem.MaxSize = new System.Drawing.Size(63, 30);
            this._colorLayoutControlItem.MinSize = new System.Drawing.Size(63, 30);
            this._colorLayoutControlItem.Name = "_colorLayoutControlItem";
            this._colorLayoutControlItem.Size = new System.Drawing.Size(242, 30);
            this._colorLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._colorLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 4, 2);
            this._colorLayoutControlItem.Text = "Color";
            this._colorLayoutControlItem.TextSize = new System.Drawing.Size(27, 13);
            // 
            // _boldLayoutControlItem
            // 
            this._boldLayoutControlItem.Control = this._boldCheckButton;
            this._boldLayoutControlItem.Location = new System.Drawing.Point(0, 78);
            this._boldLayoutControlItem.Name = "_boldLayoutControlItem";
            this._boldLayoutControlItem.Size = new System.Drawing.Size(82, 34);
            this._boldLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._boldLayoutControlItem.TextVisible = false;
            // 
            // _italicLayoutControlItem
            // 
            this._italicLayoutControlItem.Control = this._italicCheckButton;
            this._italicLayoutControlItem.Location = new System.Drawing.Point(82, 78);
            this._italicLayoutControlItem.Name = "_italicLayoutControlItem";
            this._italicLayoutControlItem.Size = new System.Drawing.Size(80, 34);
            this._italicLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._italicLayoutControlItem.TextVisible = false;
            // 
            // _underlineLayoutControlItem
            // 
            this._underlineLayoutControlItem.Control = this._underlineCheckButton;
            this._underlineLayoutControlItem.Location = new System.Drawing.Point(162, 78);
            this._underlineLayoutControlItem.Name = "_underlineLayoutControlItem";
            this._underlineLayoutControlItem.Size = new System.Drawing.Size(80, 34);
            this._underlineLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._underlineLayoutControlItem.TextVisible = false;
            // 
            // FontOptions
            // 
            this.Controls.Add(this._layoutControl);
            this.Name = "FontOptions";
            this.Size = new System.Drawing.Size(242, 112);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sizeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._fontLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sizeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._boldLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._italicLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._underlineLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
