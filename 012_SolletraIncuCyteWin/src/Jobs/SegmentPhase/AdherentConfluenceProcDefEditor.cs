/*
 * Edits the phase-segmentation parameters and the cleanup settings (hole fill area and size
 * adjustment) of an adherent sub-population engine definition. LoadContext stores the context and
 * detaches the change handlers. It then loads the nested phase editor and the two cleanup spin
 * edits, sizes the layout to its table rows, and reattaches the handlers. After that, spin edit
 * changes write straight into _EngDef.Phase, and every edit, nested ones included, raises
 * ProcDefChanged. Validation is passed to the nested phase editor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.ProcDefs;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;

namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    public class AdherentConfluenceProcDefEditor : IcControlBase, IProcDefChannelEditor
    {
        private JobType _JobType;
        private AdherentSubPopEngDef _EngDef;
        private PhaseModelStackSetInfo _PhaseModelStackSet;
        private ProcDefImageChannelEditorHelper _procDefEditorHelper;
        private bool _ReadOnly;
        private bool _analyzeColor1;
        private bool _analyzeColor2;
        private string _color1Name;
        private string _color2Name;
        private User _currentUser;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl _cleanupPanel;
        private DevExpress.XtraEditors.PanelControl _parametersPanel;
        private PhaseParamsEditor _phaseParamsEditor;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _cleanupLayoutControlItem;
        private DevExpress.XtraEditors.GroupControl _cleanupGroupControl;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _holeFill;
        private Solletra.IncuCyte.Win.Controls.SnSpinEdit _adjustSize;
        private Solletra.Win.Controls.InformationBalloon _cleanUpInfoBalloon;
        private DevExpress.XtraEditors.LabelControl _holeFillLabel;
        private DevExpress.XtraEditors.LabelControl _adjustSizeLabel;
        private DevExpress.XtraLayout.LayoutControlItem _parametersLayoutControlItem;

        /// <summary>
        /// Starts with an empty delegate, so raising the event with no subscribers does not throw.
        /// </summary>
        public event Action ProcDefChanged = () => { };
        
        public AdherentConfluenceProcDefEditor()
        {
            _procDefEditorHelper = new ProcDefImageChannelEditorHelper(this, () => { ProcDefChanged(); });

            // Lifts the hole fill upper bound to decimal.MaxValue in place of the designer's cap
            // of 100.
            _holeFill.MaxValue = decimal.MaxValue;

            _holeFill.SetSuperTip(
                ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);
            _adjustSize.SetSuperTip(
                        ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);
        }

        /// <summary>
        /// Each call adds one more subscription per control, so calls must be paired with
        /// StopObservingEvents or edits will raise ProcDefChanged more than once.
        /// </summary>
        public void StartObservingEvents()
        {
            _phaseParamsEditor.ProcDefChanged += _phaseParamsEditor_ProcDefChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _holeFill.ValueChanged += _holeFill_ValueChanged;
        }

 

        public void StopObservingEvents()
        {
            _phaseParamsEditor.ProcDefChanged -= _phaseParamsEditor_ProcDefChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _holeFill.ValueChanged -= _holeFill_ValueChanged;
        }

        private void _phaseParamsEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }

        /// <summary>
        /// The event is raised before the write, so synchronous listeners still see the old
        /// HoleFillArea. Input that is not valid raises the event but leaves the definition
        /// unchanged.
        /// </summary>
        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            if (_holeFill.IsValidInput)
            {
                _EngDef.Phase.HoleFillArea = _holeFill.GetFloat();
            }
            
        }

        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if (_adjustSize.IsValidInput)
            {
                // The designer limits this integer field to the range -10 to 10 in steps of 1.
                _EngDef.Phase.SizeAdjustment = _adjustSize.GetInt32();
            };
        }

        //-------------------------------------------------------
        //  public methods
        //-------------------------------------------------------

        public void LoadContext(
            AdherentSubPopEngDef aDef, 
            PhaseModelStackSetInfo pmStackSet,
            ProcDefImageStackSet selectedSet,
            bool readOnly, JobType jt,
            User currentUser,
            bool analyzeColor1,
            string color1Name,
            bool analyzeColor2,
            string color2Name)
        {
            _ReadOnly = readOnly;
            _EngDef = aDef;
            _analyzeColor1 = analyzeColor1;
            // A color name is replaced only when its channel is analysed; otherwise the name from
            // an earlier load is kept.
            if (_analyzeColor1)
            {
                _color1Name = color1Name;
            }

            _analyzeColor2 = analyzeColor2;
            if (_analyzeColor2)
            {
                _color2Name = color2Name;
            }
            

            _JobType = jt;
            _currentUser = currentUser;
            _PhaseModelStackSet = pmStackSet;

            // Handlers are detached while the editors are filled, so loading neither raises
            // ProcDefChanged nor writes back into the definition.
            StopObservingEvents();

            // If InitParams throws, finally still resumes layout, but StartObservingEvents is
            // skipped and the editor stays detached.
            try
            {
                _layoutControl.SuspendLayout();

                InitParams(selectedSet);
                InitCleanup();

                // The rows are absolute pixel heights; the designer's rows of 105 and 90 add up to
                // 195, which becomes the height of both the layout and the control.
                double height = 0;
                for (int i = 0; i < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count; i++)
                {
                    height += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
                }

                _layoutControl.Height = (int)height;
                this.Height = _layoutControl.Height;
            }
            finally
            {
                _layoutControl.ResumeLayout();
            }
            
            
            StartObservingEvents();
        }

        private void InitParams(ProcDefImageStackSet selectedSet)
        {
            // This null check also protects InitCleanup, which runs next and dereferences _EngDef
            // without its own check.
            if (_EngDef == null)
            {
                throw new UnexpectedCaseException(
                    "AdherentSubPop EngDef should not be null because jobtype supports phase training.");
            }

            _parametersLayoutControlItem.Visibility = LayoutVisibility.Always;
            // The nested editor receives only the Phase sub-definition and edits that object in
            // place.
            _phaseParamsEditor.LoadContext(_EngDef.Phase, _PhaseModelStackSet, selectedSet, _ReadOnly, _JobType, _currentUser);
        }

        private void ResizeContainingGroup(Control parent, int heightChange)
        {
            if (parent == null)
            {
                return;
            }

            NavBarGroupControlContainer gc = parent as NavBarGroupControlContainer;
            if (gc == null)
            {
                ResizeContainingGroup(parent.Parent, heightChange);
            }
            else
            {
                gc.OwnerGroup.GroupClientHeight = this.Bottom;
            }
            
        }
        
        private void InitCleanup()
        {
            // Runs while handlers are detached, so these Set calls do not write the values back.
            _adjustSize.SetInt(_EngDef.Phase.SizeAdjustment);
            _holeFill.SetFloat(_EngDef.Phase.HoleFillArea);
        }

        /// <summary>
        /// Only the nested phase parameters are checked; the cleanup values are not validated here.
        /// </summary>
        public bool ValidPreview()
        {
            return _phaseParamsEditor.ValidPreview();
        }

        public bool ValidSave()
        {
            return _phaseParamsEditor.ValidSave();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table with two absolute rows: the phase parameters in row 0 and the
        /// cleanup group in row 1. The hole fill mask accepts a signed decimal with an optional
        /// exponent, with a minimum of 0 and a step of 5. The adjust size minimum decimal has its
        /// sign bit set, which gives -10.
        /// </summary>
        protected override void InitializeComponent()
        {
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._parametersPanel = new DevExpress.XtraEditors.PanelControl();
            this._phaseParamsEditor = new Solletra.IncuCyte.Win.Jobs.SegmentPhase.PhaseParamsEditor();
            this._cleanupPanel = new DevExpress.XtraEditors.PanelControl();
            this._cleanupGroupControl = new DevExpress.XtraEditors.GroupControl();
            this._holeFill = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._holeFillLabel = new DevExpress.XtraEditors.LabelControl();
            this._adjustSize = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._adjustSizeLabel = new DevExpress.XtraEditors.LabelControl();
            this._cleanUpInfoBalloon = new Solletra.Win.Controls.InformationBalloon();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._cleanupLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._parametersLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).BeginInit();
            this._parametersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).BeginInit();
            this._cleanupPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).BeginInit();
            this._cleanupGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.AutoScroll = false;
            this._layoutControl.Controls.Add(this._parametersPanel);
            this._layoutControl.Controls.Add(this._cleanupPanel);
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 202, 541, 350);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(300, 200);
            this._layoutControl.TabIndex = 17;
            // 
            // _parametersPanel
            // 
            this._parametersPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._parametersPanel.Appearance.Options.UseBackColor = true;
            this._parametersPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._parametersPanel.Controls.Add(this._phaseParamsEditor);
            this._parametersPanel.Location = new System.Drawing.Point(2, 2);
            this._parametersPanel.Name = "_parametersPanel";
            this._parametersPanel.Size = new System.Drawing.Size(296, 101);
            this._parametersPanel.TabIndex = 0;
            // 
            // _phaseParamsEditor
            // 
            this._phaseParamsEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._phaseParamsEditor.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._phaseParamsEditor.Appearance.ForeColor = System.Drawing.Color.White;
            this._phaseParamsEditor.Appearance.Options.UseBackColor = true;
            this._phaseParamsEditor.Appearance.Options.UseForeColor = true;
            this._phaseParamsEditor.AutoSize = true;
            this._phaseParamsEditor.Location = new System.Drawing.Point(0, 0);
            this._phaseParamsEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._phaseParamsEditor.LookAndFeel.UseDefaultLookAndFeel = false;
            this._phaseParamsEditor.Margin = new System.Windows.Forms.Padding(2);
            this._phaseParamsEditor.MinimumSize = new System.Drawing.Size(276, 100);
            this._phaseParamsEditor.Name = "_phaseParamsEditor";
            this._phaseParamsEditor.Size = new System.Drawing.Size(342, 154);
            this._phaseParamsEditor.TabIndex = 16;
            // 
            // _cleanupPanel
            // 
            this._cleanupPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupPanel.Appearance.Options.UseBackColor = true;
            this._cleanupPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._cleanupPanel.Controls.Add(this._cleanupGroupControl);
            this._cleanupPanel.Location = new System.Drawing.Point(2, 107);
            this._cleanupPanel.MinimumSize = new System.Drawing.Size(0, 86);
            this._cleanupPanel.Name = "_cleanupPanel";
            this._cleanupPanel.Size = new System.Drawing.Size(296, 91);
            this._cleanupPanel.TabIndex = 1;
            // 
            // _cleanupGroupControl
            // 
            this._cleanupGroupControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cleanupGroupControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.BorderColor = System.Drawing.Color.Transparent;
            this._cleanupGroupControl.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupControl.Appearance.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupControl.Appearance.Options.UseBackColor = true;
            this._cleanupGroupControl.Appearance.Options.UseBorderColor = true;
            this._cleanupGroupControl.Appearance.Options.UseFont = true;
            this._cleanupGroupControl.Appearance.Options.UseForeColor = true;
            this._cleanupGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._cleanupGroupControl.AppearanceCaption.ForeColor = System.Drawing.Color.White;
            this._cleanupGroupControl.AppearanceCaption.Options.UseFont = true;
            this._cleanupGroupControl.AppearanceCaption.Options.UseForeColor = true;
            this._cleanupGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._cleanupGroupControl.Controls.Add(this._holeFill);
            this._cleanupGroupControl.Controls.Add(this._holeFillLabel);
            this._cleanupGroupControl.Controls.Add(this._adjustSize);
            this._cleanupGroupControl.Controls.Add(this._adjustSizeLabel);
            this._cleanupGroupControl.Controls.Add(this._cleanUpInfoBalloon);
            this._cleanupGroupControl.Location = new System.Drawing.Point(0, 0);
            this._cleanupGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._cleanupGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._cleanupGroupControl.LookAndFeel.UseWindowsXPTheme = true;
            this._cleanupGroupControl.Margin = new System.Windows.Forms.Padding(2);
            this._cleanupGroupControl.MinimumSize = new System.Drawing.Size(283, 75);
            this._cleanupGroupControl.Name = "_cleanupGroupControl";
            this._cleanupGroupControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this._cleanupGroupControl.Size = new System.Drawing.Size(563, 75);
            this._cleanupGroupControl.TabIndex = 14;
            this._cleanupGroupControl.Text = "Cleanup";
            this._cleanupGroupControl.UseDisabledStatePainter = false;
            // 
            // _holeFill
            // 
            this._holeFill.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this._holeFill.IsFloatValue = true;
            this._holeFill.Location = new System.Drawing.Point(151, 21);
            this._holeFill.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._holeFill.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._holeFill.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._holeFill.Name = "_holeFill";
            this._holeFill.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._holeFill.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._holeFill.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._holeFill.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._holeFill.Properties.Appearance.Options.UseBackColor = true;
            this._holeFill.Properties.Appearance.Options.UseFont = true;
            this._holeFill.Properties.Appearance.Options.UseForeColor = true;
            this._holeFill.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._holeFill.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._holeFill.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._holeFill.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._holeFill.Properties.Mask.ShowPlaceHolders = false;
            this._holeFill.Properties.Name = "Properties";
            this._holeFill.Properties.NullValuePromptShowForEmptyValue = true;
            this._holeFill.Properties.ValidateOnEnterKey = true;
            this._holeFill.Size = new System.Drawing.Size(77, 24);
            this._holeFill.TabIndex = 19;
            this._holeFill.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _holeFillLabel
            // 
            this._holeFillLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._holeFillLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._holeFillLabel.Appearance.Options.UseFont = true;
            this._holeFillLabel.Appearance.Options.UseForeColor = true;
            this._holeFillLabel.Location = new System.Drawing.Point(28, 25);
            this._holeFillLabel.Name = "_holeFillLabel";
            this._holeFillLabel.Size = new System.Drawing.Size(81, 16);
            this._holeFillLabel.TabIndex = 18;
            this._holeFillLabel.Text = "Hole Fill (µm²)";
            // 
            // _adjustSize
            // 
            this._adjustSize.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._adjustSize.IsFloatValue = false;
            this._adjustSize.Location = new System.Drawing.Point(151, 48);
            this._adjustSize.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this._adjustSize.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this._adjustSize.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Spin;
            this._adjustSize.Name = "_adjustSize";
            this._adjustSize.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._adjustSize.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this._adjustSize.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._adjustSize.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._adjustSize.Properties.Appearance.Options.UseBackColor = true;
            this._adjustSize.Properties.Appearance.Options.UseBorderColor = true;
            this._adjustSize.Properties.Appearance.Options.UseFont = true;
            this._adjustSize.Properties.Appearance.Options.UseForeColor = true;
            this._adjustSize.Properties.Appearance.Options.UseTextOptions = true;
            this._adjustSize.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._adjustSize.Properties.AutoHeight = false;
            this._adjustSize.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._adjustSize.Properties.LookAndFeel.UseWindowsXPTheme = true;
            this._adjustSize.Properties.Mask.EditMask = "[-+]?([0-9]*)?([eE][-+]?[0-9]+)?";
            this._adjustSize.Properties.Mask.ShowPlaceHolders = false;
            this._adjustSize.Properties.Name = "Properties";
            this._adjustSize.Properties.ValidateOnEnterKey = true;
            this._adjustSize.Size = new System.Drawing.Size(77, 22);
            this._adjustSize.TabIndex = 21;
            this._adjustSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // _adjustSizeLabel
            // 
            this._adjustSizeLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._adjustSizeLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this._adjustSizeLabel.Appearance.Options.UseFont = true;
            this._adjustSizeLabel.Appearance.Options.UseForeColor = true;
            this._adjustSizeLabel.Location = new System.Drawing.Point(28, 52);
            this._adjustSizeLabel.Name = "_adjustSizeLabel";
            this._adjustSizeLabel.Size = new System.Drawing.Size(113, 16);
            this._adjustSizeLabel.TabIndex = 20;
            this._adjustSizeLabel.Text = "Adjust Size (pixels)";
            // 
            // _cleanUpInfoBalloon
            // 
            this._cleanUpInfoBalloon.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(104)))), ((int)(((byte)(104)))));
            this._cleanUpInfoBalloon.Appearance.Options.UseBackColor = true;
            this._cleanUpInfoBalloon.BalloonText = "";
            this._cleanUpInfoBalloon.BalloonTitle = "";
            this._cleanUpInfoBalloon.ContentImage = null;
            this._cleanUpInfoBalloon.CustomIcon = null;
            this._cleanUpInfoBalloon.Icon = DevExpress.Utils.ToolTipIconType.Information;
            this._cleanUpInfoBalloon.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._cleanUpInfoBalloon.Location = new System.Drawing.Point(243, 51);
            this._cleanUpInfoBalloon.MaximumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.MinimumSize = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.Name = "_cleanUpInfoBalloon";
            this._cleanUpInfoBalloon.Size = new System.Drawing.Size(16, 16);
            this._cleanUpInfoBalloon.TabIndex = 22;
            this._cleanUpInfoBalloon.Visible = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._cleanupLayoutControlItem,
            this._parametersLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 105D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 90D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(300, 200);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _cleanupLayoutControlItem
            // 
            this._cleanupLayoutControlItem.Control = this._cleanupPanel;
            this._cleanupLayoutControlItem.Location = new System.Drawing.Point(0, 105);
            this._cleanupLayoutControlItem.Name = "_cleanupLayoutControlItem";
            this._cleanupLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._cleanupLayoutControlItem.Size = new System.Drawing.Size(300, 95);
            this._cleanupLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._cleanupLayoutControlItem.TextVisible = false;
            // 
            // _parametersLayoutControlItem
            // 
            this._parametersLayoutControlItem.Control = this._parametersPanel;
            this._parametersLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._parametersLayoutControlItem.Name = "_parametersLayoutControlItem";
            this._parametersLayoutControlItem.Size = new System.Drawing.Size(300, 105);
            this._parametersLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._parametersLayoutControlItem.TextVisible = false;
            // 
            // AdherentConfluenceProcDefEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MinimumSize = new System.Drawing.Size(278, 0);
            this.Name = "AdherentConfluenceProcDefEditor";
            this.Size = new System.Drawing.Size(300, 693);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._parametersPanel)).EndInit();
            this._parametersPanel.ResumeLayout(false);
            this._parametersPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupPanel)).EndInit();
            this._cleanupPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._cleanupGroupControl)).EndInit();
            this._cleanupGroupControl.ResumeLayout(false);
            this._cleanupGroupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._holeFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cleanupLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parametersLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
