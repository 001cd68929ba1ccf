/*
 * A WinForms user control edits the segmentation settings of a color engine definition.
 * LoadContext stores the definition, fills a segmentation-type combo box with the definition's
 * current type, then builds an editor control for that type and shows it in a panel. When the
 * combo selection changes, the definition's segmentation type is overwritten. An editor for the
 * new type is built once, cached per type, and shown, and its change event is forwarded as this
 * control's ProcDefChanged. LoadContext must run before any selection change, since the handlers
 * read _engDef.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation
{
    [DefaultEvent("ChildValueChanged")]
    public class SubPopColorProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor, IProcDefChanged
    {
        #region Variables & Properties

        /// <summary>
        /// Starting with an empty delegate lets ChildProcDefChanged raise the event without a null
        /// check.
        /// </summary>
        public event Action ProcDefChanged = delegate {};

        private ColorEngDef _engDef;
        private bool _readOnly;
        private Dictionary<ColorSegmentationType, Control> _segmentationControlList = new Dictionary<ColorSegmentationType, Control>();
        private IEnumerable<ColorSegmentationType> _segTypes;
        /// <summary>
        /// A snapshot of the values taken at load; its BackgroundSubRadius is restored when
        /// switching to a type other than SurfaceFitBackSub.
        /// </summary>
        private ColorSegmentationEngDef _defaultColorSegEngDef;
        private Control _segmentationControl;
        /// <summary>
        /// The radius applied when SurfaceFitBackSub is chosen and no editor for it is cached yet.
        /// </summary>
        float defaultSurfaceFitRadius = 1000;

        private IContainer components;
        private DevExpress.XtraEditors.GroupControl Parameters;
        private SegmentationTypeComboBox _segTypeComboBox;
        private DevExpress.XtraEditors.PanelControl _segmentationPanel;
        
        #endregion

        #region Constructors & Destructors

        public SubPopColorProcDefImageChannelEditor()
        {
            _segTypeComboBox.SetSuperTip(ZoomInfoBubble.ProcDefs.SubPop.ColorRadius.Text, 
                ZoomInfoBubble.ProcDefs.SubPop.ColorRadius.Title, ToolTipIconType.WindLogo);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region IProcDefChannelEditor Members

        public void LoadContext(ColorEngDef aDef, bool readOnly, IEnumerable<ColorSegmentationType> segTypes, bool isSolletraOwnedDevice)
        {
            _readOnly = readOnly;
            _engDef = aDef;
            _segTypes = segTypes;

            // The combo box is loaded with isReadOnly true whatever readOnly is passed; readOnly
            // is only kept in _readOnly.
            var isReadOnly = true;
            // The handler is detached while the selection is set, so loading neither writes back
            // to the definition nor rebuilds the editor; it is reattached at the end.
            _segTypeComboBox.EditValueChanged -= _segTypesComboBox_EditValueChanged;
            _segTypeComboBox.LoadContext(_segTypes, isReadOnly);
            _segTypeComboBox.SetSegmentationType(_engDef.SegmentationDef.SegmentationType.Description);
            
            if (isSolletraOwnedDevice)
                Parameters.Text = "Segmentation";
            else 
            {
                // Without an owned device, the group title shows the TopHatBackSub description,
                // the combo is hidden, and the panel moves up to y = 30, where the combo sat.
                Parameters.Text = ColorSegmentationTypeCode.TopHatBackSub.ToColorSegmentationType().Description ?? "";
                _segTypeComboBox.Visible = false;
                _segmentationPanel.Location = new Point(0, 30);
            }

            InitializeSegmentationControlList();

            _segTypeComboBox.EditValueChanged += _segTypesComboBox_EditValueChanged;
        }
        
        private void InitializeSegmentationControlList()
        {
            // Copied before any type switch can overwrite BackgroundSubRadius on the live
            // definition.
            _defaultColorSegEngDef = new ColorSegmentationEngDef(
                _engDef.SegmentationDef.SegmentationType.TypeCode, 
                _engDef.SegmentationDef.BackgroundThreshold1,
                _engDef.SegmentationDef.HysteresisFactor, 
                _engDef.SegmentationDef.BackgroundSubRadius, 
                _engDef.SegmentationDef.ReadOnly);

            // Raised before the null check, so listeners hear of the load even when no type is
            // selected.
            ChildProcDefChanged(); // initial raise event to set save button
            if (SegmentationComboBoxSelection == null)
                return;
            
            // Clearing drops editors built for an earlier definition so none is reused.
            _segmentationControlList.Clear();
            _segmentationControlList[SegmentationComboBoxSelection] =
                IncuCyteWinHelper.CreateLoadedEditor(_engDef.SegmentationDef,
                    SegmentationComboBoxSelection.TypeCode, null);
            
            CreateSegmentationTypeEditor();
        }
        
        private void _segTypesComboBox_EditValueChanged(object sender, EventArgs e)
        {
            _engDef.SegmentationDef.SegmentationType = SegmentationComboBoxSelection;
            CreateSegmentationTypeEditor();
            ChildProcDefChanged();
        }
        
        private ColorSegmentationType SegmentationComboBoxSelection
        {
            get { return (_segTypeComboBox.SelectedItem as ColorSegmentTypeDisplay)?.SegmentationType; }
        }

        private void CreateSegmentationTypeEditor()
        {
            // Unsubscribing the old editor means only the displayed editor forwards changes;
            // hidden cached editors stay silent.
            if (_segmentationControl as IProcDefChanged != null)
                (_segmentationControl as IProcDefChanged).ProcDefChanged -= ChildProcDefChanged;
            
            if (!_segmentationControlList.ContainsKey(SegmentationComboBoxSelection))
            {
                // Example: the first switch to SurfaceFitBackSub sets the radius to 1000; a later
                // first switch to another type resets it to the snapshot value. Switching to an
                // already cached type changes no radius.
                var useDefaultRadius = SegmentationComboBoxSelection.TypeCode == ColorSegmentationTypeCode.SurfaceFitBackSub;
                _engDef.SegmentationDef.BackgroundSubRadius = useDefaultRadius ? defaultSurfaceFitRadius : _defaultColorSegEngDef.BackgroundSubRadius;
 
                _segmentationControlList[SegmentationComboBoxSelection] =
                    IncuCyteWinHelper.CreateLoadedEditor(_engDef.SegmentationDef,
                        SegmentationComboBoxSelection.TypeCode, null);
            }

            var colorSegDefEditor = (Control)null;
            // After the insert above the lookup always succeeds.
            if (!_segmentationControlList.TryGetValue(SegmentationComboBoxSelection, out colorSegDefEditor))
                return;
            
            try
            {
                _segmentationPanel.SuspendLayout();
                
                if (colorSegDefEditor is IProcDefChanged)
                    (colorSegDefEditor as IProcDefChanged).ProcDefChanged += ChildProcDefChanged;
                // The panel holds exactly one editor at a time.
                _segmentationPanel.Controls.Clear();
                _segmentationPanel.Controls.Add(colorSegDefEditor);
                colorSegDefEditor.Top = 0;
                colorSegDefEditor.Dock = DockStyle.Left;
                _segmentationPanel.AutoSize = true;
            }
            finally
            {
                _segmentationPanel.ResumeLayout();
            }
            // Kept so the next call can unsubscribe from it.
            _segmentationControl = colorSegDefEditor;
        }
        
        private void ChildProcDefChanged() => ProcDefChanged();
        
        /// <summary>
        /// Preview and save are both allowed only when a segmentation type is selected.
        /// </summary>
        public bool ValidPreview() => SegmentationComboBoxSelection != null;
        
        public bool ValidSave() => ValidPreview();
        
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer layout; the control starts with Enabled false and places the combo at y = 30
        /// above the panel at y = 61.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.Parameters = new DevExpress.XtraEditors.GroupControl();
            this._segmentationPanel = new DevExpress.XtraEditors.PanelControl();
            this._segTypeComboBox = new SegmentationTypeComboBox();
            ((ISupportInitialize)(this.Parameters)).BeginInit();
            this.Parameters.SuspendLayout();
            ((ISupportInitialize)(this._segmentationPanel)).BeginInit();
            ((ISupportInitialize)(this._segTypeComboBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Parameters
            // 
            this.Parameters.Appearance.BackColor = Color.Transparent;
            this.Parameters.Appearance.BorderColor = Color.Transparent;
            this.Parameters.Appearance.Font = new Font("Arial", 12F);
            this.Parameters.Appearance.Options.UseBackColor = true;
            this.Parameters.Appearance.Options.UseBorderColor = true;
            this.Parameters.Appearance.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Font = new Font("Arial", 12F);
            this.Parameters.AppearanceCaption.ForeColor = Color.White;
            this.Parameters.AppearanceCaption.Options.UseFont = true;
            this.Parameters.AppearanceCaption.Options.UseForeColor = true;
            this.Parameters.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Parameters.Controls.Add(this._segmentationPanel);
            this.Parameters.Controls.Add(this._segTypeComboBox);
            this.Parameters.Location = new Point(1, 7);
            this.Parameters.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.Parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Parameters.LookAndFeel.UseWindowsXPTheme = true;
            this.Parameters.Margin = new Padding(0);
            this.Parameters.Name = "Parameters";
            this.Parameters.Padding = new Padding(2);
            this.Parameters.Size = new Size(299, 171);
            this.Parameters.TabIndex = 0;
            this.Parameters.Text = "Segmentation";
            this.Parameters.UseDisabledStatePainter = false;
            // 
            // _segmentationPanel
            // 
            this._segmentationPanel.AutoSize = true;
            this._segmentationPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._segmentationPanel.Location = new Point(0, 61);
            this._segmentationPanel.Name = "_segmentationPanel";
            this._segmentationPanel.Size = new Size(276, 74);
            this._segmentationPanel.TabIndex = 1;
            // 
            // _segTypeComboBox
            // 
            this._segTypeComboBox.Location = new Point(39, 30);
            this._segTypeComboBox.Name = "_segTypeComboBox";
            this._segTypeComboBox.Properties.AllowHtmlDraw = DefaultBoolean.True;
            this._segTypeComboBox.Properties.Appearance.BackColor = Color.DimGray;
            this._segTypeComboBox.Properties.Appearance.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._segTypeComboBox.Properties.Appearance.ForeColor = Color.LightGray;
            this._segTypeComboBox.Properties.Appearance.Options.UseBackColor = true;
            this._segTypeComboBox.Properties.Appearance.Options.UseFont = true;
            this._segTypeComboBox.Properties.Appearance.Options.UseForeColor = true;
            this._segTypeComboBox.Properties.Appearance.Options.UseTextOptions = true;
            this._segTypeComboBox.Properties.Appearance.TextOptions.Trimming = Trimming.Word;
            this._segTypeComboBox.Properties.AppearanceDisabled.BackColor = Color.DimGray;
            this._segTypeComboBox.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this._segTypeComboBox.Properties.AppearanceDropDown.BackColor = Color.FromArgb(225, 225, 225);
            this._segTypeComboBox.Properties.AppearanceDropDown.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this._segTypeComboBox.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(51, 56, 59);
            this._segTypeComboBox.Properties.AppearanceDropDown.Options.UseBackColor = true;
            this._segTypeComboBox.Properties.AppearanceDropDown.Options.UseFont = true;
            this._segTypeComboBox.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this._segTypeComboBox.Properties.AppearanceFocused.BackColor = Color.DimGray;
            this._segTypeComboBox.Properties.AppearanceFocused.Options.UseBackColor = true;
            this._segTypeComboBox.Properties.AppearanceReadOnly.BackColor = Color.DimGray;
            this._segTypeComboBox.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this._segTypeComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._segTypeComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._segTypeComboBox.Size = new Size(201, 24);
            this._segTypeComboBox.TabIndex = 0;
            // 
            // SubPopColorProcDefImageChannelEditor
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.Parameters);
            this.Enabled = false;
            this.Name = "SubPopColorProcDefImageChannelEditor";
            this.Size = new Size(300, 93);
            ((ISupportInitialize)(this.Parameters)).EndInit();
            this.Parameters.ResumeLayout(false);
            this.Parameters.PerformLayout();
            ((ISupportInitialize)(this._segmentationPanel)).EndInit();
            ((ISupportInitialize)(this._segTypeComboBox.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
