/*
 * Edits a basic-analyzer processing definition through a user control with accordion sections for
 * the phase channel, three colour channels, whole-well settings and four overlap objects (12, 13,
 * 23 and 123). Each section pairs an object-name text box with child editors; the overlap sections
 * add min/max filters for area and for mean and integrated intensity per colour.
 * StartObservingEvents hooks the child editors' change events to handlers in this class, and the
 * overlap handlers pass the changed editor and its matching filter in the held definition's
 * overlap engine settings to a shared update step. StopObservingEvents removes the same handlers,
 * so the two methods must stay mirror images. Object names leave the control through the tag
 * properties, which filter the typed text for XML.
 */
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
using Solletra.Messaging;
using Solletra.Win;
using Solletra.Win.Controls;
using System;

namespace Solletra.IncuCyte.Win.Jobs.BasicAnalyzer
{
	public partial class BaProcDefEditor : IcControlBase, IProcDefEditor
	{
		/// <summary>
		/// Both events start with an empty handler, so they can be raised without a null check even
		/// when no subscriber is attached.
		/// </summary>
		public event Action<bool> ProcDefChanged = b => { };
		public event Action ChannelsChanged = () => { };
		
		/// <summary>
		/// Backing value for ShowTitleElement; it starts true to match the title element's default
		/// visibility.
		/// </summary>
		private bool _showTitleElement = true;
		private DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
		private bool _hideButtonInUse = true;

		/// <summary>
		/// Definition being edited; the overlap filter handlers below dereference it directly, so
		/// it must be assigned before any of those editors can raise a change.
		/// </summary>
		private BaProcDef _procDef;
		private bool _readOnly;

		private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;
		private bool AllowObjectTagsEdit;

		public BaProcDefEditor()
			: base()
		{
			// The title element shows the base processing-definition type description rather than
			// a per-instance name.
			_titleAccordionControlElement.Text = IncuCyteConstants.Analysis.ProcDefs.BaseTypeDescription;

			// All eight object-name boxes (phase, three colours, four overlaps) are capped at 50
			// characters, so the tag properties can never return more than 50.
			this._c1Tag.Properties.MaxLength = 50;
			this._c2Tag.Properties.MaxLength = 50;
			this._c3Tag.Properties.MaxLength = 50;
			this._pTag.Properties.MaxLength = 50;
			this._overlap12TextEdit.Properties.MaxLength = 50;
			this._overlap13TextEdit.Properties.MaxLength = 50;
			this._overlap23TextEdit.Properties.MaxLength = 50;
			this._overlap123TextEdit.Properties.MaxLength = 50;

			// Created once per control instance here, before any loading or event wiring happens.
			_enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();

			// The gear icon is recoloured to the shared active colour, so the title matches the
			// application's accent colour.
			this._titleAccordionControlElement.Image = Solletra.IncuCyte.Win.Properties.Resources.settings_gear_32x32.ChangeColor(SolletraWinConstants.ActiveColor);
		}

		private IncuCyte.Models.Domain.Users.User _currentUser;
		private int? _jobEngVersion;

		/// <summary>
		/// Rebuilds the hover tips on every object-name box. Call it again whenever the cube's
		/// colour set changes, because the colour-tip text is built at call time and is not
		/// refreshed on its own.
		/// </summary>
		private void UpdateInfoBalloon()
		{
			// The phase tip and the four overlap tips use fixed text, while the three colour tips
			// below depend on the current cube.
			_pTag.SetSuperTip(ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.PhaseObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.Information, null);

			// The colour tips read the cube from ProcDef, not from _procDef, so the definition
			// must be reachable through that property when this runs.
			var cubeColorSet = ProcDef.Cube.Colors;
			// Each colour slot's tip names the cube colour assigned to that slot. For example, the
			// tip for _c2Tag is built from the job type's display name for Colors.Color2, so
			// swapping the cube's colours changes which name each box describes.
			var c1Info = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(ProcDef.JobType.GetCubeColorDisplayName(cubeColorSet.Color1));
			var c2Info = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(ProcDef.JobType.GetCubeColorDisplayName(cubeColorSet.Color2));
			var c3Info = ZoomInfoBubble.ProcDefs.ColorObjectNameInfo(ProcDef.JobType.GetCubeColorDisplayName(cubeColorSet.Color3));
			_c1Tag.SetSuperTip(c1Info.Text, c1Info.Title, DevExpress.Utils.ToolTipIconType.Information, null);
			_c2Tag.SetSuperTip(c2Info.Text, c2Info.Title, DevExpress.Utils.ToolTipIconType.Information, null);
			_c3Tag.SetSuperTip(c3Info.Text, c3Info.Title, DevExpress.Utils.ToolTipIconType.Information, null);

			// All four overlap boxes share one cross-channel tip, since none of them is tied to a
			// single colour.
			this._overlap12TextEdit.SetSuperTip(ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.Information, null);
			this._overlap13TextEdit.SetSuperTip(ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.Information, null);
			this._overlap23TextEdit.SetSuperTip(ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.Information, null);
			this._overlap123TextEdit.SetSuperTip(ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Text, ZoomInfoBubble.ProcDefs.CrossChannelObjectNameInfo.Title, DevExpress.Utils.ToolTipIconType.Information, null);
		}
		#region Runtime Behavior

