/*
 * A WinForms control that pairs a "Color Map" label with a DevExpress drop-down listing every
 * entry of ColorMap.AllSupported, with grayscale chosen at start. Changes made in the drop-down
 * are passed on through the parameterless SelectedValueChanged event, and callers get or set the
 * choice through the ColorMap property. A DrawItem handler colors list entries so the selected one
 * shows in the highlight blue on the editor's background.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.Drawing;
using DevExpress.XtraEditors.Repository;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending
{
    public class ColorMapControl : UserControl
    {
        private IContainer components;
        private ComboBoxEdit _colorMapSelector;
        private LabelControl _colorMapLabel;

        /// <summary>
        /// Starts as an empty delegate, so raising it needs no null check when nothing has
        /// subscribed.
        /// </summary>
        public event Action SelectedValueChanged = delegate { };

        public ColorMapControl()
        {
            // Must run first, because it creates the selector and label that the lines below use.
            InitializeComponent();
            InitializeStyles();

            _colorMapSelector.Properties.DrawItem += Properties_DrawItem;
            _colorMapSelector.SelectedValueChanged += _colorMapSelector_SelectedValueChanged;
            _colorMapSelector.Properties.Items.AddRange(ColorMap.AllSupported.ToArray());
            _colorMapSelector.SelectedItem = ColorMapCode.Grayscale.ToColorMap();

            _colorMapSelector.ToolTip = "Provides options for viewing color images based on a color spectrum rather than the fluorescence wavelength";
        }

        private void InitializeStyles()
        {
            _colorMapLabel.AppearanceDisabled.ForeColor = Color.FromArgb(127, 127, 127);
        }

        void _colorMapSelector_SelectedValueChanged(object sender, EventArgs e)
        {
            // Carries no arguments, so subscribers read the ColorMap property to get the new
            // value.
            SelectedValueChanged();
        }

        public ColorMap ColorMap
        {
            get
            {
                // The 'as' cast gives null when nothing is selected or the item is not a ColorMap.
                return _colorMapSelector.SelectedItem as ColorMap;
            }
            set
            {
                _colorMapSelector.SelectedItem = value;
            }
        }

        void Properties_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Compared by equality, so a combined state such as Selected|Focus goes to the else
            // branch.
            if (e.State == DrawItemState.Selected)
            {
                e.Appearance.ForeColor = SolletraConstants.S3GuiBlue;
                e.Appearance.BackColor = _colorMapSelector.BackColor;
            }
            else
            {
                e.Appearance.ForeColor = _colorMapSelector.ForeColor;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            EditorButtonImageOptions editorButtonImageOptions1 = new EditorButtonImageOptions();
            SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
            SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
            _colorMapSelector = new ComboBoxEdit();
            _colorMapLabel = new LabelControl();
            ((ISupportInitialize)_colorMapSelector.Properties).BeginInit();
            SuspendLayout();
            // 
            // _colorMapSelector
            // 
            _colorMapSelector.Anchor = AnchorStyles.Right;
            _colorMapSelector.Location = new Point(93, 6);
            _colorMapSelector.Margin = new Padding(0);
            _colorMapSelector.MaximumSize = new Size(103, 22);
            _colorMapSelector.Name = "_colorMapSelector";
            _colorMapSelector.Properties.AllowFocused = false;
            _colorMapSelector.Properties.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            _colorMapSelector.Properties.Appearance.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _colorMapSelector.Properties.Appearance.ForeColor = Color.LightGray;
            _colorMapSelector.Properties.Appearance.Options.UseBackColor = true;
            _colorMapSelector.Properties.Appearance.Options.UseFont = true;
            _colorMapSelector.Properties.Appearance.Options.UseForeColor = true;
            _colorMapSelector.Properties.AppearanceDropDown.BackColor = Color.FromArgb(51, 56, 59);
            _colorMapSelector.Properties.AppearanceDropDown.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            _colorMapSelector.Properties.AppearanceDropDown.ForeColor = Color.LightGray;
            _colorMapSelector.Properties.AppearanceDropDown.Options.UseBackColor = true;
            _colorMapSelector.Properties.AppearanceDropDown.Options.UseFont = true;
            _colorMapSelector.Properties.AppearanceDropDown.Options.UseForeColor = true;
            _colorMapSelector.Properties.BorderStyle = BorderStyles.NoBorder;
            serializableAppearanceObject1.ForeColor = Color.LightGray;
            serializableAppearanceObject1.Options.UseForeColor = true;
            serializableAppearanceObject2.ForeColor = Color.LightGray;
            serializableAppearanceObject2.Options.UseForeColor = true;
            serializableAppearanceObject3.ForeColor = Color.LightGray;
            serializableAppearanceObject3.Options.UseForeColor = true;
            serializableAppearanceObject4.ForeColor = Color.LightGray;
            serializableAppearanceObject4.Options.UseForeColor = true;
            _colorMapSelector.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.DropDown, "", -1, true, true, false, editorButtonImageOptions1, new KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null)});
            _colorMapSelector.Properties.ButtonsStyle = BorderStyles.Default;
            _colorMapSelector.Properties.HighlightedItemStyle = HighlightStyle.Standard;
            _colorMapSelector.Properties.PopupBorderStyle = PopupBorderStyles.NoBorder;
            _colorMapSelector.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            _colorMapSelector.Size = new Size(102, 22);
            _colorMapSelector.TabIndex = 12;
            // 
            // _colorMapLabel
            // 
            _colorMapLabel.Anchor = AnchorStyles.Left;
            _colorMapLabel.Appearance.Font = new Font("Arial", 9.75F);
            _colorMapLabel.Appearance.ForeColor = Color.LightGray;
            _colorMapLabel.Appearance.Options.UseFont = true;
            _colorMapLabel.Appearance.Options.UseForeColor = true;
            _colorMapLabel.Location = new Point(3, 9);
            _colorMapLabel.Name = "_colorMapLabel";
            _colorMapLabel.Size = new Size(59, 16);
            _colorMapLabel.TabIndex = 11;
            _colorMapLabel.Text = "Color Map";
            // 
            // ColorMapControl
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(51, 56, 59);
            Controls.Add(_colorMapSelector);
            Controls.Add(_colorMapLabel);
            Name = "ColorMapControl";
            Size = new Size(195, 37);
            ((ISupportInitialize)_colorMapSelector.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
