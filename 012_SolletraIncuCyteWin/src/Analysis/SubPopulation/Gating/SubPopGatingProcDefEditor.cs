/*
 * Provides the editor panel for a sub-population gating definition, holding up to two gate axis
 * editors in collapsible accordion sections, one for the X gate and one for the Y gate.
 * LoadContext stores the definition and its settings and then shows, enables and loads each axis
 * section only when its gate exists. Changes made in either axis editor are forwarded as
 * ProcDefChanged(true). The tag-name properties, GetTagPairs and both validation checks read the
 * current names from the axis editors, so LoadContext must have supplied a definition before they
 * are called. Validation failures are reported through a message service resolved from the
 * DevExpress service container.
 */
using Devices = Solletra.IncuCyte.Models.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Mvvm;
using DevExpress.XtraBars.Navigation;
using DevExpress.Utils;

namespace Solletra.IncuCyte.Win.Analysis.SubPopulation.Gating
{
    public class SubPopGatingProcDefEditor : IcControlBase, IProcDefEditor
    {
        private SubPopGatingProcDef _procDef;
        private bool _readOnly;
        /// <summary>
        /// Passed on to each axis editor when a gate is loaded.
        /// </summary>
        private bool AllowObjectTagsEdit;
        private User _currentUser;
        private System.ComponentModel.IContainer components;
        private SnAccordion accordionControl1;
        private AccordionControlElement _metricXAccordionElement;
        private AccordionControlElement _metricYAccordionElement;
        private AccordionContentContainer _color1AccordionContentContainer;
        private AccordionContentContainer _color2AccordionContentContainer;
        private bool _showTitleElement = true;
        private AccordionControlElement _titleAccordionControlElement;
        /// <summary>
        /// Given the hide button on every LoadContext call.
        /// </summary>
        private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
        private Button _hideButton;
        /// <summary>
        /// The caller's choice of whether the hide button is shown; the VisibleChanged handler
        /// keeps reapplying it.
        /// </summary>
        private bool _hideButtonInUse = true;
        private SubPopGateProcDefAxisEditor _metricYEditor;
        private SubPopGateProcDefAxisEditor _metricXEditor;

        #region Item Names

        /// <summary>
        /// Each name is read from the axis editor on every call and has XML-invalid characters
        /// removed, so it reflects what is currently typed.
        /// </summary>
        public string HighXName
        {
            get { return _metricXEditor.HighThresholdName.FilterOutCharsInvalidForXml(); }
        }

        public string LowXName
        {
            get { return _metricXEditor.LowThresholdName.FilterOutCharsInvalidForXml(); }
        }

        public string HighYName
        {
            get { return _metricYEditor.HighThresholdName.FilterOutCharsInvalidForXml(); }
        }

        public string LowYName
        {
            get { return _metricYEditor.LowThresholdName.FilterOutCharsInvalidForXml(); }
        }

        #endregion

        /// <summary>
        /// Hiding the title group also hides the hide button, because that button is the group's
        /// header control.
        /// </summary>
        public bool ShowTitleElement
        {
            get { return _showTitleElement; }
            set
            {
                _showTitleElement = value;
                _titleAccordionControlElement.Visible = value;
            }
        }

        /// <summary>
        /// The designer text "Classification Definition" set in InitializeComponent is replaced
        /// here with the shared base-type description.
        /// </summary>
        public SubPopGatingProcDefEditor()
        {
            _titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer there is no definition, so the runtime setup below is skipped.
            if (DesignMode)
            {
                return;
            }

            // The designer starts both axis editors disabled. Enabled is also refreshed each time
            // a definition is loaded, so it follows the gates present in the current definition.
            if (_procDef != null)
            {
                ManageEnabledMetricX();
                ManageEnabledMetricY();
            }
        }

        /// <summary>
        /// Delegates to the accordion, which decides which segment to expand.
        /// </summary>
        public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
        {
            accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
        }

        private void StartObservingEvents()
        {
            _metricXEditor.ProcDefChanged += _metricX_ProcDefChanged;
            _metricYEditor.ProcDefChanged += _metricY_ProcDefChanged;
        }

        private void StopObservingEvents()
        {
            _metricXEditor.ProcDefChanged -= _metricX_ProcDefChanged;
            _metricYEditor.ProcDefChanged -= _metricY_ProcDefChanged;
        }
        
        /// <summary>
        /// Both axis handlers forward a change with the flag set to true; this class never raises
        /// ProcDefChanged with false.
        /// </summary>
        private void _metricY_ProcDefChanged()
        {
            ProcDefChanged(true);
        }
        
        private void _metricX_ProcDefChanged()
        {
            ProcDefChanged(true);
        }
        
