/*
 * Edits the phase-segmentation settings of a chemotaxis top proc def: a slider for the phase model
 * size adjustment and a spin box for pore size adjustment, both written straight into the proc
 * def's EngineDef. LoadContext has to run before the change handlers or the save and training
 * queries, since they all read _topProcDef. It stores the proc def, job type and image stack set,
 * fills the controls, then attaches the handlers. Each accepted edit raises ProcDefChanged, and
 * the IProcDefChanged members answer save, training and retraining questions from the same proc
 * def.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

#endregion
using static Solletra.IncuCyte.Win.UserMessaging.ZoomInfoBubble.ProcDefs;

namespace Solletra.IncuCyte.Win.Jobs.Chemotaxis
{
    public class ChemoTopPhaseParamsEditor : IcControlBase, IProcDefChanged
    {
        private ChemoTopProcDef       _topProcDef;
        private bool                  _ReadOnly;
        /// <summary>
        /// Taken from the proc def's StackSet once per LoadContext and used by both stack-set
        /// properties and the training checks.
        /// </summary>
        private ProcDefImageStackSet  _SelectedSet;
        private JobType               _JobType;
        private User                  _currentUser;

        private IContainer              components;
        private GroupControl            _parameters;
        private SnSimpleTrackBarControl _modelAdjustment;
        private InformationBalloon      _segmentationInfoBalloon;
        private LabelControl            label6;
        private LabelControl            label5;
        private LabelControl            label4;
        private LabelControl            label1;
        private SnSpinEdit              _poreSizeSpinEdit;
        private InformationBalloon      _poreSizeInfoBalloon;
        private LabelControl            _modelAdjSliderLbl;

        /// <summary>
        /// Gives the labels and spin box their information tooltips and makes both the slider
        /// tooltip and its label text go through ModelAdjustmentDisplay, so they show tenths.
        /// </summary>
        public ChemoTopPhaseParamsEditor()
        {
            label4.SetSuperTip(PhaseSegmentationInfo.Text, PhaseSegmentationInfo.Title, ToolTipIconType.Information);
            label5.SetSuperTip(PhaseSegmentationInfo.Text, PhaseSegmentationInfo.Title, ToolTipIconType.Information);
            label6.SetSuperTip(PhaseSegmentationInfo.Text, PhaseSegmentationInfo.Title, ToolTipIconType.Information);
            _poreSizeSpinEdit.SetSuperTip(ChemoTopPhasePoreSizeAdjsutmentInfo.Text, ChemoTopPhasePoreSizeAdjsutmentInfo.Title, ToolTipIconType.Information);
            _modelAdjustment.ToolTipController = new SnTrackBarToolTipController(ModelAdjustmentTooltip);
            _modelAdjustment.SetDisplayTextDelegate(ModelAdjustmentDisplay);
        }

        private string ModelAdjustmentTooltip()
        {
            return ModelAdjustmentDisplay(_modelAdjustment.Value);
        }
        /// <summary>
        /// Shows a slider position as tenths, e.g. 15 becomes "1.5", so the 0 to 20 range reads as
        /// 0.0 to 2.0.
        /// </summary>
        private string ModelAdjustmentDisplay(int val)
        {
            return (val / 10f).ToString();
        }

        public void LoadContext(ChemoTopProcDef pDef, bool aReadOnly, JobType jt, User currentUser)
        {
            // Detaching first keeps Init's control assignments from firing the handlers, which
            // would write the values back and raise ProcDefChanged during loading.
            StopObservingEvents();

            _topProcDef   = pDef;
            _ReadOnly     = aReadOnly;
            _SelectedSet  = pDef.StackSet;
            _JobType      = jt;
            _currentUser  = currentUser;

            Init();

            StartObservingEvents();
        }
        private void Init()
        {
            // With no EngineDef or Phase the controls keep whatever values they already had.
            if (_topProcDef.EngineDef != null && _topProcDef.EngineDef.Phase != null)
            {
                // Convert.ToInt32 rounds half to even, so a stored 0.5 shows as slider position 0.
                _modelAdjustment.Value = Convert.ToInt32(_topProcDef.EngineDef.Phase.ModelSizeAdjustment);
                _modelAdjSliderLbl.Text = ModelAdjustmentDisplay(_modelAdjustment.Value);

                _poreSizeSpinEdit.SetInt(_topProcDef.EngineDef.PoreSizeAdjustment);
            }
        }

        public ProcDefImageStackSet SelectedTrainingImageStackSet { get { return _SelectedSet; } }

        private void StartObservingEvents()
        {
            _poreSizeSpinEdit.ValueChanged += _poreSizeSpinEdit_ValueChanged;
            _modelAdjustment.ValueChanged  += _modelAdjustment_ValueChanged;
        }
        private void StopObservingEvents()
        {
            _poreSizeSpinEdit.ValueChanged -= _poreSizeSpinEdit_ValueChanged;
            _modelAdjustment.ValueChanged  -= _modelAdjustment_ValueChanged;
        }

        private void _modelAdjustment_ValueChanged(object sender, EventArgs e)
        {
            if (_topProcDef.EngineDef == null || _topProcDef.EngineDef.Phase == null) return;

            // Stores the raw integer position with a floor of 0.5: position 0 stores 0.5, position
            // 7 stores 7 while the label reads 0.7.
            _topProcDef.EngineDef.Phase.ModelSizeAdjustment = System.Math.Max(0.5f, _modelAdjustment.Value);
            _modelAdjSliderLbl.Text = ModelAdjustmentDisplay(_modelAdjustment.Value);

            ProcDefChanged.Invoke();
        }

        /// <summary>
        /// Unlike the slider handler this only needs EngineDef, not Phase, because pore size sits
        /// directly on EngineDef.
        /// </summary>
        private void _poreSizeSpinEdit_ValueChanged()
        {
            if (_topProcDef.EngineDef == null) return;

            // Unparseable or empty input leaves the proc def unchanged and raises no event.
            if (_poreSizeSpinEdit.IsValidInput)
            {
                _topProcDef.EngineDef.PoreSizeAdjustment = _poreSizeSpinEdit.GetInt32();
                ProcDefChanged.Invoke();
            }
        }

        public ProcDefImageStackSet PhaseTrainingStackSet { get { return _SelectedSet; } }

        #region IProcDefChanged Members

        public event Action ProcDefChanged;

        public bool ValidPreview()
        {
            return true;
        }

        /// <summary>
        /// Saving is allowed only once the phase model stack set holds phase model values.
        /// </summary>
        public bool ValidSave()
        {
            return _topProcDef.PhaseModelStackSet.HasPhaseModelValues;
        }

        /// <summary>
        /// True when the selected stack set alone demands training, or when the phase model itself
        /// does for the given keepout; the second check is skipped if EngineDef or Phase is
        /// missing.
        /// </summary>
        public bool NeedsTraining(int processingKeepoutBiased_pixels)
        {
            ProcDefImageStackSet stackSet = SelectedTrainingImageStackSet;

            return  _topProcDef.PhaseModelStackSet.RequiresTrainingDueToImageStack(stackSet) || 
                    (_topProcDef.EngineDef != null && _topProcDef.EngineDef.Phase != null &&
                     _topProcDef.EngineDef.Phase.PhaseModel.RequiresTraining(null, processingKeepoutBiased_pixels));
        }

        /// <summary>
        /// Without an engine phase model there is nothing to retrain, so False is returned before
        /// building a response.
        /// </summary>
        public PhaseRetrainingResponse GetPhaseRetrainingAvailable()
        {
            if ((_topProcDef.EngineDef == null) || (_topProcDef.EngineDef.Phase == null))
                return PhaseRetrainingResponse.False;

            return PhaseRetrainingResponse.GetPhaseRetrainingResponse(_JobType, SelectedTrainingImageStackSet, _topProcDef.EngineDef.Phase.PhaseModel, _topProcDef.PhaseModelStackSet);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sets the slider range to 0 to 20 to match the tenths display and limits the pore spin
        /// box to whole values 0 to 20 pixels.
        /// </summary>
        protected override void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            this._parameters = new GroupControl();
            this._modelAdjSliderLbl = new LabelControl();
            this._poreSizeInfoBalloon = new InformationBalloon();
            this._poreSizeSpinEdit = new SnSpinEdit();
            this.label1 = new LabelControl();
            this._modelAdjustment = new SnSimpleTrackBarControl();
            this._segmentationInfoBalloon = new InformationBalloon();
            this.label6 = new LabelControl();
            this.label5 = new LabelControl();
            this.label4 = new LabelControl();
            ((ISupportInitialize)(this._parameters)).BeginInit();
            this._parameters.SuspendLayout();
            ((ISupportInitialize)(this._poreSizeSpinEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _parameters
            // 
            this._parameters.Appearance.BorderColor = Color.Transparent;
            this._parameters.Appearance.ForeColor = Color.LightGray;
            this._parameters.Appearance.Options.UseBorderColor = true;
            this._parameters.Appearance.Options.UseForeColor = true;
            this._parameters.AppearanceCaption.Font = new Font("Arial", 12F);
            this._parameters.AppearanceCaption.ForeColor = Color.White;
            this._parameters.AppearanceCaption.Options.UseFont = true;
            this._parameters.AppearanceCaption.Options.UseForeColor = true;
            this._parameters.BorderStyle = BorderStyles.NoBorder;
            this._parameters.Controls.Add(this._modelAdjSliderLbl);
            this._parameters.Controls.Add(this._poreSizeInfoBalloon);
            this._parameters.Controls.Add(this._poreSizeSpinEdit);
            this._parameters.Controls.Add(this.label1);
            this._parameters.Controls.Add(this._modelAdjustment);
            this._parameters.Controls.Add(this._segmentationInfoBalloon);
            this._parameters.Controls.Add(this.label6);
            this._parameters.Controls.Add(this.label5);
            this._parameters.Controls.Add(this.label4);
            this._parameters.Dock = DockStyle.Fill;
            this._parameters.Location = new Point(0, 0);
            this._parameters.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this._parameters.LookAndFeel.UseDefaultLookAndFeel = false;
            this._parameters.LookAndFeel.UseWindowsXPTheme = true;
            this._parameters.Margin = new Padding(0);
            this._parameters.Name = "_parameters";
            this._parameters.Padding = new Padding(2);
            this._parameters.Size = new Size(283, 120);
            this._parameters.TabIndex = 9;
            this._parameters.Text = "Parameters";
            this._parameters.UseDisabledStatePainter = false;
            // 
            // _modelAdjSliderLbl
            // 
            this._modelAdjSliderLbl.Appearance.Font = new Font("Arial", 9.75F);
            this._modelAdjSliderLbl.Appearance.ForeColor = Color.White;
            this._modelAdjSliderLbl.Location = new Point(188, 32);
            this._modelAdjSliderLbl.Name = "_modelAdjSliderLbl";
            this._modelAdjSliderLbl.Size = new Size(74, 16);
            this._modelAdjSliderLbl.TabIndex = 12;
            this._modelAdjSliderLbl.Text = "[Set in code]";
            // 
            // _poreSizeInfoBalloon
            // 
            this._poreSizeInfoBalloon.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._poreSizeInfoBalloon.Appearance.Options.UseBackColor = true;
            this._poreSizeInfoBalloon.BalloonText = "";
            this._poreSizeInfoBalloon.BalloonTitle = "";
            this._poreSizeInfoBalloon.ContentImage = null;
            this._poreSizeInfoBalloon.CustomIcon = null;
            this._poreSizeInfoBalloon.Icon = ToolTipIconType.Hand;
            this._poreSizeInfoBalloon.IconSize = ToolTipIconSize.Large;
            this._poreSizeInfoBalloon.Location = new Point(3, 88);
            this._poreSizeInfoBalloon.MaximumSize = new Size(16, 16);
            this._poreSizeInfoBalloon.MinimumSize = new Size(16, 16);
            this._poreSizeInfoBalloon.Name = "_poreSizeInfoBalloon";
            this._poreSizeInfoBalloon.Size = new Size(16, 16);
            this._poreSizeInfoBalloon.TabIndex = 11;
            this._poreSizeInfoBalloon.Visible = false;
            // 
            // _poreSizeSpinEdit
            // 
            this._poreSizeSpinEdit.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            this._poreSizeSpinEdit.IsFloatValue = false;
            this._poreSizeSpinEdit.Location = new Point(209, 84);
            this._poreSizeSpinEdit.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            this._poreSizeSpinEdit.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            this._poreSizeSpinEdit.Mode = LookMode.Spin;
            this._poreSizeSpinEdit.Name = "_poreSizeSpinEdit";
            this._poreSizeSpinEdit.Properties.AllowNullInput = DefaultBoolean.True;
            this._poreSizeSpinEdit.Properties.Appearance.BackColor = Color.DimGray;
            this._poreSizeSpinEdit.Properties.Appearance.Font = new Font("Arial", 12F);
            this._poreSizeSpinEdit.Properties.Appearance.ForeColor = Color.White;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseBackColor = true;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._poreSizeSpinEdit.Properties.Appearance.Options.UseForeColor = true;
            this._poreSizeSpinEdit.Properties.EditValueChangedFiringMode = EditValueChangedFiringMode.Default;
            this._poreSizeSpinEdit.Properties.LookAndFeel.Style = LookAndFeelStyle.Flat;
            this._poreSizeSpinEdit.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._poreSizeSpinEdit.Properties.Mask.MaskType = MaskType.RegEx;
            this._poreSizeSpinEdit.Properties.Mask.ShowPlaceHolders = false;
            this._poreSizeSpinEdit.Properties.Name = "Properties";
            this._poreSizeSpinEdit.Properties.NullValuePromptShowForEmptyValue = true;
            this._poreSizeSpinEdit.Properties.ValidateOnEnterKey = true;
            this._poreSizeSpinEdit.Size = new Size(63, 24);
            this._poreSizeSpinEdit.TabIndex = 10;
            this._poreSizeSpinEdit.Value = new decimal(new int[] { 0, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.Appearance.Font = new Font("Arial", 9.75F);
            this.label1.Appearance.ForeColor = Color.White;
            this.label1.Location = new Point(28, 88);
            this.label1.Name = "label1";
            this.label1.Size = new Size(173, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Pore Size Adjustment (pixels)";
            // 
            // _modelAdjustment
            // 
            this._modelAdjustment.BackColor = Color.Transparent;
            this._modelAdjustment.Font = new Font("Arial", 9.75F);
            this._modelAdjustment.ForeColor = Color.LightGray;
            this._modelAdjustment.LargeChange = 5;
            this._modelAdjustment.LineColor = Color.DarkGray;
            this._modelAdjustment.Location = new Point(103, 49);
            this._modelAdjustment.Margin = new Padding(3, 4, 3, 4);
            this._modelAdjustment.Name = "_modelAdjustment";
            this._modelAdjustment.ShowValueInline = false;
            this._modelAdjustment.ShowValueToolTip = true;
            this._modelAdjustment.Size = new Size(123, 30);
            toolTipTitleItem1.Text = "Model Adjustment:";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this._modelAdjustment.SuperTip = superToolTip1;
            this._modelAdjustment.TabIndex = 7;
            this._modelAdjustment.ThumbColor = Color.WhiteSmoke;
            this._modelAdjustment.TickFrequency = 1;
            this._modelAdjustment.TickStyle = TickStyle.None;
            this._modelAdjustment.ToolTipController = null;
            this._modelAdjustment.TrackBarMax = 20;
            this._modelAdjustment.TrackBarMin = 0;
            this._modelAdjustment.TrackbarThickness = 2;
            this._modelAdjustment.TrackbarThumbDiameter = 12;
            this._modelAdjustment.Value = 0;
            // 
            // _segmentationInfoBalloon
            // 
            this._segmentationInfoBalloon.Appearance.BackColor = Color.FromArgb(51, 56, 59);
            this._segmentationInfoBalloon.Appearance.Options.UseBackColor = true;
            this._segmentationInfoBalloon.BalloonText = "";
            this._segmentationInfoBalloon.BalloonTitle = "";
            this._segmentationInfoBalloon.ContentImage = null;
            this._segmentationInfoBalloon.CustomIcon = null;
            this._segmentationInfoBalloon.Icon = ToolTipIconType.Hand;
            this._segmentationInfoBalloon.IconSize = ToolTipIconSize.Large;
            this._segmentationInfoBalloon.Location = new Point(253, 32);
            this._segmentationInfoBalloon.MaximumSize = new Size(16, 16);
            this._segmentationInfoBalloon.MinimumSize = new Size(16, 16);
            this._segmentationInfoBalloon.Name = "_segmentationInfoBalloon";
            this._segmentationInfoBalloon.Size = new Size(16, 16);
            this._segmentationInfoBalloon.TabIndex = 5;
            this._segmentationInfoBalloon.Visible = false;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new Font("Arial", 9.75F);
            this.label6.Appearance.ForeColor = Color.White;
            this.label6.Location = new Point(28, 54);
            this.label6.Name = "label6";
            this.label6.Size = new Size(69, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Background";
            // 
            // label5
            // 
            this.label5.Appearance.Font = new Font("Arial", 9.75F);
            this.label5.Appearance.ForeColor = Color.White;
            this.label5.Location = new Point(226, 54);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "Cells";
            // 
            // label4
            // 
            this.label4.Appearance.Font = new Font("Arial", 9.75F);
            this.label4.Appearance.ForeColor = Color.White;
            this.label4.Location = new Point(28, 32);
            this.label4.Name = "label4";
            this.label4.Size = new Size(154, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "Segmentation Adjustment:";
            // 
            // ChemoTopPhaseParamsEditor
            // 
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.ForeColor = Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._parameters);
            this.MinimumSize = new Size(0, 120);
            this.Name = "ChemoTopPhaseParamsEditor";
            this.Size = new Size(283, 120);
            ((ISupportInitialize)(this._parameters)).EndInit();
            this._parameters.ResumeLayout(false);
            this._parameters.PerformLayout();
            ((ISupportInitialize)(this._poreSizeSpinEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
