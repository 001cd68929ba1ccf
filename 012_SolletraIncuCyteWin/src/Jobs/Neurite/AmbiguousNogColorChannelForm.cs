/*
 * A modal dialog that asks how to split the channels of an image stack set between two analyses:
 * color neurites and nuclei. It handles sets that need phase and one color, or two colors with or
 * without phase. LoadContext must run first. It stores the set, captions the radio boxes with the
 * cube's color names, presets every checkbox for the channel combination, and only then attaches
 * the change handlers. The handlers keep the two color pairs opposite each other. For phase plus
 * one color, they make the two analyze boxes exclusive. After the dialog closes with OK, the
 * caller reads Config.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Forms;
using Solletra.Win.Controls;
using DevExpress.XtraLayout.Utils;
using System.Windows.Forms;
using DevExpress.Utils;
using Padding=DevExpress.XtraLayout.Utils.Padding;
using SizeType=System.Windows.Forms.SizeType;
using DevExpress.XtraLayout;

namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    /// <summary>
    /// Asks the user to disambiguate the color channel(s) that have been chosen
    /// such that this job cannot just do its work on its own.
    /// </summary>
    public class AmbiguousNogColorChannelForm : IcFormBase
    {
        /// <summary>
        /// Set while one color handler is changing other color boxes, so the CheckedChanged events
        /// it causes return at once instead of re-entering the handlers.
        /// </summary>
        readonly Muteable _colorChangingMute = new Muteable();
        /// <summary>
        /// Does the same as the color mute, but for the two analyze checkboxes.
        /// </summary>
        readonly Muteable _channelChangingMute = new Muteable();
        /// <summary>
        /// Assigned only by LoadContext. Every Is_ predicate, the color getters and Config
        /// dereference it, so they can only be used after LoadContext.
        /// </summary>
        ProcDefImageStackSet Set;

        public AmbiguousNogColorChannelForm()
        {
            _continueButton.SetImageByText(true);
        }

        /// <summary>
        /// These four combinations are the only ones LoadContext accepts as ambiguous.
        /// </summary>
        bool Is_P_C1_C2 => Set.RequiresPhase && Set.RequiresColor1 && Set.RequiresColor2;
        bool Is_C1_C2 => !Set.RequiresPhase && Set.RequiresColor1 && Set.RequiresColor2;
        bool Is_P_C1 => Set.RequiresPhase && Set.RequiresColor1 && !Set.RequiresColor2;
        bool Is_P_C2 => Set.RequiresPhase && !Set.RequiresColor1 && Set.RequiresColor2;

        /// <summary>
        /// True when phase and exactly one color are required. Both analyses then compete for that
        /// single color.
        /// </summary>
        bool IsPhaseOneColor => Is_P_C1 || Is_P_C2;

        /// <summary>
        /// Presets the controls for the set's channel combination and throws
        /// UnexpectedCaseException when there is nothing to resolve. Handlers are attached at the
        /// end so that the preset assignments do not fire them.
        /// </summary>
        public void
            LoadContext(ProcDefImageStackSet set)
        {
            Set = set;
            _imageStackSetDetails.SetImageStackSetDetails(set);

            // Both pairs share captions: each C1 box shows Color1's display name and each C2 box
            // shows Color2's.
            _colorNeurite_C1CheckBox.Text = _nucleus_C1CheckBox.Text = Set.JobType.GetCubeColorDisplayName(Set.Cube.Color1);
            _colorNeurite_C2CheckBox.Text = _nucleus_C2CheckBox.Text = Set.JobType.GetCubeColorDisplayName(Set.Cube.Color2);

            if (Is_P_C1_C2)
            {
                // With phase and both colors required, both analyses start checked and editable,
                // with neurites on Color2 and nuclei on Color1.
                ColorNeuritesInit(true, true, ScanVesselColorImageTypeCode.Color2, true);
                NucleusInit______(true, true, ScanVesselColorImageTypeCode.Color1, true);
            }
            else if (Is_C1_C2)
            {
                // With two colors and no phase, the neurite analyze box is checked and disabled,
                // so only nucleus analysis can be turned off.
                ColorNeuritesInit(true, false, ScanVesselColorImageTypeCode.Color2, true);
                NucleusInit______(true, true, ScanVesselColorImageTypeCode.Color1, true);
            }
            else if (Is_P_C1)
            {
                // Either Color neurites are phase or nucleus is phase
                ColorNeuritesInit(false, true, ScanVesselColorImageTypeCode.Color1, false);
                // With a single color, both pairs point at that color and their radios are
                // disabled. The user picks the analysis with the analyze boxes, and nuclei are
                // preselected.
                NucleusInit______(true, true, ScanVesselColorImageTypeCode.Color1, false);
            }
            else if (Is_P_C2)
            {
                // Either Color neurites are phase or nucleus is phase
                ColorNeuritesInit(false, true, ScanVesselColorImageTypeCode.Color2, false);
                NucleusInit______(true, true, ScanVesselColorImageTypeCode.Color2, false);
            }
            else
            {
                // The combinations left are a single channel, which has nothing to resolve, or no
                // channel at all, which falls through to "Unknown combination".
                if (!set.RequiresPhase && set.RequiresColor1 && !set.RequiresColor2)
                {
                    throw new UnexpectedCaseException("There is no color assignment ambiguity for only Color1.");
                }
                else if (!set.RequiresPhase && !set.RequiresColor1 && set.RequiresColor2)
                {
                    throw new UnexpectedCaseException("There is no color assignment ambiguity for only Color2.");
                }
                else if (set.RequiresPhase && !set.RequiresColor1 && !set.RequiresColor2)
                {
                    throw new UnexpectedCaseException("There is no color assignment ambiguity for only Phase.");
                }
                else
                {
                    throw new UnexpectedCaseException("Unknown combination");
                }
            }
            

            _analyzeColorNeurite.CheckedChanged += _analyzeColorNeurite_CheckedChanged;
            _colorNeurite_C1CheckBox.CheckedChanged += _colorNeuriteColor1_CheckedChanged;
            _colorNeurite_C2CheckBox.CheckedChanged += _colorNeuriteColor2_CheckedChanged;

            _analyzeNucleus.CheckedChanged += _analyzeNucleus_CheckedChanged;
            _nucleus_C2CheckBox.CheckedChanged += _nucColor2_CheckedChanged;
            _nucleus_C1CheckBox.CheckedChanged += _nucColor1_CheckedChanged;
        }

        /// <summary>
        /// Sets the neurite analyze box's state and enabled flag, selects the radio matching
        /// checkedColor, and enables or disables its colors panel.
        /// </summary>
        void ColorNeuritesInit(bool analyze, bool analyzeEnabled, ScanVesselColorImageTypeCode checkedColor, bool checkboxesEnabled)
        {
            _analyzeColorNeurite.Checked = analyze;
            _analyzeColorNeurite.Enabled = analyzeEnabled;

            _colorNeurite_C1CheckBox.Checked = checkedColor.IsC1();
            _colorNeurite_C2CheckBox.Checked = checkedColor.IsC2();

            _colorNeurite_ColorsPanel.Enabled = checkboxesEnabled;
        }

        /// <summary>
        /// Mirrors ColorNeuritesInit for the nucleus controls.
        /// </summary>
        void NucleusInit______(bool analyze, bool analyzeEnabled, ScanVesselColorImageTypeCode checkedColor, bool checkboxesEnabled)
        {
            _analyzeNucleus.Checked = analyze;
            _analyzeNucleus.Enabled = analyzeEnabled;

            _nucleus_C1CheckBox.Checked = checkedColor.IsC1();
            _nucleus_C2CheckBox.Checked = checkedColor.IsC2();

            _nucleus_ColorsPanel.Enabled = checkboxesEnabled;
        }


        // MARK: - Public Properties for Configuration

        public bool AnalyzeColorNeurites => _analyzeColorNeurite.Checked;
        public bool AnalyzeNucleus => _analyzeNucleus.Checked;

        /// <summary>
        /// Reads only the C1 box: when it is unchecked, the result is Color2, even if the C2 box is
        /// also unchecked.
        /// </summary>
        public CubeColor ColorNeuriteColor => _colorNeurite_C1CheckBox.Checked ? Set.Cube.Color1 : Set.Cube.Color2;
        public CubeColor NucleusColor => _nucleus_C1CheckBox.Checked ? Set.Cube.Color1 : Set.Cube.Color2;

        public NtAmbiguousProcDefColorChannelsResolution
            Config
            {
            // Builds a new resolution from the current control states on every read. It is meant
            // to be read after the dialog returns OK.
            get
            {
                return new NtAmbiguousProcDefColorChannelsResolution(
                    AnalyzeColorNeurites,
                    AnalyzeNucleus,
                    ColorNeuriteColor,
                    NucleusColor
                );
            }
        }

        // we need to mute two sets because we're actually doing two things, toggling the color for one analysis type
        // must do the same to the other analysis color and we don't want infinite recursion.

        void _colorNeuriteColor1_CheckedChanged(object sender, EventArgs e)
        {
            // Example: checking neurite Green sets neurite Red and nucleus Green to false. The
            // CheckedChanged events those assignments raise return here because the mute is
            // active.
            if (_colorChangingMute.IsMuted) { return; }

            using (new Mute(_colorChangingMute))
            {
                _nucleus_C1CheckBox.Checked = _colorNeurite_C2CheckBox.Checked = !_colorNeurite_C1CheckBox.Checked; // toggle
            }
        }

        /// <summary>
        /// Sets the other neurite box and the nucleus Color2 box to the opposite of the neurite
        /// Color2 box.
        /// </summary>
        void _colorNeuriteColor2_CheckedChanged(object sender, EventArgs e)
        {
            if (_colorChangingMute.IsMuted) { return; }

            using (new Mute(_colorChangingMute))
            {
                _nucleus_C2CheckBox.Checked = _colorNeurite_C1CheckBox.Checked = !_colorNeurite_C2CheckBox.Checked; // toggle
            }
        }

        /// <summary>
        /// Sets the other nucleus box and the neurite Color1 box to the opposite of the nucleus
        /// Color1 box.
        /// </summary>
        void _nucColor1_CheckedChanged(object sender, EventArgs e)
        {
            if (_colorChangingMute.IsMuted) { return; }

            using (new Mute(_colorChangingMute))
            {
                _nucleus_C2CheckBox.Checked = _colorNeurite_C1CheckBox.Checked = !_nucleus_C1CheckBox.Checked; // toggle
            }
        }

        /// <summary>
        /// Sets the other nucleus box and the neurite Color2 box to the opposite of the nucleus
        /// Color2 box.
        /// </summary>
        void _nucColor2_CheckedChanged(object sender, EventArgs e)
        {
            if (_colorChangingMute.IsMuted) { return; }

            using (new Mute(_colorChangingMute))
            {
                _nucleus_C1CheckBox.Checked = _colorNeurite_C2CheckBox.Checked = !_nucleus_C2CheckBox.Checked; // toggle
            }
        }

        void _analyzeColorNeurite_CheckedChanged(object sender, EventArgs e)
        {
            if (_channelChangingMute.IsMuted) { return; }

            using (new Mute(_channelChangingMute))
            {
                // With only one color, checking neurite analysis clears nucleus analysis, but
                // unchecking it leaves the other box alone. Otherwise the box only enables or
                // disables its own color radios.
                if (IsPhaseOneColor)
                {
                    if (_analyzeColorNeurite.Checked)
                    {
                        _analyzeNucleus.Checked = false;
                    }
                }
                else
                {
                    _colorNeurite_ColorsPanel.Enabled = _analyzeColorNeurite.Checked;
                }
            }
        }

        void _analyzeNucleus_CheckedChanged(object sender, EventArgs e)
        {
            if (_channelChangingMute.IsMuted) { return; }

            using (new Mute(_channelChangingMute))
            {
                // Mirrors the neurite analyze handler, so in the one-color case the two analyze
                // boxes never stay checked together.
                if (IsPhaseOneColor)
                {
                    if (_analyzeNucleus.Checked)
                    {
                        _analyzeColorNeurite.Checked = false;
                    }
                }
                else
                {
                    _nucleus_ColorsPanel.Enabled = _analyzeNucleus.Checked;
                }
            }
        }

        /// <summary>
        /// This invisible button is the form's CancelButton, so pressing Escape routes here and
        /// closes the dialog with Cancel.
        /// </summary>
        void _hiddenCancelButtonForEsc_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Continue is the AcceptButton, so Enter also closes the dialog with OK, after which the
        /// caller reads Config.
        /// </summary>
        void _continueButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
        
        // § Controls & Layout Management

        IContainer components;
        LabelControl _wizardMessage;
        SimpleButton _continueButton;
        /// <summary>
        /// Shows the details of the set passed to LoadContext above the instructions.
        /// </summary>
        Imaging.ImageCollections.ImageStackSetDetails _imageStackSetDetails;
        LabelControl label1;
        LabelControl label2;
        GroupControl _groupBox;
        PanelControl _colorNeuritePanel;
        PanelControl _colorNeurite_ColorsPanel;
        CheckEdit _colorNeurite_C1CheckBox;
        CheckEdit _colorNeurite_C2CheckBox;
        CheckEdit _analyzeColorNeurite;
        PanelControl _nucleusPanel;
        PanelControl _nucleus_ColorsPanel;
        CheckEdit _nucleus_C1CheckBox;
        CheckEdit _nucleus_C2CheckBox;
        CheckEdit _analyzeNucleus;
        SimpleButton _hiddenCancelButtonForEsc;
        /// <summary>
        /// Hosts the neurite and nucleus panels in a one-column table whose two rows each take 50%
        /// of the height.
        /// </summary>
        SnLayoutControl _layoutControl;
        LayoutControlGroup _rootLayoutControlGroup;
        LayoutControlItem _colorNeuriteLayoutControlItem;
        LayoutControlItem _nucleusLayoutControlItem;

        protected override
            void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Each BeginInit and SuspendLayout call here is matched by an
        /// EndInit or ResumeLayout at the end, which is needed before layout is performed.
        /// </summary>
        protected override
            void InitializeComponent()
        {
            this._wizardMessage = new DevExpress.XtraEditors.LabelControl();
            this._continueButton = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._groupBox = new DevExpress.XtraEditors.GroupControl();
            this._colorNeuritePanel = new DevExpress.XtraEditors.PanelControl();
            this._colorNeurite_ColorsPanel = new DevExpress.XtraEditors.PanelControl();
            this._colorNeurite_C1CheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._colorNeurite_C2CheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._analyzeColorNeurite = new DevExpress.XtraEditors.CheckEdit();
            this._nucleusPanel = new DevExpress.XtraEditors.PanelControl();
            this._nucleus_ColorsPanel = new DevExpress.XtraEditors.PanelControl();
            this._nucleus_C1CheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._nucleus_C2CheckBox = new DevExpress.XtraEditors.CheckEdit();
            this._analyzeNucleus = new DevExpress.XtraEditors.CheckEdit();
            this._hiddenCancelButtonForEsc = new DevExpress.XtraEditors.SimpleButton();
            this._imageStackSetDetails = new Imaging.ImageCollections.ImageStackSetDetails();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._colorNeuriteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._nucleusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._groupBox)).BeginInit();
            this._groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeuritePanel)).BeginInit();
            this._colorNeuritePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_ColorsPanel)).BeginInit();
            this._colorNeurite_ColorsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_C1CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_C2CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analyzeColorNeurite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleusPanel)).BeginInit();
            this._nucleusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_ColorsPanel)).BeginInit();
            this._nucleus_ColorsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_C1CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_C2CheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analyzeNucleus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeuriteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleusLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _wizardMessage
            // 
            this._wizardMessage.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._wizardMessage.Location = new System.Drawing.Point(16, 134);
            this._wizardMessage.Name = "_wizardMessage";
            this._wizardMessage.Size = new System.Drawing.Size(465, 16);
            this._wizardMessage.TabIndex = 0;
            this._wizardMessage.Text = "This image collection contains one or more required color channels to analyze.";
            // 
            // _continueButton
            // 
            this._continueButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._continueButton.Location = new System.Drawing.Point(387, 355);
            this._continueButton.MinimumSize = new System.Drawing.Size(75, 24);
            this._continueButton.Name = "_continueButton";
            this._continueButton.Size = new System.Drawing.Size(106, 24);
            this._continueButton.TabIndex = 4;
            this._continueButton.Text = "Continue...";
            this._continueButton.Click += new System.EventHandler(this._continueButton_Click);
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 154);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Please designate how to interpret the color channel(s).";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(384, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "NOTE: color channels are always assigned a single designation.";
            // 
            // _groupBox
            // 
            this._groupBox.Controls.Add(this._layoutControl);
            this._groupBox.Location = new System.Drawing.Point(146, 213);
            this._groupBox.Name = "_groupBox";
            this._groupBox.Size = new System.Drawing.Size(215, 137);
            this._groupBox.TabIndex = 3;
            this._groupBox.Text = "Assignment";
            // 
            // _colorNeuritePanel
            // 
            this._colorNeuritePanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._colorNeuritePanel.Controls.Add(this._colorNeurite_ColorsPanel);
            this._colorNeuritePanel.Controls.Add(this._analyzeColorNeurite);
            this._colorNeuritePanel.Location = new System.Drawing.Point(2, 2);
            this._colorNeuritePanel.Name = "_colorNeuritePanel";
            this._colorNeuritePanel.Size = new System.Drawing.Size(190, 46);
            this._colorNeuritePanel.TabIndex = 0;
            // 
            // _colorNeurite_ColorsPanel
            // 
            this._colorNeurite_ColorsPanel.Controls.Add(this._colorNeurite_C1CheckBox);
            this._colorNeurite_ColorsPanel.Controls.Add(this._colorNeurite_C2CheckBox);
            this._colorNeurite_ColorsPanel.Location = new System.Drawing.Point(23, 19);
            this._colorNeurite_ColorsPanel.Name = "_colorNeurite_ColorsPanel";
            this._colorNeurite_ColorsPanel.Size = new System.Drawing.Size(150, 22);
            this._colorNeurite_ColorsPanel.TabIndex = 10;
            // 
            // _colorNeurite_C1CheckBox
            // 
            this._colorNeurite_C1CheckBox.Location = new System.Drawing.Point(3, 4);
            this._colorNeurite_C1CheckBox.Name = "_colorNeurite_C1CheckBox";
            this._colorNeurite_C1CheckBox.Properties.AutoWidth = true;
            this._colorNeurite_C1CheckBox.Properties.Caption = "Green";
            this._colorNeurite_C1CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._colorNeurite_C1CheckBox.Properties.RadioGroupIndex = 0;
            this._colorNeurite_C1CheckBox.Size = new System.Drawing.Size(51, 19);
            this._colorNeurite_C1CheckBox.TabIndex = 0;
            this._colorNeurite_C1CheckBox.TabStop = false;
            // 
            // _colorNeurite_C2CheckBox
            // 
            this._colorNeurite_C2CheckBox.Location = new System.Drawing.Point(94, 4);
            this._colorNeurite_C2CheckBox.Name = "_colorNeurite_C2CheckBox";
            this._colorNeurite_C2CheckBox.Properties.AutoWidth = true;
            this._colorNeurite_C2CheckBox.Properties.Caption = "Red";
            this._colorNeurite_C2CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._colorNeurite_C2CheckBox.Properties.RadioGroupIndex = 0;
            this._colorNeurite_C2CheckBox.Size = new System.Drawing.Size(41, 19);
            this._colorNeurite_C2CheckBox.TabIndex = 1;
            this._colorNeurite_C2CheckBox.TabStop = false;
            // 
            // _analyzeColorNeurite
            // 
            this._analyzeColorNeurite.Location = new System.Drawing.Point(3, 3);
            this._analyzeColorNeurite.Name = "_analyzeColorNeurite";
            this._analyzeColorNeurite.Properties.AutoWidth = true;
            this._analyzeColorNeurite.Properties.Caption = "Analyze Color Neurites";
            this._analyzeColorNeurite.Size = new System.Drawing.Size(131, 19);
            this._analyzeColorNeurite.TabIndex = 0;
            // 
            // _nucleusPanel
            // 
            this._nucleusPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._nucleusPanel.Controls.Add(this._nucleus_ColorsPanel);
            this._nucleusPanel.Controls.Add(this._analyzeNucleus);
            this._nucleusPanel.Location = new System.Drawing.Point(2, 52);
            this._nucleusPanel.Name = "_nucleusPanel";
            this._nucleusPanel.Size = new System.Drawing.Size(190, 47);
            this._nucleusPanel.TabIndex = 7;
            // 
            // _nucleus_ColorsPanel
            // 
            this._nucleus_ColorsPanel.Controls.Add(this._nucleus_C1CheckBox);
            this._nucleus_ColorsPanel.Controls.Add(this._nucleus_C2CheckBox);
            this._nucleus_ColorsPanel.Location = new System.Drawing.Point(23, 18);
            this._nucleus_ColorsPanel.Name = "_nucleus_ColorsPanel";
            this._nucleus_ColorsPanel.Size = new System.Drawing.Size(150, 22);
            this._nucleus_ColorsPanel.TabIndex = 10;
            // 
            // _nucleus_C1CheckBox
            // 
            this._nucleus_C1CheckBox.Location = new System.Drawing.Point(3, 4);
            this._nucleus_C1CheckBox.Name = "_nucleus_C1CheckBox";
            this._nucleus_C1CheckBox.Properties.AutoWidth = true;
            this._nucleus_C1CheckBox.Properties.Caption = "Green";
            this._nucleus_C1CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._nucleus_C1CheckBox.Properties.RadioGroupIndex = 0;
            this._nucleus_C1CheckBox.Size = new System.Drawing.Size(51, 19);
            this._nucleus_C1CheckBox.TabIndex = 0;
            this._nucleus_C1CheckBox.TabStop = false;
            // 
            // _nucleus_C2CheckBox
            // 
            this._nucleus_C2CheckBox.Location = new System.Drawing.Point(94, 4);
            this._nucleus_C2CheckBox.Name = "_nucleus_C2CheckBox";
            this._nucleus_C2CheckBox.Properties.AutoWidth = true;
            this._nucleus_C2CheckBox.Properties.Caption = "Red";
            this._nucleus_C2CheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._nucleus_C2CheckBox.Properties.RadioGroupIndex = 0;
            this._nucleus_C2CheckBox.Size = new System.Drawing.Size(41, 19);
            this._nucleus_C2CheckBox.TabIndex = 1;
            this._nucleus_C2CheckBox.TabStop = false;
            // 
            // _analyzeNucleus
            // 
            this._analyzeNucleus.Location = new System.Drawing.Point(3, 3);
            this._analyzeNucleus.Name = "_analyzeNucleus";
            this._analyzeNucleus.Properties.AutoWidth = true;
            this._analyzeNucleus.Properties.Caption = "Analyze Nuclei";
            this._analyzeNucleus.Size = new System.Drawing.Size(91, 19);
            this._analyzeNucleus.TabIndex = 0;
            // 
            // _hiddenCancelButtonForEsc
            // 
            this._hiddenCancelButtonForEsc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._hiddenCancelButtonForEsc.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._hiddenCancelButtonForEsc.Location = new System.Drawing.Point(273, 356);
            this._hiddenCancelButtonForEsc.Name = "_hiddenCancelButtonForEsc";
            this._hiddenCancelButtonForEsc.Size = new System.Drawing.Size(108, 23);
            this._hiddenCancelButtonForEsc.TabIndex = 6;
            this._hiddenCancelButtonForEsc.TabStop = false;
            this._hiddenCancelButtonForEsc.Text = "hidden cxl 4 esc";
            this._hiddenCancelButtonForEsc.Visible = false;
            this._hiddenCancelButtonForEsc.Click += new System.EventHandler(this._hiddenCancelButtonForEsc_Click);
            // 
            // _imageStackSetDetails
            // 
            this._imageStackSetDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this._imageStackSetDetails.Location = new System.Drawing.Point(12, 12);
            this._imageStackSetDetails.Name = "_imageStackSetDetails";
            this._imageStackSetDetails.Size = new System.Drawing.Size(486, 103);
            this._imageStackSetDetails.TabIndex = 7;
            this._imageStackSetDetails.TabStop = false;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._colorNeuritePanel);
            this._layoutControl.Controls.Add(this._nucleusPanel);
            this._layoutControl.Location = new System.Drawing.Point(14, 27);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(194, 101);
            this._layoutControl.TabIndex = 11;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._colorNeuriteLayoutControlItem,
            this._nucleusLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() { SizeType = SizeType.Percent, Width = 100D}});
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() { SizeType = SizeType.Percent, Height = 50D},
            new DevExpress.XtraLayout.RowDefinition() { SizeType = SizeType.Percent, Height = 50D}});
            this._rootLayoutControlGroup.Padding = new Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(194, 101);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _colorNeuriteLayoutControlItem
            // 
            this._colorNeuriteLayoutControlItem.Control = this._colorNeuritePanel;
            this._colorNeuriteLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._colorNeuriteLayoutControlItem.Name = "_colorNeuriteLayoutControlItem";
            this._colorNeuriteLayoutControlItem.Size = new System.Drawing.Size(194, 50);
            this._colorNeuriteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._colorNeuriteLayoutControlItem.TextVisible = false;
            // 
            // _nucleusLayoutControlItem
            // 
            this._nucleusLayoutControlItem.Control = this._nucleusPanel;
            this._nucleusLayoutControlItem.Location = new System.Drawing.Point(0, 50);
            this._nucleusLayoutControlItem.Name = "_nucleusLayoutControlItem";
            this._nucleusLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._nucleusLayoutControlItem.Size = new System.Drawing.Size(194, 51);
            this._nucleusLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._nucleusLayoutControlItem.TextVisible = false;
            // 
            // AmbiguousNogColorChannelForm
            // 
            this.AcceptButton = this._continueButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this._hiddenCancelButtonForEsc;
            this.ClientSize = new System.Drawing.Size(505, 391);
            this.Controls.Add(this._hiddenCancelButtonForEsc);
            this.Controls.Add(this._groupBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._imageStackSetDetails);
            this.Controls.Add(this._continueButton);
            this.Controls.Add(this._wizardMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AmbiguousNogColorChannelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assign Color Channel";
            ((System.ComponentModel.ISupportInitialize)(this._groupBox)).EndInit();
            this._groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._colorNeuritePanel)).EndInit();
            this._colorNeuritePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_ColorsPanel)).EndInit();
            this._colorNeurite_ColorsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_C1CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeurite_C2CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analyzeColorNeurite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleusPanel)).EndInit();
            this._nucleusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_ColorsPanel)).EndInit();
            this._nucleus_ColorsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_C1CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleus_C2CheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analyzeNucleus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._colorNeuriteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nucleusLayoutControlItem)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