        public void LoadContext(SubPopGatingProcDef procDef, bool allowObjTagsEdit, bool allWell, User currentUser, bool showCollapseButton, bool readOnly)
        {
            // Unsubscribing first means ProcDefChanged events raised by the axis editors while
            // they load are not forwarded. It also keeps a repeated LoadContext from adding a
            // second handler to each editor.
            StopObservingEvents();
            LoadContextCommonItems(procDef, readOnly, allowObjTagsEdit, currentUser);
            StartObservingEvents();
            _hide.LoadContext(_hideButton);
            _hideButton.Visible = showCollapseButton;
            _hideButtonInUse = showCollapseButton;
            // If anything else later changes the button's visibility, the handler restores the
            // caller's choice. Once the value matches again, the change stops.
            _hideButton.VisibleChanged += _hideButton_VisibleChanged;
        }

        private void _hideButton_VisibleChanged(object sender, EventArgs e)
        {
            _hideButton.Visible = _hideButtonInUse;
        }

        /// <summary>
        /// With a null definition the fields are still updated, but the sections keep whatever the
        /// last load put in them.
        /// </summary>
        private void LoadContextCommonItems(SubPopGatingProcDef subPopProcDef, bool readOnly, bool allowObjTagsEdit, User currentUser)
        {
            _procDef = subPopProcDef;
            ReadOnly = readOnly;
            AllowObjectTagsEdit = allowObjTagsEdit;
            _currentUser = currentUser;

            if (subPopProcDef != null)
            {
                SetProcDef();
            }
        }

        /// <summary>
        /// Only stored; the value reaches the axis editors at the next SetProcDef, so changing it
        /// alone does not affect editors that are already loaded.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; }
        }

        /// <summary>
        /// Exposes the loaded gating definition through the base ProcDef type required by
        /// IProcDefEditor.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ProcDef ProcDef
        {
            get
            {
                return _procDef;
            }
        }

        private void SetProcDef()
        {
            // Builds one set of display names from the job type for all three cube colours. Phase
            // falls back to "Phase Object" when the parent phase name is null, empty or
            // whitespace.
            var cube = _procDef.Cube.Colors;
            JobType jobType = _procDef.JobType;
            var names = new ChannelNames
                {
                    Color1 = jobType.GetCubeColorDisplayName(cube.Color1),
                    ColorUnits1 = jobType.GetCubeColorDisplayUnits(cube.Color1),
                    Color2 = jobType.GetCubeColorDisplayName(cube.Color2),
                    ColorUnits2 = jobType.GetCubeColorDisplayUnits(cube.Color2),
                    Color3 = jobType.GetCubeColorDisplayName(cube.Color3),
                    ColorUnits3 = jobType.GetCubeColorDisplayUnits(cube.Color3),
                    Phase = string.IsNullOrWhiteSpace(_procDef.ParentPhaseObjName)
                               ? "Phase Object"
                               : _procDef.ParentPhaseObjName
                };

            // A section is visible and enabled only when its gate exists. The editor is loaded
            // only in that case, so a missing gate leaves the editor hidden and disabled with its
            // earlier content.
            bool looksLikeMetricX = _procDef.XGate != null;

            _metricXAccordionElement.Visible = looksLikeMetricX;
            ManageEnabledMetricX();

            if (looksLikeMetricX)
            {
                _metricXEditor.LoadContext(_procDef.XGate, names, _readOnly, AllowObjectTagsEdit);
            }

            bool looksLikeMetricY = _procDef.YGate != null;

            _metricYAccordionElement.Visible = looksLikeMetricY;
            ManageEnabledMetricY();

            if (looksLikeMetricY)
            {
                _metricYEditor.LoadContext(_procDef.YGate, names, _readOnly, AllowObjectTagsEdit);
            }
        }

        private void ManageEnabledMetricX()
        {
            _metricXEditor.Enabled = _procDef.XGate != null;
        }

        private void ManageEnabledMetricY()
        {
            _metricYEditor.Enabled = _procDef.YGate != null;
        }

        /// <summary>
        /// These four answers are fixed and never consult the definition; name checks are done in
        /// HasPreValidationIssues and HasOtherValidationIssues.
        /// </summary>
        public bool ValidPreview()
        {
            return true;
        }

        public bool ValidSave()
        {
            return true;
        }

        public bool PhaseNeedsTraining()
        {
            return false;
        }