		/// <summary>
		/// Setting this shows or hides the accordion title element at once; the getter returns the
		/// stored value, not the element's current Visible state.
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

		public DevExpress.Utils.FlyoutPanel FlyoutPanel { get; set; }

		/// <summary>
		/// Each tag getter passes the editor's raw text through FilterOutCharsInvalidForXml on
		/// every read, so the returned name can be shorter than what the box shows; the box text
		/// itself is left unchanged.
		/// </summary>
		public string PhaseTag { get { return StringExtensions.FilterOutCharsInvalidForXml(_pTag.Text); } }
		public string C1Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_c1Tag.Text); } }
		public string C2Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_c2Tag.Text); } }
		public string C3Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_c3Tag.Text); } }
		public string O12Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_overlap12TextEdit.Text); } }
		public string O13Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_overlap13TextEdit.Text); } }
		public string O23Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_overlap23TextEdit.Text); } }
		public string O123Tag { get { return StringExtensions.FilterOutCharsInvalidForXml(_overlap123TextEdit.Text); } }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (DesignMode) return;		// check if we're in designer view and can ignore everthing below.

			// Runs the enable-state updates in a fixed order (phase, colour 1, colour 2, colour 3,
			// then overlaps), and only at run time, because the design-mode check above returns
			// first.
			ManageEnabledPhase();
			ManageEnabledColor1();
			ManageEnabledColor2();
			ManageEnabledColor3();
			ManageOverlap();
		}

		/// <summary>
		/// Delegates to the accordion control, which chooses the segment to expand; the flag is
		/// passed through unchanged.
		/// </summary>
		public void ExpandFirstAvailableSegment(bool maintainLastExpandedState)
		{
			accordionControl1.ExpandFirstAvailableSegment(maintainLastExpandedState);
		}

		#endregion

		#region Wiring and Unwiring of Controls

		/// <summary>
		/// Subscribes every child editor's change event to its handler in this class. C# events are
		/// multicast, so calling this twice without StopObservingEvents in between attaches each
		/// handler twice and every edit is then handled twice.
		/// </summary>
		private void StartObservingEvents()
		{
			this._pTag.TextChanged += _pTag_TextChanged;
			this._c1Tag.TextChanged += _c1Tag_TextChanged;
			this._c2Tag.TextChanged += _c2Tag_TextChanged;
			this._c3Tag.TextChanged += _c3Tag_TextChanged;
			this._overlap12TextEdit.TextChanged += _overlap12TextBox_TextChanged;
			this._overlap13TextEdit.TextChanged += _overlap13TextBox_TextChanged;
			this._overlap23TextEdit.TextChanged += _overlap23TextBox_TextChanged;
			this._overlap123TextEdit.TextChanged += _overlap123TextBox_TextChanged;
			// The keepout, phase and colour-channel editors raise their own events rather than
			// TextChanged, and each gets its own handler.
			this._processingKeepoutEditor.KeepoutValueChanged += _processingKeepoutEditor_KeepoutValueChanged;
			this._phaseEditor.ProcDefChanged += _phaseConfigEditorControl_ProcDefChanged;
			this._color1ProcDefImageChannelEditor.ProcDefChanged += _color1ProcDefImageChannelEditor_ProcDefChanged;
			this._color2ProcDefImageChannelEditor.ProcDefChanged += _color2ProcDefImageChannelEditor_ProcDefChanged;
			this._color3ProcDefImageChannelEditor.ProcDefChanged += _color3ProcDefImageChannelEditor_ProcDefChanged;
			// The four overlap area editors report through EditorChanged, and each handler
			// forwards the editor together with its matching Area filter.
			this._overlap12AreaMinMaxEditor.EditorChanged += _overlap12FilterAreaEditor_ProcDefChanged;
			this._overlap13AreaMinMaxEditor.EditorChanged += _overlap13FilterAreaEditor_ProcDefChanged;
			this._overlap23AreaMinMaxEditor.EditorChanged += _overlap23FilterAreaEditor_ProcDefChanged;
			this._overlap123AreaMinMaxEditor.EditorChanged += _overlap123FilterAreaEditor_ProcDefChanged;
			// Intensity subscriptions are split into helpers, which StopObservingEvents mirrors
			// with matching Stop helpers.
			StartObservingOverlapMeanIntensityEvents();
			StartObservingOverlapIntegratedIntensityEvents();
		}

		/// <summary>
		/// Exact inverse of StartObservingEvents. Any handler added there must be removed here, or
		/// edits made while observation is meant to be off will still reach the handlers.
		/// </summary>
		private void StopObservingEvents()
		{
			this._pTag.TextChanged -= _pTag_TextChanged;
			this._c1Tag.TextChanged -= _c1Tag_TextChanged;
			this._c2Tag.TextChanged -= _c2Tag_TextChanged;
			this._c3Tag.TextChanged -= _c3Tag_TextChanged;
			this._overlap12TextEdit.TextChanged -= _overlap12TextBox_TextChanged;
			this._overlap13TextEdit.TextChanged -= _overlap13TextBox_TextChanged;
			this._overlap23TextEdit.TextChanged -= _overlap23TextBox_TextChanged;
			this._overlap123TextEdit.TextChanged -= _overlap123TextBox_TextChanged;
			this._processingKeepoutEditor.KeepoutValueChanged -= _processingKeepoutEditor_KeepoutValueChanged;
			this._phaseEditor.ProcDefChanged -= _phaseConfigEditorControl_ProcDefChanged;
			this._color1ProcDefImageChannelEditor.ProcDefChanged -= _color1ProcDefImageChannelEditor_ProcDefChanged;
			this._color2ProcDefImageChannelEditor.ProcDefChanged -= _color2ProcDefImageChannelEditor_ProcDefChanged;
			this._color3ProcDefImageChannelEditor.ProcDefChanged -= _color3ProcDefImageChannelEditor_ProcDefChanged;
			this._overlap12AreaMinMaxEditor.EditorChanged -= _overlap12FilterAreaEditor_ProcDefChanged;
			this._overlap13AreaMinMaxEditor.EditorChanged -= _overlap13FilterAreaEditor_ProcDefChanged;
			this._overlap23AreaMinMaxEditor.EditorChanged -= _overlap23FilterAreaEditor_ProcDefChanged;
			this._overlap123AreaMinMaxEditor.EditorChanged -= _overlap123FilterAreaEditor_ProcDefChanged;
			StopObservingOverlapMeanIntensityEvents();
			StopObservingOverlapIntegratedIntensityEvents();
		}

		/// <summary>
		/// Nine mean-intensity editors, one per colour that takes part in each overlap: C1 and C2
		/// for overlap 12, C2 and C3 for 23, C1 and C3 for 13, and all three for 123, which gives 2
		/// + 2 + 2 + 3 = 9.
		/// </summary>
		private void StartObservingOverlapMeanIntensityEvents()
		{
			this._overlap12Color1MeanIntensityMinMaxEditor.EditorChanged += _overlap12Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap12Color2MeanIntensityMinMaxEditor.EditorChanged += _overlap12Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color2MeanIntensityMinMaxEditor.EditorChanged += _overlap23Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color3MeanIntensityMinMaxEditor.EditorChanged += _overlap23Color3MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color1MeanIntensityMinMaxEditor.EditorChanged += _overlap13Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color3MeanIntensityMinMaxEditor.EditorChanged += _overlap13Color3MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color1MeanIntensityMinMaxEditor.EditorChanged += _overlap123Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color2MeanIntensityMinMaxEditor.EditorChanged += _overlap123Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color3MeanIntensityMinMaxEditor.EditorChanged += _overlap123Color3MeanIntensityMinMaxEditor_EditorChanged;
		}

		/// <summary>
		/// Same nine overlap and colour pairs as the mean-intensity set, here for the
		/// integrated-intensity editors.
		/// </summary>
		private void StartObservingOverlapIntegratedIntensityEvents()
		{
			this._overlap12Color1IntegratedIntensityMinMaxEditor.EditorChanged += _overlap12Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap12Color2IntegratedIntensityMinMaxEditor.EditorChanged += _overlap12Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color2IntegratedIntensityMinMaxEditor.EditorChanged += _overlap23Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color3IntegratedIntensityMinMaxEditor.EditorChanged += _overlap23Color3IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color1IntegratedIntensityMinMaxEditor.EditorChanged += _overlap13Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color3IntegratedIntensityMinMaxEditor.EditorChanged += _overlap13Color3IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color1IntegratedIntensityMinMaxEditor.EditorChanged += _overlap123Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color2IntegratedIntensityMinMaxEditor.EditorChanged += _overlap123Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color3IntegratedIntensityMinMaxEditor.EditorChanged += _overlap123Color3IntegratedIntensityMinMaxEditor_EditorChanged;
		}

		/// <summary>
		/// Removes the nine mean-intensity handlers in the same order they were added.
		/// </summary>
		private void StopObservingOverlapMeanIntensityEvents()
		{
			this._overlap12Color1MeanIntensityMinMaxEditor.EditorChanged -= _overlap12Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap12Color2MeanIntensityMinMaxEditor.EditorChanged -= _overlap12Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color2MeanIntensityMinMaxEditor.EditorChanged -= _overlap23Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color3MeanIntensityMinMaxEditor.EditorChanged -= _overlap23Color3MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color1MeanIntensityMinMaxEditor.EditorChanged -= _overlap13Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color3MeanIntensityMinMaxEditor.EditorChanged -= _overlap13Color3MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color1MeanIntensityMinMaxEditor.EditorChanged -= _overlap123Color1MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color2MeanIntensityMinMaxEditor.EditorChanged -= _overlap123Color2MeanIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color3MeanIntensityMinMaxEditor.EditorChanged -= _overlap123Color3MeanIntensityMinMaxEditor_EditorChanged;
		}

		/// <summary>
		/// Removes the nine integrated-intensity handlers, mirroring
		/// StartObservingOverlapIntegratedIntensityEvents.
		/// </summary>
		private void StopObservingOverlapIntegratedIntensityEvents()
		{
			this._overlap12Color1IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap12Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap12Color2IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap12Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color2IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap23Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap23Color3IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap23Color3IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color1IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap13Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap13Color3IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap13Color3IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color1IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap123Color1IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color2IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap123Color2IntegratedIntensityMinMaxEditor_EditorChanged;
			this._overlap123Color3IntegratedIntensityMinMaxEditor.EditorChanged -= _overlap123Color3IntegratedIntensityMinMaxEditor_EditorChanged;
		}

		/// <summary>
		/// Each overlap handler has no parameters because EditorChanged carries none. The handler
		/// supplies the editor and the filter it controls, so the shared method can apply the edit
		/// without knowing which overlap changed.
		/// </summary>
		void _overlap12FilterAreaEditor_ProcDefChanged()
		{
			// Looks the filter up through _procDef at the moment of the change, so the edit goes
			// to whichever definition is held then.
			_overlapFilterEditor_ProcDefChanged(_overlap12AreaMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters.Area);
		}

		void _overlap13FilterAreaEditor_ProcDefChanged()
		{
			// Same pattern for overlap 13, targeting Overlap13's Area filter.
			_overlapFilterEditor_ProcDefChanged(_overlap13AreaMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap13.ObjectFilters.Area);
		}

		void _overlap23FilterAreaEditor_ProcDefChanged()
		{
			// Same pattern for overlap 23, targeting Overlap23's Area filter.
			_overlapFilterEditor_ProcDefChanged(_overlap23AreaMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters.Area);
		}

		void _overlap123FilterAreaEditor_ProcDefChanged()
		{
			// Same pattern for the three-way overlap, targeting Overlap123's Area filter.
			_overlapFilterEditor_ProcDefChanged(_overlap123AreaMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap123.ObjectFilters.Area);
		}

		void _overlap12Color1MeanIntensityMinMaxEditor_EditorChanged()
		{
			// Mean-intensity handlers follow the area pattern but pick the per-colour filter; here
			// the colour 1 mean intensity of overlap 12.
			_overlapFilterEditor_ProcDefChanged(_overlap12Color1MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters.C1MeanIntensity);
		}

		void _overlap12Color2MeanIntensityMinMaxEditor_EditorChanged()
		{
			// Overlap 12's colour 2 mean-intensity filter. Each editor must map to the filter with
			// the same overlap and colour, or an edit would change a different filter.
			_overlapFilterEditor_ProcDefChanged(_overlap12Color2MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap12.ObjectFilters.C2MeanIntensity);
		}

		void _overlap23Color2MeanIntensityMinMaxEditor_EditorChanged()
		{
			// Overlap 23's colour 2 mean-intensity filter; overlap 23 has no colour 1 filter, so
			// colour 2 is its lower channel.
			_overlapFilterEditor_ProcDefChanged(_overlap23Color2MeanIntensityMinMaxEditor, _procDef.EngineDef.OverlapEngDefs.Overlap23.ObjectFilters.C2MeanIntensity);
		}

		#endregion

		#region Controls

		/// <summary>
		/// Container for components the control owns, kept so they can be released together with
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ProcessingKeepoutEditor _processingKeepoutEditor;
		private BasicColorProcDefImageChannelEditor _color2ProcDefImageChannelEditor;
		private BasicColorProcDefImageChannelEditor _color3ProcDefImageChannelEditor;
		private InformationBalloon _color2InfoBalloon;
		private InformationBalloon _color3InfoBalloon;
		/// <summary>
		/// Colour 2 and colour 3 name boxes, read through C2Tag and C3Tag and capped at 50
		/// characters in the constructor.
		/// </summary>
		private TextEdit _c2Tag;
		private TextEdit _c3Tag;
		private LabelControl label1;
		private BasicColorProcDefImageChannelEditor _color1ProcDefImageChannelEditor;
		private InformationBalloon _color1InfoBalloon;
		private TextEdit _c1Tag;
		private LabelControl label17;
		/// <summary>
		/// Phase channel editor, whose ProcDefChanged event is hooked in StartObservingEvents like
		/// the three colour-channel editors.
		/// </summary>
		private BasicPhaseProcDefImageChannelEditor _phaseEditor;
		private InformationBalloon _pObjNameInfoBalloon;
		private TextEdit _pTag;
		private LabelControl label2;
		/// <summary>
		/// Accordion that holds every section; ExpandFirstAvailableSegment delegates to it.
		/// </summary>
		private SnAccordion accordionControl1;
		private AccordionControlElement _phaseAccordionElement;
		private AccordionContentContainer _phaseAccordionContentContainer;
		private AccordionControlElement _c1AccordionElement;
		private AccordionControlElement _c2AccordionElement;
		private AccordionControlElement _c3AccordionElement;
		private AccordionControlElement _wholeWellAccordionElement;
		private AccordionContentContainer _color1AccordionContentContainer;
		private AccordionContentContainer _color2AccordionContentContainer;
		private AccordionContentContainer _color3AccordionContentContainer;
		private AccordionContentContainer _wholeWellAccordionContentContainer;
		/// <summary>
		/// Title element whose visibility ShowTitleElement controls and whose text and icon the
		/// constructor sets.
		/// </summary>
		private AccordionControlElement _titleAccordionControlElement;
		private AccordionContentContainer _overlap12AccordionContentContainer;
		private LabelControl _overlap12LabelControl;
		private LabelControl _color3LabelControl;
		/// <summary>
		/// Overlap 12 name box, read through O12Tag; its TextChanged handler is attached and
		/// detached together with the other name boxes.
		/// </summary>
		private TextEdit _overlap12TextEdit;
		private AccordionControlElement _overlap12AccordionControlElement;
		private GroupControl _overlap12GroupControl;
		/// <summary>
		/// Overlap 12 area filter editor, forwarded with Overlap12's Area filter by its handler.
		/// </summary>
		private MinMaxEditor _overlap12AreaMinMaxEditor;
		private LabelControl _overlap12AreaLabelControl;
		private System.Windows.Forms.Button _hideButton;
		private AccordionControlElement _overlap13AccordionControlElement;
		private AccordionControlElement _overlap23AccordionControlElement;
		private AccordionControlElement _overlap123AccordionControlElement;
		private AccordionContentContainer _overlap13AccordionContentContainer;
		private AccordionContentContainer _overlap23AccordionContentContainer;
		private AccordionContentContainer _overlap123AccordionContentContainer;
		private GroupControl _overlap13GroupControl;
		private MinMaxEditor _overlap13AreaMinMaxEditor;
		private LabelControl _overlap13AreaLabelControl;
		private LabelControl _overlap13LabelControl;
		private TextEdit _overlap13TextEdit;
		private GroupControl _overlap23GroupControl;
		private MinMaxEditor _overlap23AreaMinMaxEditor;
		private LabelControl _overlap23AreaLabelControl;
		private LabelControl _overlap23LabelControl;
		private TextEdit _overlap23TextEdit;
		private GroupControl _overlap123GroupControl;
		private MinMaxEditor _overlap123AreaMinMaxEditor;
		private LabelControl _overlap123AreaLabelControl;
		private LabelControl _overlap123LabelControl;
		private TextEdit _overlap123TextEdit;
		/// <summary>
		/// Per-colour intensity editors for overlap 23 cover colours 2 and 3 only, matching the
		/// channels that overlap combines.
		/// </summary>
		private MinMaxEditor _overlap23Color3IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap23Color3IntegratedIntensityLabelControl;
		private MinMaxEditor _overlap23Color3MeanIntensityMinMaxEditor;
		private LabelControl _overlap23Color3MeanIntensityLabelControl;
		private MinMaxEditor _overlap23Color2IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap23Color2IntegratedIntensityLabelControl;
		private LabelControl _overlap23Color2MeanIntensityLabelControl;
		private MinMaxEditor _overlap23Color2MeanIntensityMinMaxEditor;
		/// <summary>
		/// Overlap 12 intensity editors cover colours 1 and 2, one mean and one integrated editor
		/// per colour.
		/// </summary>
		private MinMaxEditor _overlap12Color2IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap12Color2IntegratedIntensityLabelControl;
		private MinMaxEditor _overlap12Color2MeanIntensityMinMaxEditor;
		private LabelControl _overlap12Color2MeanIntensityLabelControl;
		private MinMaxEditor _overlap12Color1IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap12Color1MeanIntensityLabelControl;
		private MinMaxEditor _overlap12Color1MeanIntensityMinMaxEditor;
		private LabelControl _overlap12Color1IntegratedIntensityLabelControl;
		/// <summary>
		/// Overlap 13 intensity editors cover colours 1 and 3.
		/// </summary>
		private MinMaxEditor _overlap13Color3IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap13Color3IntegratedIntensityLabelControl;
		private MinMaxEditor _overlap13Color3MeanIntensityMinMaxEditor;
		private LabelControl _overlap13Color3MeanIntensityLabelControl;
		private MinMaxEditor _overlap13Color1IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap13Color1IntegratedIntensityLabelControl;
		private LabelControl _overlap13Color1MeanIntensityLabelControl;
		private MinMaxEditor _overlap13Color1MeanIntensityMinMaxEditor;
		/// <summary>
		/// The three-way overlap has mean and integrated editors for all three colours, six in
		/// total, the most of any section.
		/// </summary>
		private MinMaxEditor _overlap123Color3MeanIntensityMinMaxEditor;
		private LabelControl _overlap123Color3MeanIntensityLabelControl;
		private MinMaxEditor _overlap123Color2IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap123Color2IntegratedIntensityLabelControl;
		private MinMaxEditor _overlap123Color2MeanIntensityMinMaxEditor;
		private LabelControl _overlap123Color2MeanIntensityLabelControl;
		private MinMaxEditor _overlap123Color1IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap123Color1IntegratedIntensityLabelControl;
		private LabelControl _overlap123Color1MeanIntensityLabelControl;
		private MinMaxEditor _overlap123Color1MeanIntensityMinMaxEditor;
		private MinMaxEditor _overlap123Color3IntegratedIntensityMinMaxEditor;
		private LabelControl _overlap123Color3IntegratedIntensityLabelControl;

		#endregion
	}
}
