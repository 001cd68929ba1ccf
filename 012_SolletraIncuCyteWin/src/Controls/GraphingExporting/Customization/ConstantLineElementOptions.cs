/*
 * Edits one chart constant line, namely its visibility and color and its title's visibility, font,
 * text color and text, by writing each editor change straight back to ConstantLineElement and
 * setting IsDirty. The constructor applies styles, adds a tooltip to the color picker and
 * subscribes the change handlers. The InitializeOptions override then copies the element's current
 * values into the editors. While it runs, _isInitializing makes every handler return early, so
 * loading values neither writes back to the element nor marks the panel dirty.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public partial class ConstantLineElementOptions : ConstantLineOptionsBase
    {
        /// <summary>
        /// True only during InitializeOptions. Each change handler checks it first, because setting
        /// an editor's value from code raises the same events as a user edit.
        /// </summary>
        private bool _isInitializing;

        public ConstantLineElementOptions(GraphCustomizationView customizationView) : base(customizationView)
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
        }

        private void InitializeStyles()
        {
            _optionsAccordionControl.ApplyStandardLookAndFeel();
            _generalLayoutControl.ApplyStandardLookAndFeel();
            _titleLayoutControl.ApplyStandardLookAndFeel();
            _constantLineVisibleCheckEdit.ApplyStandardLookAndFeel();
            // Rebuilds the color item's minimum width from the caption width, caption-to-control
            // gap, padding and spacing, plus the control's minimum height as the control term. The
            // existing minimum height is kept unchanged.
            _constantLineColorLayoutControlItem.MinSize =
                new Size(
                    _constantLineColorLayoutControlItem.TextSize.Width
                    + _constantLineColorLayoutControlItem.TextToControlDistance
                    + _constantLineColorLayoutControlItem.Padding.Width
                    + _constantLineColorLayoutControlItem.Spacing.Width
                    + _constantLineColorLayoutControlItem.ControlMinSize.Height,
                    _constantLineColorLayoutControlItem.MinSize.Height);
            _titleVisibleCheckEdit.ApplyStandardLookAndFeel();
            _textMemoEdit.ApplyStandardLookAndFeel(false);
        }

        private void InitializeProperties()
        {
            _constantLineColorPicker.SetSuperTip("Click to change the series color");
        }

        private void InitializeEventing()
        {
            _constantLineVisibleCheckEdit.CheckedChanged += OnConstantLineVisibleChanged;
            _titleVisibleCheckEdit.CheckedChanged += OnTitleVisibleChanged;
            _constantLineColorPicker.ColorChanged += OnConstantLineColorChanged;
            _textMemoEdit.EditValueChanged += _textMemoEdit_EditValueChanged;
        }

        protected override void InitializeOptions()
        {
            // Must be set before any editor is assigned, or each assignment below would overwrite
            // the element with the value it was just read from and set IsDirty.
            _isInitializing = true;
            _constantLineVisibleCheckEdit.Checked = ConstantLineElement.Visible;
            _constantLineColorPicker.Color = ConstantLineElement.Color;
            _titleVisibleCheckEdit.Checked = ConstantLineElement.Title.Visible;
            // The font callback is passed in here instead of being wired in InitializeEventing.
            // The flag covers any call the font editor makes while values are loading.
            _titleFontOptions.InitializeFontOptions(ConstantLineElement.Title.Font,
                ConstantLineElement.Title.TextColor, OnTitleFontOptionsChanged);
            _textMemoEdit.Text = ConstantLineElement.Title.Text;

            _isInitializing = false;
        }

        private void OnConstantLineVisibleChanged(object sender, System.EventArgs e)
        {
            if (_isInitializing)
            {
                return;
            }

            ConstantLineElement.Visible = _constantLineVisibleCheckEdit.Checked;
            // This is the only handler that repaints the tree node, so the node's display follows
            // the element's visibility. The other handlers only update the element.
            Node.TreeList.InvalidateNode(Node);

            IsDirty = true;
        }

        private void OnTitleVisibleChanged(object sender, System.EventArgs e)
        {
            if (_isInitializing)
            {
                return;
            }

            ConstantLineElement.Title.Visible = _titleVisibleCheckEdit.Checked;

            IsDirty = true;
        }

        private void OnConstantLineColorChanged()
        {
            if (_isInitializing)
            {
                return;
            }

            ConstantLineElement.Color = _constantLineColorPicker.Color;

            IsDirty = true;
        }

        private void OnTitleFontOptionsChanged(Font font, Color color)
        {
            if (_isInitializing)
            {
                return;
            }

            ConstantLineElement.Title.Font = font;
            ConstantLineElement.Title.TextColor = color;

            IsDirty = true;
        }

        private void _textMemoEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_isInitializing)
            {
                return;
            }

            ConstantLineElement.Title.Text = _textMemoEdit.Text;
            IsDirty = true;
        }


    }
}