        public PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            return PhaseRetrainingResponse.False;
        }

        /// <summary>
        /// Both events start with empty handlers, so they can be raised without a null check.
        /// ChannelsChanged is not raised in this class.
        /// </summary>
        public event Action<bool> ProcDefChanged = (_) => { };

        public event Action ChannelsChanged = () => { };

        public DevExpress.Utils.FlyoutPanel FlyoutPanel { get; set; }

        /// <summary>
        /// Each gate that is present adds its high name and then its low name, each flagged true.
        /// Example: with only an X gate the result is [(true, HighX), (true, LowX)]; with both
        /// gates it has four entries in the order X high, X low, Y high, Y low.
        /// </summary>
        public List<Tuple<bool, string>> GetTagPairs()
        {
            var rvalue = new List<Tuple<bool, string>>();

            if (_procDef.XGate != null)
            {
                rvalue.Add(Tuple.Create(true, HighXName));
                rvalue.Add(Tuple.Create(true, LowXName));
            }

            if (_procDef.YGate != null)
            {
                rvalue.Add(Tuple.Create(true, HighYName));
                rvalue.Add(Tuple.Create(true, LowYName));
            }

            return rvalue;
        }

        /// <summary>
        /// Gating has no phase-training stack, so null is returned.
        /// </summary>
        public ProcDefImageStackSet PhaseTrainingStackSet
        {
            get { return null; }
        }

        public Action CollapseTriggered { get; set; }

        /// <summary>
        /// The hide button and the title header both invoke the same collapse callback, and only
        /// when one has been assigned.
        /// </summary>
        private void _hideButton_Click(object sender, EventArgs e)
        {
            if (CollapseTriggered != null)
            {
                CollapseTriggered();
            }
        }

        private void _titleAccordionControlElement_Click(object sender, EventArgs e)
        {
            if (CollapseTriggered != null)
            {
                CollapseTriggered();
            }
        }

        /// <summary>
        /// Returns true when there is a problem. All four names are passed even without a Y gate;
        /// the helper receives None for the Y metric in that case.
        /// </summary>
        public bool HasPreValidationIssues()
        {
            // XGate must be set here. A missing YGate is passed as None.
            GatingMetricType metricX = _procDef.XGate.GateMetricType;
            GatingMetricType metricY = _procDef.YGate?.GateMetricType ?? GatingMetricType.None;


            bool allTagNamesAreUnique = SubPopGatingProcDef.AreAllRequiredClassNamesUnique(metricX, metricY,
                LowXName, HighXName,
                LowYName, HighYName);

            if (!allTagNamesAreUnique)
            {
                // The message service is resolved each time a failure occurs, and the message is
                // shown against the parent control.
                var messages = ServiceContainer.Default.GetRequiredService<ISubPopWizardMessageService>();

                messages.ClassificationNamesNotUnique(this.Parent);
            }

            return !allTagNamesAreUnique;
        }

        public bool HasOtherValidationIssues()
        {
            GatingMetricType metricX = _procDef.XGate.GateMetricType;
            GatingMetricType metricY = _procDef.YGate?.GateMetricType ?? GatingMetricType.None;

            // Here the flag is true when no required name is blank, so the method returns true
            // when at least one required name is blank.
            bool allTagNamesAreUnique = !SubPopGatingProcDef.IsAnyRequiredClassNameBlank(metricX, metricY,
                LowXName, HighXName,
                LowYName, HighYName);
            
            if (!allTagNamesAreUnique)
            {
                var messages = ServiceContainer.Default.GetRequiredService<ISubPopWizardMessageService>();

                messages.ClassificationsCantBeBlank(this.Parent);
            }

            return !allTagNamesAreUnique;
        }
        
        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base control
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the accordion with three groups. The title group has the hide button as its
        /// header. "Metric 1" hosts the X editor and "Metric 2" hosts the Y editor. Both axis
        /// editors start disabled until a loaded gate enables them.
        /// </summary>
        protected override void InitializeComponent()
        {
            var contextButton = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            var accordionContextButton2 = new DevExpress.XtraBars.Navigation.AccordionContextButton();
            this._metricYEditor = new SubPopGateProcDefAxisEditor();
            this.accordionControl1 = new Solletra.Win.Controls.SnAccordion();
            this._color1AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._metricXEditor = new SubPopGateProcDefAxisEditor();
            this._color2AccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._hideButton = new System.Windows.Forms.Button();
            this._titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._metricXAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._metricYAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            this.accordionControl1.SuspendLayout();
            this._color1AccordionContentContainer.SuspendLayout();
            this._color2AccordionContentContainer.SuspendLayout();
            this.SuspendLayout();
            // _metricYEditor
            this._metricYEditor.Enabled = false;
            this._metricYEditor.Location = new System.Drawing.Point(0, -3);
            this._metricYEditor.Name = "_metricYEditor";
            this._metricYEditor.Size = new System.Drawing.Size(300, 150);
            this._metricYEditor.TabIndex = 37;
            // accordionControl1
            this.accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Simple;
            this.accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
            this.accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
            this.accordionControl1.Controls.Add(this._color1AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._color2AccordionContentContainer);
            this.accordionControl1.Controls.Add(this._hideButton);
            this.accordionControl1.Cursor = System.Windows.Forms.Cursors.Default;
            this.accordionControl1.DistanceBetweenRootGroups = 0;
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._titleAccordionControlElement,
            this._metricXAccordionElement,
            this._metricYAccordionElement});
            this.accordionControl1.GroupHeight = 40;
            this.accordionControl1.Location = new System.Drawing.Point(0, 0);
            this.accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(300, 736);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.Text = "s";
            // _color1AccordionContentContainer
            this._color1AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            // _color1AccordionContentContainer.Appearance
            this._color1AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color1AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color1AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 150);
            this._color1AccordionContentContainer.Controls.Add(this._metricXEditor);
            this._color1AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color1AccordionContentContainer.Name = "_color1AccordionContentContainer";
            this._color1AccordionContentContainer.Size = new System.Drawing.Size(300, 879);
            this._color1AccordionContentContainer.TabIndex = 3;
            // _metricXEditor
            this._metricXEditor.Enabled = false;
            this._metricXEditor.Location = new System.Drawing.Point(0, -4);
            this._metricXEditor.Name = "_metricXEditor";
            this._metricXEditor.Size = new System.Drawing.Size(300, 150);
            this._metricXEditor.TabIndex = 25;
            // _color2AccordionContentContainer
            this._color2AccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
            // _color2AccordionContentContainer.Appearance
            this._color2AccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._color2AccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._color2AccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 150);
            this._color2AccordionContentContainer.Controls.Add(this._metricYEditor);
            this._color2AccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
            this._color2AccordionContentContainer.Name = "_color2AccordionContentContainer";
            this._color2AccordionContentContainer.Size = new System.Drawing.Size(300, 879);
            this._color2AccordionContentContainer.TabIndex = 5;
            // _hideButton
            this._hideButton.BackColor = System.Drawing.Color.Black;
            this._hideButton.FlatAppearance.BorderSize = 0;
            this._hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._hideButton.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            this._hideButton.Location = new System.Drawing.Point(242, 5);
            this._hideButton.Name = "_hideButton";
            this._hideButton.Size = new System.Drawing.Size(40, 40);
            this._hideButton.TabIndex = 39;
            this._hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._hideButton.UseVisualStyleBackColor = false;
            this._hideButton.Click += new System.EventHandler(this._hideButton_Click);
            // _titleAccordionControlElement
            this._titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
            this._titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this._titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
            this._titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
            contextButton.AppearanceNormal.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LeftArrows_32x32;
            contextButton.AppearanceNormal.Options.UseImage = true;
            contextButton.Id = new System.Guid("5a8f146f-702e-4e2f-a3bc-06ebf6e4c659");
            contextButton.Name = "AccordionContextButton";
            contextButton.Visibility = DevExpress.Utils.ContextItemVisibility.Hidden;
            accordionContextButton2.AppearanceHover.Image = global::Solletra.IncuCyte.Win.Properties.Resources.addflat_16x16;
            accordionContextButton2.AppearanceHover.Options.UseImage = true;
            accordionContextButton2.Id = new System.Guid("4f249b33-2669-418d-bbf5-ac683ba910fa");
            accordionContextButton2.Name = "AccordionContextButton2";
            this._titleAccordionControlElement.ContextButtons.Add(contextButton);
            this._titleAccordionControlElement.ContextButtons.Add(accordionContextButton2);
            this._titleAccordionControlElement.HeaderControl = this._hideButton;
            this._titleAccordionControlElement.HeaderIndent = 0;
            this._titleAccordionControlElement.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32;
            this._titleAccordionControlElement.Name = "_titleAccordionControlElement";
            this._titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._titleAccordionControlElement.Text = "Classification Definition";
            this._titleAccordionControlElement.Click += new System.EventHandler(this._titleAccordionControlElement_Click);
            // _metricXAccordionElement
            this._metricXAccordionElement.ContentContainer = this._color1AccordionContentContainer;
            this._metricXAccordionElement.Expanded = true;
            this._metricXAccordionElement.Name = "_metricXAccordionElement";
            this._metricXAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._metricXAccordionElement.Text = "Metric 1";
            // _metricYAccordionElement
            this._metricYAccordionElement.ContentContainer = this._color2AccordionContentContainer;
            this._metricYAccordionElement.Name = "_metricYAccordionElement";
            this._metricYAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
            this._metricYAccordionElement.Text = "Metric 2";
            // SubPopGatingProcDefEditor
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.accordionControl1);
            this.MinimumSize = new System.Drawing.Size(283, 0);
            this.Name = "SubPopGatingProcDefEditor";
            this.Size = new System.Drawing.Size(300, 736);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            this.accordionControl1.ResumeLayout(false);
            this._color1AccordionContentContainer.ResumeLayout(false);
            this._color2AccordionContentContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
