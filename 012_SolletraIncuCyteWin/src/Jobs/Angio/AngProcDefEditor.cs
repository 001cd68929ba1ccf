/*
 * Edits an angiogenesis analysis definition in an accordion panel with a tube-network group and an
 * optional nuclei group, each holding a cube color combo box and a child channel editor.
 * LoadContext stores the definition, fills both combo boxes from the definition's cube colors,
 * applies the read-only state and pushes the definition into the child editors. Only after that
 * does it subscribe to the combo box and child-editor change events, so selections made while
 * loading do not run the handlers. Later edits write the selected colors back into the stored
 * definition and raise ProcDefChanged(true). Validation combines the child editors' results and
 * counts the nuclei editor only while its group is visible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.Jobs.Angio
{
	#region Class AngProcDefEditor

	/// <summary>
	/// Phase-training members return fixed answers (false, PhaseRetrainingResponse.False, an empty
	/// tag list), except PhaseTrainingStackSet, which throws on every read.
	/// </summary>
	public class AngProcDefEditor : IcControlBase, IProcDefEditor
	{
		/// <summary>
		/// Set by LoadContextCommonItems. The handlers, CubeColors and SetProcDef dereference it,
		/// so LoadContext must run before any of them.
		/// </summary>
		private AngProcDef _procDef;
		private ProcDefImageStackSet _set;
		public DevExpress.Utils.FlyoutPanel FlyoutPanel { get; set; }

		private bool _showTitleElement = true;
		public bool ShowTitleElement
		{
			get { return _showTitleElement; }
			// Applies the visibility to the title accordion element at once, not only at the next
			// load.
			set
			{
				_showTitleElement = value;
				_titleAccordionControlElement.Visible = value;
			}
		}
		/// <summary>
		/// Invoked, if assigned, by both the hide button click and the title element click.
		/// </summary>
		public Action CollapseTriggered { get; set; }

		#region Constructors

		public AngProcDefEditor()
		{
			// Overrides the designer's "Analysis Definition" title text. The gear image is
			// recolored below for the same element.
			_titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;
			_enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();
			// initialize color comboboxes
			_tubeColor.ClearItemsSetSelectedNull();
			// Both combo boxes start empty with no selection; their items are added only when
			// LoadContext supplies a definition.
			_nucleiColor.ClearItemsSetSelectedNull();

			InitializeEventing();
			_titleAccordionControlElement.Image = Properties.Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);
		}

		private void InitializeEventing()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DesignMode)
			{
				return;
			}
			// Reads the nuclei group visibility that SetProcDef sets from NucleusOn, so the result
			// reflects LoadContext only if it ran before the control loaded.
			ManageNucleusChannel();
		} 

		#endregion

		public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
		{
			accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
		}

		#region Eventing

		public event Action<bool> ProcDefChanged;
		public event Action ChannelsChanged;

		/// <summary>
		/// Must stay paired with StopObservingEvents. Because LoadContext always removes these
		/// handlers before adding them, repeated loads do not stack duplicate subscriptions.
		/// </summary>
		private void StartObservingEvents()
		{
			_tubeColor.SelectedValueChanged += _tubeColor_SelectedValueChanged;
			_angTubeProcDefImageChannelEditor.ProcDefChanged += _angTubeProcDefImageChannelEditor_ProcDefChanged;
			_colorProcDefImageChannelEditor.ProcDefChanged += _colorProcDefImageChannelEditor_ProcDefChanged;
		}

		private void StopObservingEvents()
		{
			_tubeColor.SelectedValueChanged -= _tubeColor_SelectedValueChanged;
			_angTubeProcDefImageChannelEditor.ProcDefChanged -= _angTubeProcDefImageChannelEditor_ProcDefChanged;
			_colorProcDefImageChannelEditor.ProcDefChanged -= _colorProcDefImageChannelEditor_ProcDefChanged;
		}

		private void _colorProcDefImageChannelEditor_ProcDefChanged()
		{
			// The nuclei color is written back only when the engine definition has a nucleus part.
			if (_procDef.EngineDef.Nucleus != null)
			{
				_procDef.NucleusCubeColor = NucleusColorComboBoxSelection;
			}
			ProcDefChanged(true);
		}

		private void _angTubeProcDefImageChannelEditor_ProcDefChanged()
		{
			if (_procDef != null)
			{
				_procDef.TubeCubeColor = TubeColorComboBoxSelection;
			}
			ProcDefChanged(true);
		}

		/// <summary>
		/// In read-only mode only the tube units are refreshed and the change is reported. The
		/// stored definition is left untouched.
		/// </summary>
		private void _tubeColor_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!ReadOnly)
			{
				_procDef.TubeCubeColor = TubeColorComboBoxSelection;
				ChannelsChanged();
				// when tube color changes we pick first available nuclei color for the corresponding pa set
				_nucleiColor.SelectedItem = (CubeColors.Where(cc => cc.ID == _procDef.NucleusCubeColor.ID).FirstOrDefault());
				_colorProcDefImageChannelEditor.SetUnits(_procDef.JobType.GetCubeColorDisplayUnits(_procDef.NucleusCubeColor));
			}
			_angTubeProcDefImageChannelEditor.SetUnits(_procDef.JobType.GetCubeColorDisplayUnits(TubeColorComboBoxSelection));
			ProcDefChanged(true);
		}

		#endregion

		#region UI

		/// <summary>
		/// The tube combo box is selected first because the tube units are read back from that
		/// selection. The nuclei channel is loaded only when NucleusOn is set, and its group is
		/// hidden otherwise.
		/// </summary>
		private void SetProcDef(bool isSolletraOwnedDevice)
		{
			var emissionFilterbandwidthMeasurements = _procDef.GetSupportedSegmentationTypes(isSolletraOwnedDevice);
			#region Channel 1
			_tubeColor.SelectedItem = _procDef.TubeCubeColor;// comboBox shows proper unit display
			_angTubeProcDefImageChannelEditor.SetUnits(_procDef.JobType.GetCubeColorDisplayUnits(TubeColorComboBoxSelection));
			_angTubeProcDefImageChannelEditor.LoadContext(_procDef.EngineDef, emissionFilterbandwidthMeasurements, ReadOnly);
			_nucleiAccordionElement.Visible = _procDef.NucleusOn;
			#endregion
			#region Channel 2
			if (_procDef.NucleusOn)
			{
				_nucleiColor.SelectedItem = (CubeColors.Where(cc => cc.ID == _procDef.NucleusCubeColor.ID).FirstOrDefault());
				_colorProcDefImageChannelEditor.LoadContext(_procDef.EngineDef.Nucleus,
					ReadOnly, emissionFilterbandwidthMeasurements);
				_colorProcDefImageChannelEditor.SetUnits(_procDef.JobType.GetCubeColorDisplayUnits(_procDef.NucleusCubeColor)); // comboBox shows proper unit display
			}
			#endregion
		}

		/// <summary>
		/// Events are stopped around the common load so the programmatic selections in SetProcDef
		/// do not fire change handlers or write back into the definition.
		/// </summary>
		public void LoadContext(AngProcDef procDef, bool readOnly, bool showCollapseButton, bool isSolletraOwnedDevice)
		{
			#region Groups for segments

			StopObservingEvents();
			_set = procDef.StackSet;
			LoadContextCommonItems(procDef, readOnly, isSolletraOwnedDevice);
			StartObservingEvents();
			#endregion

			_hide.LoadContext(_hideButton);
			_hideButton.Visible = showCollapseButton;
			// Remembered so _hideButton_VisibleChanged can restore the caller's choice when the
			// accordion header toggles the button's visibility.
			_hideButtonInUse = showCollapseButton;
			_hideButton.VisibleChanged += _hideButton_VisibleChanged;
		}

		private readonly DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
		private bool _hideButtonInUse = true;

		private void _hideButton_VisibleChanged(object sender, EventArgs e)
		{
			// Reapplies the stored choice only while this control is visible, keeping the button
			// hidden when showCollapseButton was false.
			if (Visible)
			{
				_hideButton.Visible = _hideButtonInUse;
			}
		}

		private void LoadContextCommonItems(AngProcDef procDef, bool readOnly, bool isSolletraOwnedDevice)
		{
			_procDef = procDef;
			//------------
			// setup comboBox
			//------------
			_tubeColor.Properties.Items.AddRange(CubeColors.ToArray());
			_nucleiColor.Properties.Items.AddRange(CubeColors.ToArray());
			// set ComboBoxEdit display texts
			_tubeColor.Properties.CustomDisplayText += CubeColorComboBox_CustomDisplayText;
			_nucleiColor.Properties.CustomDisplayText += CubeColorComboBox_CustomDisplayText;

			ReadOnly = readOnly;
			SetProcDef(isSolletraOwnedDevice);
		}

		private void CubeColorComboBox_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
		{
			// The sender is cast through SnComboBoxEdit to ComboBoxEdit. With no selection the
			// default display text is kept.
			var cubeColor = (CubeColor)((ComboBoxEdit)(SnComboBoxEdit)sender).SelectedItem;
			if (cubeColor != null)
			{
				e.DisplayText = cubeColor.GetDisplayName(true);
			}
		}

		private void ManageNucleusChannel()
		{
			var visible = _nucleiAccordionElement.Visible;
			// The nuclei editor is enabled only when the nuclei group is visible, and the tube
			// editor's filter choices are told the same state.
			_colorProcDefImageChannelEditor.Enabled = visible;
			_angTubeProcDefImageChannelEditor.AvailableFiltersOnlyWithNucleusChannel(visible);
		}

		#endregion

		#region Properties

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ProcDef ProcDef => _procDef;

		private bool _readOnly;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ReadOnly
		{
			get { return _readOnly; }
			// A true value disables both content containers through the balloon-text helper and
			// shows both color panels. A false value enables the containers and hides the panels.
			set
			{
				_readOnly = value;
				_enablerDisabler.ManageEnabledDisabledState(_tubeNetAccordionContentContainer, !_readOnly);
				_enablerDisabler.ManageEnabledDisabledState(_nucleiAccordionContentContainer, !_readOnly);
				_tubeColorPanel.Visible = _readOnly;
				_nucleiColorPanel.Visible = _readOnly;
			}
		}

		private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;


		#endregion

		#region Querying

		/// <summary>
		/// The initial true is overwritten by the tube result. For example, tube valid and nuclei
		/// invalid gives false when the nuclei group is visible, but true when it is hidden.
		/// </summary>
		public bool ValidPreview()
		{
			var ret = true;
			ret = _angTubeProcDefImageChannelEditor.ValidPreview();
			if (_nucleiAccordionElement.Visible)
			{
				ret = ret && _colorProcDefImageChannelEditor.ValidPreview();
			}
			return ret;
		}

		public bool ValidSave()
		{
			var ret = true;
			ret = _angTubeProcDefImageChannelEditor.ValidSave();
			if (_nucleiAccordionElement.Visible)
			{
				ret = ret && _colorProcDefImageChannelEditor.ValidSave();
			}
			return ret;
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
		/// The pixel size must match within IcMath.FloatEquals. The tube color decides which cube
		/// color slot the stack set must require: with tube equal to Color1, RequiresColor1 is
		/// needed, plus Requires2Colors if nuclei are shown. A tube color equal to neither slot
		/// leaves both channel flags false.
		/// </summary>
		private bool MatchesProcDef(ProcDefImageStackSet ss)
		{
			bool sizeMatches = false, chan0Matches = false, chan1Matches = false;
			sizeMatches = IcMath.FloatEquals(_procDef.MicronsPerPixel, ss.ImageSize.MicronsPerPixel);
			if (Equals(TubeColorComboBoxSelection, ss.Cube.Color1))
			{
				chan0Matches = ss.RequiresColor1;
				chan1Matches = !_nucleiAccordionElement.Visible || ss.Requires2Colors;
			}
			else if (Equals(TubeColorComboBoxSelection, ss.Cube.Color2))
			{
				chan0Matches = ss.RequiresColor2;
				chan1Matches = !_nucleiAccordionElement.Visible || ss.Requires2Colors;
			}
			return sizeMatches && chan0Matches && chan1Matches;
		}

		public List<Tuple<bool, string>> GetTagPairs()
		{
			return new List<Tuple<bool, string>>();
		}

		public ProcDefImageStackSet PhaseTrainingStackSet
		{
			get
			{
				// Angiogenesis editing has no phase-training stack set, so any read throws.
				throw new UnexpectedCaseException("We shouldn't expect this call in Angio");
			}
		}

		#endregion

		#region Helpers

		// Channels
		private CubeColor TubeColorComboBoxSelection => (CubeColor)_tubeColor.SelectedItem;
		private CubeColor NucleusColorComboBoxSelection => (CubeColor)_nucleiColor.SelectedItem;
		/// <summary>
		/// Every cube color of the definition's cube, used to fill both combo boxes and to look up
		/// the nuclei selection by ID.
		/// </summary>
		private IEnumerable<CubeColor> CubeColors => _procDef.Cube.Colors.All;

		#endregion

		private void _hideButton_Click(object sender, EventArgs e)
		{
			CollapseTriggered?.Invoke();
		}

		private void _titleAccordionControlElement_Click(object sender, EventArgs e)
		{
			CollapseTriggered?.Invoke();
		}

		public bool HasPreValidationIssues()
		{
			return false;
		}

		public bool HasOtherValidationIssues()
		{
			return false;
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.GroupControl _nucleiColorPanel;
		private DevExpress.XtraEditors.LabelControl label2;
		private Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor _colorProcDefImageChannelEditor;
		private DevExpress.XtraEditors.GroupControl _tubeColorPanel;
		private DevExpress.XtraEditors.LabelControl label1;
		private AngTubeProcDefImageChannelEditor _angTubeProcDefImageChannelEditor;
		private Solletra.Win.Controls.SnAccordion accordionControl1;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _tubeNetAccordionContentContainer;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _nucleiAccordionContentContainer;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _tubeNetAccordionElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _nucleiAccordionElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _titleAccordionControlElement;
		private System.Windows.Forms.FlowLayoutPanel _networkLayout;
		private System.Windows.Forms.FlowLayoutPanel _nucleiLayout;
		private System.Windows.Forms.Button _hideButton;
		private DevExpress.XtraEditors.PanelControl _nucleiColorPanell;
		private Solletra.Win.Controls.SnComboBoxEdit _nucleiColor;
		private DevExpress.XtraEditors.PanelControl __tubeColorPanel;
		private Solletra.Win.Controls.SnComboBoxEdit _tubeColor;

		/// <summary>
		/// Disposes the designer container only on explicit disposal. The base class handles the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The title element uses _hideButton as its header control, and the tube group starts
		/// expanded. The nuclei editor starts disabled until ManageNucleusChannel enables it.
		/// </summary>
		protected override void InitializeComponent()
		{
			_tubeColorPanel = new DevExpress.XtraEditors.GroupControl();
			__tubeColorPanel = new DevExpress.XtraEditors.PanelControl();
			_tubeColor = new Solletra.Win.Controls.SnComboBoxEdit();
			label1 = new DevExpress.XtraEditors.LabelControl();
			_angTubeProcDefImageChannelEditor = new AngTubeProcDefImageChannelEditor();
			_nucleiColorPanel = new DevExpress.XtraEditors.GroupControl();
			_nucleiColorPanell = new DevExpress.XtraEditors.PanelControl();
			_nucleiColor = new Solletra.Win.Controls.SnComboBoxEdit();
			label2 = new DevExpress.XtraEditors.LabelControl();
			_colorProcDefImageChannelEditor = new Solletra.IncuCyte.Win.Jobs.SegmentColor.BasicColorProcDefImageChannelEditor();
			accordionControl1 = new Solletra.Win.Controls.SnAccordion();
			_tubeNetAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			_networkLayout = new System.Windows.Forms.FlowLayoutPanel();
			_nucleiAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			_nucleiLayout = new System.Windows.Forms.FlowLayoutPanel();
			_hideButton = new System.Windows.Forms.Button();
			_titleAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_tubeNetAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_nucleiAccordionElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)_tubeColorPanel).BeginInit();
			_tubeColorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)__tubeColorPanel).BeginInit();
			__tubeColorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_tubeColor.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)_nucleiColorPanel).BeginInit();
			_nucleiColorPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_nucleiColorPanell).BeginInit();
			_nucleiColorPanell.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_nucleiColor.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)accordionControl1).BeginInit();
			accordionControl1.SuspendLayout();
			_tubeNetAccordionContentContainer.SuspendLayout();
			_networkLayout.SuspendLayout();
			_nucleiAccordionContentContainer.SuspendLayout();
			_nucleiLayout.SuspendLayout();
			SuspendLayout();
			// 
			// _tubeColorPanel
			// 
			_tubeColorPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			_tubeColorPanel.Appearance.BorderColor = System.Drawing.Color.Transparent;
			_tubeColorPanel.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			_tubeColorPanel.Appearance.Options.UseBorderColor = true;
			_tubeColorPanel.Appearance.Options.UseFont = true;
			_tubeColorPanel.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
			_tubeColorPanel.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			_tubeColorPanel.AppearanceCaption.Options.UseFont = true;
			_tubeColorPanel.AppearanceCaption.Options.UseForeColor = true;
			_tubeColorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			_tubeColorPanel.Controls.Add(__tubeColorPanel);
			_tubeColorPanel.Controls.Add(label1);
			_tubeColorPanel.Location = new System.Drawing.Point(0, 0);
			_tubeColorPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			_tubeColorPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			_tubeColorPanel.LookAndFeel.UseWindowsXPTheme = true;
			_tubeColorPanel.Margin = new System.Windows.Forms.Padding(0);
			_tubeColorPanel.Name = "_tubeColorPanel";
			_tubeColorPanel.Padding = new System.Windows.Forms.Padding(2);
			_tubeColorPanel.Size = new System.Drawing.Size(290, 36);
			_tubeColorPanel.TabIndex = 0;
			_tubeColorPanel.UseDisabledStatePainter = false;
			// 
			// __tubeColorPanel
			// 
			__tubeColorPanel.Appearance.BackColor = System.Drawing.Color.DimGray;
			__tubeColorPanel.Appearance.Options.UseBackColor = true;
			__tubeColorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			__tubeColorPanel.Controls.Add(_tubeColor);
			__tubeColorPanel.Location = new System.Drawing.Point(55, 6);
			__tubeColorPanel.Name = "__tubeColorPanel";
			__tubeColorPanel.Size = new System.Drawing.Size(176, 24);
			__tubeColorPanel.TabIndex = 7;
			// 
			// _tubeColor
			// 
			_tubeColor.Location = new System.Drawing.Point(0, 0);
			_tubeColor.Name = "_tubeColor";
			_tubeColor.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			_tubeColor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			_tubeColor.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			_tubeColor.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
			_tubeColor.Properties.Appearance.Options.UseBackColor = true;
			_tubeColor.Properties.Appearance.Options.UseFont = true;
			_tubeColor.Properties.Appearance.Options.UseForeColor = true;
			_tubeColor.Properties.Appearance.Options.UseTextOptions = true;
			_tubeColor.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
			_tubeColor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
			_tubeColor.Properties.AppearanceDisabled.Options.UseBackColor = true;
			_tubeColor.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			_tubeColor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
			_tubeColor.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(51, 56, 59);
			_tubeColor.Properties.AppearanceDropDown.Options.UseBackColor = true;
			_tubeColor.Properties.AppearanceDropDown.Options.UseFont = true;
			_tubeColor.Properties.AppearanceDropDown.Options.UseForeColor = true;
			_tubeColor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
			_tubeColor.Properties.AppearanceFocused.Options.UseBackColor = true;
			_tubeColor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
			_tubeColor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			_tubeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			_tubeColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			_tubeColor.Size = new System.Drawing.Size(176, 24);
			_tubeColor.TabIndex = 9;
			// 
			// label1
			// 
			label1.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			label1.Appearance.ForeColor = System.Drawing.Color.White;
			label1.Appearance.Options.UseFont = true;
			label1.Appearance.Options.UseForeColor = true;
			label1.Location = new System.Drawing.Point(9, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(39, 18);
			label1.TabIndex = 1;
			label1.Text = "Color";
			// 
			// _angTubeProcDefImageChannelEditor
			// 
			_angTubeProcDefImageChannelEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			_angTubeProcDefImageChannelEditor.AutoSize = true;
			_angTubeProcDefImageChannelEditor.Location = new System.Drawing.Point(3, 39);
			_angTubeProcDefImageChannelEditor.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			_angTubeProcDefImageChannelEditor.MinimumSize = new System.Drawing.Size(276, 0);
			_angTubeProcDefImageChannelEditor.Name = "_angTubeProcDefImageChannelEditor";
			_angTubeProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 603);
			_angTubeProcDefImageChannelEditor.TabIndex = 0;
			// 
			// _nucleiColorPanel
			// 
			_nucleiColorPanel.Appearance.BorderColor = System.Drawing.Color.Transparent;
			_nucleiColorPanel.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			_nucleiColorPanel.Appearance.Options.UseBorderColor = true;
			_nucleiColorPanel.Appearance.Options.UseFont = true;
			_nucleiColorPanel.AppearanceCaption.Font = new System.Drawing.Font("Arial", 12F);
			_nucleiColorPanel.AppearanceCaption.ForeColor = System.Drawing.Color.White;
			_nucleiColorPanel.AppearanceCaption.Options.UseFont = true;
			_nucleiColorPanel.AppearanceCaption.Options.UseForeColor = true;
			_nucleiColorPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			_nucleiColorPanel.Controls.Add(_nucleiColorPanell);
			_nucleiColorPanel.Controls.Add(label2);
			_nucleiColorPanel.Dock = System.Windows.Forms.DockStyle.Top;
			_nucleiColorPanel.Location = new System.Drawing.Point(0, 0);
			_nucleiColorPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			_nucleiColorPanel.LookAndFeel.UseDefaultLookAndFeel = false;
			_nucleiColorPanel.LookAndFeel.UseWindowsXPTheme = true;
			_nucleiColorPanel.Margin = new System.Windows.Forms.Padding(0);
			_nucleiColorPanel.Name = "_nucleiColorPanel";
			_nucleiColorPanel.Padding = new System.Windows.Forms.Padding(2);
			_nucleiColorPanel.Size = new System.Drawing.Size(306, 37);
			_nucleiColorPanel.TabIndex = 1;
			_nucleiColorPanel.UseDisabledStatePainter = false;
			// 
			// _nucleiColorPanell
			// 
			_nucleiColorPanell.Appearance.BackColor = System.Drawing.Color.DimGray;
			_nucleiColorPanell.Appearance.Options.UseBackColor = true;
			_nucleiColorPanell.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_nucleiColorPanell.Controls.Add(_nucleiColor);
			_nucleiColorPanell.Location = new System.Drawing.Point(55, 5);
			_nucleiColorPanell.Name = "_nucleiColorPanell";
			_nucleiColorPanell.Size = new System.Drawing.Size(178, 24);
			_nucleiColorPanell.TabIndex = 7;
			// 
			// _nucleiColor
			// 
			_nucleiColor.Location = new System.Drawing.Point(0, 0);
			_nucleiColor.Name = "_nucleiColor";
			_nucleiColor.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			_nucleiColor.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			_nucleiColor.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			_nucleiColor.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
			_nucleiColor.Properties.Appearance.Options.UseBackColor = true;
			_nucleiColor.Properties.Appearance.Options.UseFont = true;
			_nucleiColor.Properties.Appearance.Options.UseForeColor = true;
			_nucleiColor.Properties.Appearance.Options.UseTextOptions = true;
			_nucleiColor.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.Word;
			_nucleiColor.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.Transparent;
			_nucleiColor.Properties.AppearanceDisabled.Options.UseBackColor = true;
			_nucleiColor.Properties.AppearanceDropDown.BackColor = System.Drawing.Color.FromArgb(225, 225, 225);
			_nucleiColor.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 9.75F);
			_nucleiColor.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(51, 56, 59);
			_nucleiColor.Properties.AppearanceDropDown.Options.UseBackColor = true;
			_nucleiColor.Properties.AppearanceDropDown.Options.UseFont = true;
			_nucleiColor.Properties.AppearanceDropDown.Options.UseForeColor = true;
			_nucleiColor.Properties.AppearanceFocused.BackColor = System.Drawing.Color.Transparent;
			_nucleiColor.Properties.AppearanceFocused.Options.UseBackColor = true;
			_nucleiColor.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.Transparent;
			_nucleiColor.Properties.AppearanceReadOnly.Options.UseBackColor = true;
			_nucleiColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			_nucleiColor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			_nucleiColor.Size = new System.Drawing.Size(178, 24);
			_nucleiColor.TabIndex = 9;
			// 
			// label2
			// 
			label2.Appearance.Font = new System.Drawing.Font("Arial", 12F);
			label2.Appearance.ForeColor = System.Drawing.Color.White;
			label2.Appearance.Options.UseFont = true;
			label2.Appearance.Options.UseForeColor = true;
			label2.Location = new System.Drawing.Point(9, 9);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(39, 18);
			label2.TabIndex = 1;
			label2.Text = "Color";
			// 
			// _colorProcDefImageChannelEditor
			// 
			_colorProcDefImageChannelEditor.Enabled = false;
			_colorProcDefImageChannelEditor.Location = new System.Drawing.Point(3, 40);
			_colorProcDefImageChannelEditor.Name = "_colorProcDefImageChannelEditor";
			_colorProcDefImageChannelEditor.Size = new System.Drawing.Size(300, 540);
			_colorProcDefImageChannelEditor.TabIndex = 2;
			// 
			// accordionControl1
			// 
			accordionControl1.AnimationType = DevExpress.XtraBars.Navigation.AnimationType.Default;
			accordionControl1.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			accordionControl1.Appearance.AccordionControl.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			accordionControl1.Appearance.AccordionControl.Options.UseBackColor = true;
			accordionControl1.Appearance.Item.Disabled.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.Item.Disabled.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.Item.Disabled.Options.UseBackColor = true;
			accordionControl1.Appearance.Item.Disabled.Options.UseFont = true;
			accordionControl1.Appearance.Item.Hovered.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.Item.Hovered.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.Item.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			accordionControl1.Appearance.Item.Hovered.Options.UseBackColor = true;
			accordionControl1.Appearance.Item.Hovered.Options.UseFont = true;
			accordionControl1.Appearance.Item.Hovered.Options.UseForeColor = true;
			accordionControl1.Appearance.Item.Normal.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.Item.Normal.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.Item.Normal.ForeColor = System.Drawing.Color.White;
			accordionControl1.Appearance.Item.Normal.Options.UseBackColor = true;
			accordionControl1.Appearance.Item.Normal.Options.UseFont = true;
			accordionControl1.Appearance.Item.Normal.Options.UseForeColor = true;
			accordionControl1.Appearance.Item.Pressed.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.Item.Pressed.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.Item.Pressed.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			accordionControl1.Appearance.Item.Pressed.Options.UseBackColor = true;
			accordionControl1.Appearance.Item.Pressed.Options.UseFont = true;
			accordionControl1.Appearance.Item.Pressed.Options.UseForeColor = true;
			accordionControl1.Appearance.ItemWithContainer.Disabled.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.ItemWithContainer.Disabled.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseBackColor = true;
			accordionControl1.Appearance.ItemWithContainer.Disabled.Options.UseFont = true;
			accordionControl1.Appearance.ItemWithContainer.Hovered.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.ItemWithContainer.Hovered.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.ItemWithContainer.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseBackColor = true;
			accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseFont = true;
			accordionControl1.Appearance.ItemWithContainer.Hovered.Options.UseForeColor = true;
			accordionControl1.Appearance.ItemWithContainer.Normal.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.ItemWithContainer.Normal.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.ItemWithContainer.Normal.ForeColor = System.Drawing.Color.White;
			accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseBackColor = true;
			accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseFont = true;
			accordionControl1.Appearance.ItemWithContainer.Normal.Options.UseForeColor = true;
			accordionControl1.Appearance.ItemWithContainer.Pressed.BackColor = System.Drawing.Color.Black;
			accordionControl1.Appearance.ItemWithContainer.Pressed.Font = new System.Drawing.Font("Arial", 12F);
			accordionControl1.Appearance.ItemWithContainer.Pressed.ForeColor = System.Drawing.Color.White;
			accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseBackColor = true;
			accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseFont = true;
			accordionControl1.Appearance.ItemWithContainer.Pressed.Options.UseForeColor = true;
			accordionControl1.Controls.Add(_tubeNetAccordionContentContainer);
			accordionControl1.Controls.Add(_nucleiAccordionContentContainer);
			accordionControl1.Controls.Add(_hideButton);
			accordionControl1.Cursor = System.Windows.Forms.Cursors.Default;
			accordionControl1.DistanceBetweenRootGroups = 0;
			accordionControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] { _titleAccordionControlElement, _tubeNetAccordionElement, _nucleiAccordionElement });
			accordionControl1.GroupHeight = 40;
			accordionControl1.Location = new System.Drawing.Point(0, 0);
			accordionControl1.LookAndFeel.UseDefaultLookAndFeel = false;
			accordionControl1.Name = "accordionControl1";
			accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
			accordionControl1.Size = new System.Drawing.Size(300, 748);
			accordionControl1.TabIndex = 2;
			accordionControl1.Text = "accordionControl1";
			// 
			// _tubeNetAccordionContentContainer
			// 
			_tubeNetAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
			_tubeNetAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			_tubeNetAccordionContentContainer.Appearance.Options.UseBackColor = true;
			_tubeNetAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 650);
			_tubeNetAccordionContentContainer.Controls.Add(_networkLayout);
			_tubeNetAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			_tubeNetAccordionContentContainer.Margin = new System.Windows.Forms.Padding(0);
			_tubeNetAccordionContentContainer.Name = "_tubeNetAccordionContentContainer";
			_tubeNetAccordionContentContainer.Size = new System.Drawing.Size(300, 750);
			_tubeNetAccordionContentContainer.TabIndex = 1;
			// 
			// _networkLayout
			// 
			_networkLayout.Controls.Add(_tubeColorPanel);
			_networkLayout.Controls.Add(_angTubeProcDefImageChannelEditor);
			_networkLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			_networkLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			_networkLayout.Location = new System.Drawing.Point(0, 0);
			_networkLayout.Name = "_networkLayout";
			_networkLayout.Size = new System.Drawing.Size(300, 750);
			_networkLayout.TabIndex = 1;
			_networkLayout.WrapContents = false;
			// 
			// _nucleiAccordionContentContainer
			// 
			_nucleiAccordionContentContainer.AlwaysScrollActiveControlIntoView = false;
			_nucleiAccordionContentContainer.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
			_nucleiAccordionContentContainer.Appearance.Options.UseBackColor = true;
			_nucleiAccordionContentContainer.AutoScrollMinSize = new System.Drawing.Size(0, 600);
			_nucleiAccordionContentContainer.Controls.Add(_nucleiLayout);
			_nucleiAccordionContentContainer.LookAndFeel.UseDefaultLookAndFeel = false;
			_nucleiAccordionContentContainer.Name = "_nucleiAccordionContentContainer";
			_nucleiAccordionContentContainer.Size = new System.Drawing.Size(300, 750);
			_nucleiAccordionContentContainer.TabIndex = 3;
			// 
			// _nucleiLayout
			// 
			_nucleiLayout.Controls.Add(_nucleiColorPanel);
			_nucleiLayout.Controls.Add(_colorProcDefImageChannelEditor);
			_nucleiLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			_nucleiLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			_nucleiLayout.Location = new System.Drawing.Point(0, 0);
			_nucleiLayout.Name = "_nucleiLayout";
			_nucleiLayout.Size = new System.Drawing.Size(300, 750);
			_nucleiLayout.TabIndex = 1;
			// 
			// _hideButton
			// 
			_hideButton.BackColor = System.Drawing.Color.Black;
			_hideButton.FlatAppearance.BorderSize = 0;
			_hideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			_hideButton.Image = Properties.Resources.LeftArrows_32x32;
			_hideButton.Location = new System.Drawing.Point(248, 5);
			_hideButton.Name = "_hideButton";
			_hideButton.Size = new System.Drawing.Size(40, 40);
			_hideButton.TabIndex = 40;
			_hideButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			_hideButton.UseVisualStyleBackColor = false;
			_hideButton.Click += _hideButton_Click;
			// 
			// _titleAccordionControlElement
			// 
			_titleAccordionControlElement.Appearance.Disabled.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			_titleAccordionControlElement.Appearance.Disabled.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			_titleAccordionControlElement.Appearance.Disabled.Options.UseFont = true;
			_titleAccordionControlElement.Appearance.Disabled.Options.UseForeColor = true;
			_titleAccordionControlElement.Appearance.Hovered.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			_titleAccordionControlElement.Appearance.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			_titleAccordionControlElement.Appearance.Hovered.Options.UseFont = true;
			_titleAccordionControlElement.Appearance.Hovered.Options.UseForeColor = true;
			_titleAccordionControlElement.Appearance.Normal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			_titleAccordionControlElement.Appearance.Normal.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			_titleAccordionControlElement.Appearance.Normal.Options.UseFont = true;
			_titleAccordionControlElement.Appearance.Normal.Options.UseForeColor = true;
			_titleAccordionControlElement.Appearance.Pressed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			_titleAccordionControlElement.Appearance.Pressed.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			_titleAccordionControlElement.Appearance.Pressed.Options.UseFont = true;
			_titleAccordionControlElement.Appearance.Pressed.Options.UseForeColor = true;
			_titleAccordionControlElement.HeaderControl = _hideButton;
			_titleAccordionControlElement.ImageOptions.Image = Properties.Resources.settings_gear_32x32;
			_titleAccordionControlElement.Name = "_titleAccordionControlElement";
			_titleAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
			_titleAccordionControlElement.Text = "Analysis Definition";
			_titleAccordionControlElement.Click += _titleAccordionControlElement_Click;
			// 
			// _tubeNetAccordionElement
			// 
			_tubeNetAccordionElement.ContentContainer = _tubeNetAccordionContentContainer;
			_tubeNetAccordionElement.Expanded = true;
			_tubeNetAccordionElement.Name = "_tubeNetAccordionElement";
			_tubeNetAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
			_tubeNetAccordionElement.Text = "Tube Networks";
			// 
			// _nucleiAccordionElement
			// 
			_nucleiAccordionElement.ContentContainer = _nucleiAccordionContentContainer;
			_nucleiAccordionElement.Name = "_nucleiAccordionElement";
			_nucleiAccordionElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Group;
			_nucleiAccordionElement.Text = "Nuclei";
			// 
			// AngProcDefEditor
			// 
			Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			Appearance.Options.UseFont = true;
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(accordionControl1);
			Name = "AngProcDefEditor";
			Size = new System.Drawing.Size(300, 748);
			((System.ComponentModel.ISupportInitialize)_tubeColorPanel).EndInit();
			_tubeColorPanel.ResumeLayout(false);
			_tubeColorPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)__tubeColorPanel).EndInit();
			__tubeColorPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_tubeColor.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)_nucleiColorPanel).EndInit();
			_nucleiColorPanel.ResumeLayout(false);
			_nucleiColorPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)_nucleiColorPanell).EndInit();
			_nucleiColorPanell.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_nucleiColor.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)accordionControl1).EndInit();
			accordionControl1.ResumeLayout(false);
			_tubeNetAccordionContentContainer.ResumeLayout(false);
			_networkLayout.ResumeLayout(false);
			_networkLayout.PerformLayout();
			_nucleiAccordionContentContainer.ResumeLayout(false);
			_nucleiLayout.ResumeLayout(false);
			ResumeLayout(false);
		}
	}

	#endregion
}
