namespace Solletra.IncuCyte.Win.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;
	using DevExpress.XtraBars.Navigation;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using Solletra.FlowControl;
	using Solletra.Win;
	using Solletra.Win.Controls;
	using Solletra.Win.Forms.Collections;
	using Solletra.IncuCyte.Apis;
	using Solletra.IncuCyte.Client.Models.Vessels;
	using Solletra.IncuCyte.Models.Domain.Analysis;
	using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
	using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
	using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Images.CalTests;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Unmixing;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
	using Solletra.IncuCyte.Win.Controls;
	using Solletra.IncuCyte.Win.Imaging;
	using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
	using Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors;
	using Solletra.IncuCyte.Win.Imaging.ImageCollections;
	using Solletra.IncuCyte.Win.VesselViewing.DeepViews.FlyoutControls;
	using Solletra.IncuCyte.Win.VesselViewing.DeepViews.RollUps;
	using Solletra.IncuCyte.Win.Vessels;
	using ProgressChangedEventHandler = Solletra.Win.Controls.ProgressChangedEventHandler;
	using ProgressChangedEventArgs = Solletra.Win.Controls.ProgressChangedEventArgs;

	/// <summary>
	/// User control to manage image adjustments
	/// </summary>
	public partial class AdjustImageChannelsControl : IcControlBase, IActionStripContributor
	{
		/// <summary>
		/// Collection of all the faders associated with the adjustment controls
		/// </summary>
		public List<BlendingWeightFaderControl> Faders
		{
			get { return _faders; }
		}
		private EnableInfoBalloonTextOnDisabledContainerControl _enablerDisabler;

		// Global Members
		private Muteable BindingMuteable;
		private Panel _imageChannelHeader;
		private Panel _analysisHeader;
		private IImageBlendingControlController _controller;
		private bool _controlsInitialized;
		private MaskImageAdjustmentControlBaseControl _globalMaskControl;
		private MaskSetAdjustmentEventHandler _globalMaskHandler;
		private const int CONTROL_BUFFER = 23;
		private ProcessingKeepoutMaskEditor _processingKeepoutMaskEditor;
		private ProcessingKeepoutMaskEditorEventHandler _keepoutMaskHandler;
		private MaskImageChannelImageAdjustmentControl _chemoPhasePoreMaskEditor;
		private MaskAdjustmentEventHandler _chemoPhasePoreMaskHandler;
		private MaskImageChannelImageAdjustmentControl _chemoColorPoreMaskEditor;
		private MaskAdjustmentEventHandler _chemoColorPoreMaskHandler;
		private Dictionary<ImageType, MaskChannelControlHandlerPair> _maskControlPairs = new Dictionary<ImageType, MaskChannelControlHandlerPair>();
		private Dictionary<IImageType, ChannelControlHandlerPair> _phaseControlPairs = new Dictionary<IImageType, ChannelControlHandlerPair>();
		private Dictionary<IImageType, ColorImageAdjustmentControlContainer> _color1Controls = new Dictionary<IImageType, ColorImageAdjustmentControlContainer>();
		private Dictionary<IImageType, ColorImageAdjustmentControlContainer> _color2Controls = new Dictionary<IImageType, ColorImageAdjustmentControlContainer>();
		private UnmixEditor _unmixEditor = new UnmixEditor();
		private static readonly string UnMixingEditorControlElementName = "UnmixElem";
		/// <summary>
		/// Constructor
		/// </summary>
		public AdjustImageChannelsControl()
		{
			this.BindingMuteable = new Muteable();
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
			this._blenderLabelControl.Appearance.Image = Properties.Resources.icon_dv_blender.ChangeColor(SolletraWinConstants.ActiveColor);
			InitAccordion();
			this.accordionControl1.SizeChanged += this.AccordionControl1_SizeChanged;
			this._hide.LoadContext(this._hideButton);
		}

		#region Special stuff for header handling
		void AccordionControl1_SizeChanged(object sender, EventArgs e)
		{
			AdjustAccordionHeadersWidth(this.accordionControl1.Width);
		}

		private void InitAccordion()
		{
			this.accordionControl1.CustomDrawElement += AccordionControl1_CustomDrawElement;
		}

		// Added to build upon the facility Dev has provided for hiding the collapse/expand button images.
		// We don't have a need to hide them, we just want them to be the same color as the background.
		private void AccordionControl1_CustomDrawElement(object sender, CustomDrawElementEventArgs e)
		{
			// Names are compared case-insensitively. Only the section headers (global mask, image
			// channels, unmix and analysis mask headers) are custom drawn. Setting Handled skips
			// the default painting, so only background and text appear for them.
			if (string.Compare(e.ObjectInfo.Element.Name, "MaskGlobal", true) == 0 || string.Compare(e.ObjectInfo.Element.Name, "ImageChannelsHeader", true) == 0
				|| string.Compare(e.ObjectInfo.Element.Name, UnMixingEditorControlElementName, true) == 0
				|| string.Compare(e.ObjectInfo.Element.Name, UnMixingEditorControlElementName, true) == 0 || string.Compare(e.ObjectInfo.Element.Name, "MaskAnalysisHeader", true) == 0)
			{
				// borders aren't drawn so you can see your own; you can draw them if you want
				e.DrawHeaderBackground();
				e.DrawText();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Triggered when the collapse/hide button is clicked
		/// </summary>
		public Action CollapseTriggered { get; set; }

		/// <summary>
		/// Enables or disables the accordion elements' headers and contents
		/// </summary>
		/// <param name="enable"> True to enable, false to disable </param>
		/// <param name="updateSpectralUnmixxing"> True to also update the spectral unmixing element </param>
		public void EnableControls(bool enable, bool updateSpectralUnmixxing = false)
		{
			// Created lazily on first use and then reused, so enabled state is managed by one
			// instance across calls.
			if (this._enablerDisabler == null)
			{
				this._enablerDisabler = new EnableInfoBalloonTextOnDisabledContainerControl();
			}

			foreach (AccordionControlElement accordionElement in this.accordionControl1.Elements)
			{
				// The spectral unmixing element keeps its state unless the caller asks for it
				// explicitly. Every other element with a header or content is enabled or disabled.
				if (accordionElement.Name != UnMixingEditorControlElementName || updateSpectralUnmixxing)
				{
					if (accordionElement.HeaderControl != null)
					{
						this._enablerDisabler.ManageEnabledDisabledState(accordionElement.HeaderControl, enable);
					}

					if (accordionElement.ContentContainer != null)
					{
						this._enablerDisabler.ManageEnabledDisabledState(accordionElement.ContentContainer, enable);
					}
				}
			}
		}

		/// <summary>
		/// Binds the controller which owns the blend channel states and initializes the adjustment controls
		/// </summary>
		/// <param name="controller"> The blending controller; may only be bound once </param>
		public void BindController(IImageBlendingControlController controller)
		{
			// The controller must be non-null and may be bound only once. The init below creates
			// handlers that capture this controller.
			SnAssert.NotNull(controller);
			SnAssert.IsNull(this._controller);
			this._controller = controller;
			this.InitAdjustmentControls();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Wraps base load so any elements added while the control loads are laid out once.
			this.accordionControl1.BeginUpdate();
			base.OnLoad(e);
			this.accordionControl1.EndUpdate();
		}

		protected override void OnResize(EventArgs e)
		{
			// Base runs first so the accordion has its docked size before the headers are resized.
			base.OnResize(e);
			AdjustAccordionHeadersWidth(this.accordionControl1.Width);
		}

		private void AdjustAccordionHeadersWidth(int width)
		{
			// Recomputed on every resize so the header panels follow the accordion width. The
			// percentages are the same ones used when the headers were created.
			int mainHeaderWidth = Convert.ToInt32(width * this.MainHeaderWidthPercent);
			int headerWith = Convert.ToInt32(width * this.ChannelHeaderWidthPercent);

			foreach (AccordionControlElement accordionElement in this.accordionControl1.Elements)
			{
				if (accordionElement.HeaderControl != null)
				{
					// Headers built by GetHeaderPanelWithLabel hold a LabelControl as their first
					// child and get the main width. Channel rollup headers get the narrower
					// channel width.
					accordionElement.HeaderControl.Width = IsMainHeader(accordionElement.HeaderControl) ? mainHeaderWidth : headerWith;
				}
			}
		}

		/// <summary>
		/// The first element in the header panel is the label set by the AdjustImageChannelsControl's GetHeaderPanelWithLabel method
		/// </summary>
		private bool IsMainHeader(Control accordionHeader)
		{
			if (accordionHeader == null || accordionHeader.Controls.Count < 1)
			{
				return false;
			}

			// A header panel counts as main only when its first child control is a LabelControl.
			// Empty or null panels are never main.
			return accordionHeader.Controls[0] is LabelControl;
		}
		#endregion

		private void InitAdjustmentControls()
		{
			// The flag makes the initialization run at most once, even if called again.
			if (this._controlsInitialized == false)
			{
				this._controlsInitialized = true;
				this.InitPhaseControls();
				this.InitColorControls();
				this.InitMaskControls();
			}
		}

		#region ControlSet

		/// <summary> Adds controls to disable to a ControlSet </summary>
		/// <param name="set"> The control set to add the disable-controls to </param>
		public void AddDisableControlsTo(ControlSet set)
		{
			// Only phase adjustment controls, colour containers and the global mask are added.
			// Mask channel controls are not.
			foreach (var pair in _phaseControlPairs.Values)
			{
				set.Add(pair.AdjustmentControl);
			}

			_color1Controls.Values.ToList().ForEach(c =>
			{
				set.Add(c);
			});

			_color2Controls.Values.ToList().ForEach(c =>
			{
				set.Add(c);
			});
			set.Add(_globalMaskControl);
		} 
		#endregion

		#region Initialization / Construction

		private void InitPhaseControls()
		{
			this._phaseControlPairs = new Dictionary<IImageType, ChannelControlHandlerPair>();
		}

		private void InitColorControls()
		{
			this._color1Controls = new Dictionary<IImageType, ColorImageAdjustmentControlContainer>();
			this._color2Controls = new Dictionary<IImageType, ColorImageAdjustmentControlContainer>();
		}

		private void InitMaskControls()
		{
			this._maskControlPairs = new Dictionary<ImageType, MaskChannelControlHandlerPair>();
			InitProcessingKeepoutMaskEditor();
			InitChemoPhasePoreMaskEditor();
			InitChemoColorPoreMaskEditor();
			InitGlobalMaskControl();
		}

		private void InitGlobalMaskControl()
		{
			this._globalMaskControl = new MaskImageAdjustmentControlBaseControl();
			this._globalMaskControl.BlendMode = BlendMode.SourceOver;
			this._globalMaskControl.BlendModeWeight = 0.0f;
			this._globalMaskControl.Dock = DockStyle.Top;
			// The handler captures the controller, which is null if this runs before
			// BindController.
			this._globalMaskHandler = new MaskSetAdjustmentEventHandler(this._globalMaskControl, this.BindingMuteable, this._controller);
		}

		private void InitProcessingKeepoutMaskEditor()
		{
			// The editor starts hidden-state neutral: unchecked, transparent, no outlines, minimum
			// outline width. Real values arrive in BindKeepoutMask.
			this._processingKeepoutMaskEditor = (ProcessingKeepoutMaskEditor)this.InitControl(new ProcessingKeepoutMaskEditor());
			this._processingKeepoutMaskEditor.MaskCheckBox.Text = "Processing Keep-out Mask";
			this._processingKeepoutMaskEditor.ImageStackChannelNumber = 0;
			this._processingKeepoutMaskEditor.Available = true;
			this._processingKeepoutMaskEditor.MaskCheckBox.Checked = false;
			this._processingKeepoutMaskEditor.MaskColor = Color.Transparent;
			this._processingKeepoutMaskEditor.OutlinesCheckBox.Checked = false;
			this._processingKeepoutMaskEditor.OutlineWidthTrackBar.Value = this._processingKeepoutMaskEditor.OutlineWidthTrackBar.Properties.Minimum;
			this._keepoutMaskHandler = new ProcessingKeepoutMaskEditorEventHandler(this._processingKeepoutMaskEditor, this.BindingMuteable, this._controller);
		}

		private void InitChemoPhasePoreMaskEditor()
		{
			this._chemoPhasePoreMaskEditor = (MaskImageChannelImageAdjustmentControl)this.InitControl(new MaskImageChannelImageAdjustmentControl());
			this._chemoPhasePoreMaskEditor.MaskCheckBox.Text = "[set by code]";
			this._chemoPhasePoreMaskEditor.ImageStackChannelNumber = 0;
			this._chemoPhasePoreMaskEditor.Available = true;
			this._chemoPhasePoreMaskEditor.MaskCheckBox.Checked = false;
			this._chemoPhasePoreMaskEditor.MaskColor = Color.Transparent;
			this._chemoPhasePoreMaskEditor.OutlinesCheckBox.Checked = false;
			this._chemoPhasePoreMaskEditor.OutlineWidthTrackBar.Value = this._chemoPhasePoreMaskEditor.OutlineWidthTrackBar.Properties.Minimum;
			this._chemoPhasePoreMaskHandler = new MaskAdjustmentEventHandler(this._chemoPhasePoreMaskEditor, this.BindingMuteable, this._controller);
		}

		private void InitChemoColorPoreMaskEditor()
		{
			this._chemoColorPoreMaskEditor = (MaskImageChannelImageAdjustmentControl)this.InitControl(new MaskImageChannelImageAdjustmentControl());
			this._chemoColorPoreMaskEditor.MaskCheckBox.Text = "[set by code]";
			this._chemoColorPoreMaskEditor.ImageStackChannelNumber = 0;
			this._chemoColorPoreMaskEditor.Available = true;
			this._chemoColorPoreMaskEditor.MaskCheckBox.Checked = false;
			this._chemoColorPoreMaskEditor.MaskColor = Color.Transparent;
			this._chemoColorPoreMaskEditor.OutlinesCheckBox.Checked = false;
			this._chemoColorPoreMaskEditor.OutlineWidthTrackBar.Value = this._chemoColorPoreMaskEditor.OutlineWidthTrackBar.Properties.Minimum;
			this._chemoColorPoreMaskHandler = new MaskAdjustmentEventHandler(this._chemoColorPoreMaskEditor, this.BindingMuteable, this._controller);
		}

		#region Create New Controls
		private MaskImageChannelImageAdjustmentControl InitNewMaskImageChannelAdjustmentControl(int locationY)
		{
			var ctrl = (MaskImageChannelImageAdjustmentControl)this.InitControl(new MaskImageChannelImageAdjustmentControl());
			ctrl.Enabled = false;
			ctrl.ImageStackChannelNumber = 0;
			ctrl.MaskCheckBox.Text = "[set by code]";
			ctrl.Available = true;
			ctrl.MaskCheckBox.Checked = false;
			ctrl.MaskColor = Color.Transparent;
			ctrl.OutlinesCheckBox.Checked = false;
			ctrl.OutlineWidthTrackBar.Value = ctrl.OutlineWidthTrackBar.Properties.Minimum;
			return ctrl;
		}

		private ColorImageAdjustmentControlContainer InitNewColor2Control()
		{
			var ctrl = (ColorImageAdjustmentControlContainer)this.InitControl(new ColorImageAdjustmentControlContainer());
			ctrl.Enabled = false;
			ctrl.Available = true;
			// Colour 2 uses image index 1 and colour 1 uses index 0. Both handlers of a container
			// share that index.
			int channelBlendChannelImageIndex = 1;
			Point loc = new Point(0, 0);
			var mapHandler = new Color2AdjustmentEventHandler(ctrl, ctrl.OriginalImageControl, this.BindingMuteable, this._controller);
			var backSubHandler = new Color2AdjustmentEventHandler(ctrl, ctrl.BackSubImageControl, this.BindingMuteable, this._controller);
			ctrl.InitControl(channelBlendChannelImageIndex, loc, backSubHandler, mapHandler, "Color 2");
			return ctrl;
		}

		private ColorImageAdjustmentControlContainer InitNewColor1Control()
		{
			var ctrl = (ColorImageAdjustmentControlContainer)this.InitControl(new ColorImageAdjustmentControlContainer());
			ctrl.Enabled = false;
			ctrl.Available = true;
			int channelBlendChannelImageIndex = 0;
			Point loc = new Point(0, 0);
			var mapHandler = new Color1AdjustmentEventHandler(ctrl, ctrl.OriginalImageControl, this.BindingMuteable, this._controller);
			var backSubHandler = new Color1AdjustmentEventHandler(ctrl, ctrl.BackSubImageControl, this.BindingMuteable, this._controller);
			ctrl.InitControl(channelBlendChannelImageIndex, loc, backSubHandler, mapHandler, "Color 1");
			return ctrl;
		}

		private PhaseImageChannelAdjustmentControl InitNewPhaseControl(IBlenderPhaseImage img)
		{
			var ctrl = (PhaseImageChannelAdjustmentControl)this.InitControl(new PhaseImageChannelAdjustmentControl());
			ctrl.Enabled = false;
			ctrl.ImageStackChannelNumber = 0;
			ctrl.Available = true;
			ctrl.PhaseCheck.Checked = false;
			// Defaults are contrast from a blend engine value of 2, brightness 0 and weight 1.0,
			// which shows as 10. Binding replaces them.
			ctrl.PhaseContrast = img.ContrastFromBlendEngineValue(2f);
			ctrl.PhaseBrightness = 0f;
			ctrl.PhaseWeight.Value = ConvertPhaseWeightFromFloatToValue(1f);
			return ctrl;
		}
		#endregion

		#endregion

		#region Binding

		/// <summary>
		/// If LoadImageStack leaves this as true, callers need to blend after the load (vessel viewing needs to blend after load).
		/// </summary>
		public bool RequiresBlendAfterBindDueToErrorState { get; private set; }

		/// <summary>
		/// Binds all controls to the backing array of images
		/// </summary>
		/// <param name="stack"></param>
		/// <param name="pdef">
		/// for pdef.SaveC1WithBackSub: when channel 1 image is a ba-subbed image and the config is to analyze with backsub (but save default), we will allow
		/// the LEF to try and load the raw C1 image that has the mask objects shifted when ba-sub would not have done so.
		/// 
		/// for pdef.SaveC1WithBackSub: when channel 2 image is a ba-subbed image and the config is to analyze with backsub (but save default), we will allow
		/// the LEF to try and load the raw C2 image that has the mask objects shifted when ba-sub would not have done so.
		/// </param>
		public void LoadImageStack(IImageStack stack, IProcDefObjectNameContext pdef)
		{
			// The flag is reset on every load. Any CantBind* call below sets it back to true, so
			// after the load it reflects only this stack.
			this.RequiresBlendAfterBindDueToErrorState = false;
			// BeginUpdate/EndUpdate bracket the whole rebuild so the accordion lays out once, not
			// once per element shown, hidden or added.
			this.accordionControl1.BeginUpdate();
			// Bind steps run under this mute. Every event handler built in this class gets the
			// same BindingMuteable, so programmatic writes to checkboxes, track bars and colours
			// here are made while it is muted, not as user edits.
			using (new Mute(this.BindingMuteable))
			{
				// Every element except the title is hidden first. The Bind* calls below reuse
				// existing elements and make visible only the ones the new stack supports, so a
				// channel from the previous stack stays hidden when this stack lacks it.
				foreach (AccordionControlElement accordionElement in this.accordionControl1.Elements)
				{
					if (accordionElement.Name != "_titleAccordionControlElement")
					{
						accordionElement.Visible = false;
					}
				}
				// Order matters: the elements are appended in this order on first use, and that
				// sets their display order. Header, phase, colour 1, colour 2, unmix, then masks.
				BindImageHeader();
				BindPhase(stack);
				BindColor1(stack);
				BindColor2(stack);
				BindUnmix(stack);
				BindMasks(stack, pdef);
			}

			this.accordionControl1.EndUpdate();
		}

		/// <summary>
		/// Configures the control to support editing the provided unmix pair
		/// </summary>
		/// <param name="ds"> Uses DataSource to setup the unmix settings for the image </param>
		/// <param name="api"> Used to save back to the vessel </param>
		/// <param name="aUnmixPair"> Optional pair which configures the editor to create a hybrid from the pair or edit the pair himself </param>
		/// <returns> True if the the update was successful, otherwise false </returns>
		public bool UpdateUnmixEditorContext(UnmixEditorDataSource ds, IUnmixEditorApi api, UnmixPair aUnmixPair = null)
		{
			// Always returns true. The result does not report the editor's outcome.
			this._unmixEditor.LoadContext(api, ds, aUnmixPair);
			return true;
		}

		/// <summary>
		/// Updates the datasource for the editor in the event that the save event was picked up from the other image stack's control and the
		/// unmixpairs have been updated in the api
		/// </summary>
		/// <param name="ds"> The new datasource to pull from </param>
		/// <returns> True if the update was successful, false otherwise </returns>
		public bool UpdateUnmixEditorDatasource(UnmixEditorDataSource ds)
		{
			this._unmixEditor.UpdateDataSourceIfSafe(ds);
			return true;
		}

		/// <summary>
		/// Clears the context to force the editor to check if the event handler needs to be cleared, updated, or removed
		/// </summary>
		/// <returns> True if the context was cleared successfully, false otherwise </returns>
		public bool ClearUnmixEditorContext()
		{
			this._unmixEditor.ClearContext();
			return true;
		}

		/// <summary>
		/// Updates the save events based off of if the wellchart or blender is the one that activated the save
		/// </summary>
		/// <param name="HandleUserSavedUnmix"> Event handler for the blender's save event </param>
		/// <returns> True if the update is a success, false if not </returns>
		public bool UpdateUnmixEventHandler(EventHandler<UnmixPairEventArgs> HandleUserSavedUnmix)
		{
			// Subscriptions accumulate. ClearUnmixEventHandler drops all of them at once by
			// assigning null.
			this._unmixEditor.UnmixSaved += HandleUserSavedUnmix;
			return true;
		}

		/// <summary>
		/// Clears the save context when the wellchart form's context clearing event was fired to assign unmix pairs to the wellchart's editor
		/// </summary>
		/// <returns> True if the clear was sucessful, false if not </returns>
		public bool ClearUnmixEventHandler()
		{
			this._unmixEditor.UnmixSaved = null;
			return true;
		}

		/// <summary>
		/// Binds all available phase-based controls to the backing array of images in order 1 - 7
		/// </summary>
		private void BindPhase(IImageStack stack)
		{
			foreach (var img in stack.Images.AllBlenderPhases().OrderBy(x => x.ImageType.BlenderChannelIndex0))
			{
				if (IsImageValid(img))
				{
					BindPhase(img);
				}
				else
				{
					CantBindPhase(img);
				}
			}
		}

		/// <summary>
		/// Binds all available color1-based controls to the backing array of images in order
		/// </summary>
		private void BindColor1(IImageStack stack)
		{
			foreach (var c1Img in stack.Images.AllAcquiredBlenderC1s())
			{
				IColorBlendChannelStateOriginalAndImprovedPair blendChannelState = this._controller.GetColorBlendChannelStateForImage(c1Img);
				var adjustmentControl = GetCorrectColorControl(c1Img);

				if (blendChannelState == null)
				{
					ChannelUnavailable(adjustmentControl);
					return;
				}

				string colorName = c1Img.ImageType.FriendlyName;
				bool allowNegatives = c1Img is ColorCalTestImage;
				// A new control starts collapsed. An existing control carries its expanded state
				// into the blend channel state before rebinding.
				bool expanded = adjustmentControl != null && adjustmentControl.Expanded;
				blendChannelState.Expanded = expanded;
				adjustmentControl = this.CreateColor1Control(c1Img.ImageType, adjustmentControl);
				// Original and improved terminology come from the stack qualification. The
				// Asserted call implies the stack must be qualified here.
				var imageStackType = stack.Images.GetQualificationAsserted().ImageStackType;
				BindColor(adjustmentControl, blendChannelState, colorName, allowNegatives, c1Img, imageStackType.OriginalImageTerminology, imageStackType.ImprovedImageTerminology);
				// A load exception on either the original or the improved image routes through the
				// error path. That path still binds the element, then marks it as errored.
				if (blendChannelState.OriginalImageHasLoadException || blendChannelState.ImprovedImageHasLoadException)
				{
					CantBindColor(c1Img, BindColor1ControlToBlenderControl, blendChannelState.OriginalImageHasLoadException, blendChannelState.ImprovedImageHasLoadException, blendChannelState.HasImproved);
				}
				else
				{
					BindColor1ControlToBlenderControl(adjustmentControl);
				}
			}
		}

		/// <summary>
		/// Binds all available color2-based controls to the backing array of images in order
		/// </summary>
		private void BindColor2(IImageStack stack)
		{
			foreach (var c2Img in stack.Images.AllC2s())
			{
				IColorBlendChannelStateOriginalAndImprovedPair blendChannelState = this._controller.GetColorBlendChannelStateForImage(c2Img);
				var adjustmentControl = GetCorrectColorControl((IBlenderColor2Image)c2Img);

				if (blendChannelState == null)
				{
					ChannelUnavailable(adjustmentControl);
					return;
				}

				string colorName = ((ImageType)((IColorImage)c2Img).ImageType).FriendlyName;
				bool allowNegatives = c2Img is ColorCalTestImage;
				bool expanded = adjustmentControl != null && adjustmentControl.Expanded;
				blendChannelState.Expanded = expanded;
				adjustmentControl = this.CreateColor2Control(((IColorImage)c2Img).ImageType, adjustmentControl);
				var imageStackType = stack.Images.GetQualificationAsserted().ImageStackType;
				BindColor(adjustmentControl, blendChannelState, colorName, allowNegatives, c2Img, imageStackType.OriginalImageTerminology, imageStackType.ImprovedImageTerminology);
				if (blendChannelState.OriginalImageHasLoadException || blendChannelState.ImprovedImageHasLoadException)
				{
					CantBindColor(c2Img, BindColor2ControlToBlenderControl, blendChannelState.OriginalImageHasLoadException, blendChannelState.ImprovedImageHasLoadException, blendChannelState.HasImproved);
				}
				else
				{
					BindColor2ControlToBlenderControl(adjustmentControl);
				}
			}
		}

		/// <summary>
		/// Binds the unmix editor control to the accordion if its not added already
		/// </summary>
		/// <param name="stack"> Image stack created from the vessel </param>
		private void BindUnmix(IImageStack stack)
		{
			if (stack.Has2Color)
			{
				// The unmix element is created once and then only re-shown. On the first pass the
				// editor is placed inside the header panel below the title row.
				AccordionControlElement item = this.accordionControl1.Elements.
					Where(n => n.Name == UnMixingEditorControlElementName).FirstOrDefault();
				if (item == null)
				{
					var newUnmixElem = new AccordionControlElement();
					newUnmixElem.Style = ElementStyle.Item;
					newUnmixElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
					newUnmixElem.Expanded = false;
					newUnmixElem.Height = this.accordionControl1.ItemHeight;
					newUnmixElem.Name = UnMixingEditorControlElementName;
					var header = (Panel)this.GetHeaderPanelWithLabel("Spectral Unmixing");
					header.Margin = new Padding(0);
					// The header panel is one item row plus the editor height, so the editor lives
					// in the header rather than in a content container. With ItemHeight 35, the
					// editor sits at y=35.
					header.Size = new Size(header.Width, this.accordionControl1.ItemHeight + this._unmixEditor.Height);
					this._unmixEditor.Location = new Point(0, this.accordionControl1.ItemHeight);
					header.Controls.Add(this._unmixEditor);
					newUnmixElem.HeaderControl = header;
					newUnmixElem.HeaderIndent = 100;
					this.accordionControl1.Elements.Add(newUnmixElem);
				}
				else
				{
					item.Visible = true;
				}
			}
			else
			{
				// For a stack without two colours the element stays hidden from the reset above,
				// and the editor context is cleared.
				this._unmixEditor.ClearContext();
			}
		}

		/// <summary>
		/// Binds all mask-based controls to the backing array of images in order
		/// </summary>
		private void BindMasks(IImageStack stack, IProcDefObjectNameContext pdef)
		{
			var masks = stack.Images.AllAlysMasks().ToArray();

			// The global mask controls are shown when the stack has any analysis masks or supports
			// a keep-out mask, even if it has no analysis masks.
			if (masks.Any() || stack.SupportsKeepoutMask)
			{
				this.BindMaskGlobalValues();
				// The keep-out editor is bound only when a mask image exists. An error-state mask
				// is bound first and then marked, so the editor holds real state under the error
				// display.
				if (stack.SupportsKeepoutMask && stack.ImprovedImageKeepoutMask != null)
				{
					BindKeepoutMask();
					if (stack.ImprovedImageKeepoutMask.IsErrorState)
					{
						CantBindMask(stack.ImprovedImageKeepoutMask);
					}
				}
			}

			for (int i = 0; i < masks.Count(); ++i)
			{
				var mask = masks.ElementAt(i);
				// Null mask entries are skipped entirely, with no element and no error. A non-null
				// invalid mask is bound and then marked as errored.
				if (IsNonNullImage(mask))
				{
					BindMask(mask, i, pdef);
					if (!IsImageValid(mask))
					{
						CantBindMask(mask);
					}
				}
			}
			var colorPore = stack.ChemoColorPoreMask;
			var phasePore = stack.ChemoPhasePoreMask;
			// Pore masks are shown only alongside analysis masks, and each also requires its
			// matching chemotaxis mask set to be present.
			if (masks.Any())
			{
				if (stack.Images.AllChemoColorTopMasks().Any() && colorPore != null)
				{
					BindPoreMask(colorPore);
					if (colorPore.IsErrorState)
					{
						CantBindMask(colorPore);
					}
				}

				if (stack.Images.AllChemoPhaseMasks().Any() && phasePore != null)
				{
					BindPoreMask(phasePore);
					if (phasePore.IsErrorState)
					{
						CantBindMask(phasePore);
					}
				}
			}
		}
		#endregion

		#region Event Handlers
		private void _hideAccordionElement_Click(object sender, System.EventArgs e)
		{
			this.blenderFlyout.HidePopup();
		}

		#endregion

		#region Bind Helpers

		#region Error handling
		private void CantBindPhase(IBlenderPhaseImage img)
		{
			// Set before any checks, so callers are told to blend even if the state lookup below
			// returns early.
			this.RequiresBlendAfterBindDueToErrorState = true;
			if (IsChannelCollected(img))
			{
				var blendChannelState = this._controller.GetPhaseBlendChannelStateForImage(img);
				if (blendChannelState == null)
				{
					// With no blend state for the image there is nothing to show, and the channel
					// stays hidden.
					return;
				}
				PhaseImageChannelAdjustmentControl adjustmentControl = GetCorrectPhaseControl(img);
				PhaseAdjustmentEventHandler adjustmentHandler = GetCorrectPhaseHandler(img);
				if (adjustmentControl != null)
				{
					blendChannelState.Expanded = adjustmentControl.Expanded;
				}
				adjustmentControl = this.CreatePhaseHandlerPair(img, adjustmentControl, adjustmentHandler);
				adjustmentControl.Visible = true;
				adjustmentControl.ImageType = img.ImageType;
				// The phase control is shown with the not-found text instead of the image values.
				// The blend state values are not applied.
				adjustmentControl.ErrorState(IncuCyteConstants.Blender.ImageNotFoundText);
				BindPhaseControlToBlenderControl(adjustmentControl);
			}
			else
			{
				// Only a null image reaches here, because IsChannelCollected is a null check.
				throw new UnexpectedCaseException("How did you get an image in here that wasn't collected");
			}
		}

		/// <summary>
		/// Initializes the settings before a bind operation to allow the control to be ready
		/// </summary>
		/// <param name="controlPair"> 
		/// A <see cref="MaskChannelControlHandlerPair"/> instance which contains a mask control and its event handler
		/// </param>
		private void InitMaskChannelBeforeBind(MaskChannelControlHandlerPair controlPair)
		{
			controlPair.AdjustmentControl.Enabled = false;
			controlPair.AdjustmentControl.Visible = false;
		}

		/// <summary>
		/// Initializes channels before a bind operation to allow the control to ready
		/// </summary>
		private void InitMaskChannelsBeforeBind()
		{
			this._maskControlPairs.Values.ToList().
				ForEach(c =>
				{
					this.InitMaskChannelBeforeBind(c);
				});
			this._globalMaskControl.Enabled = false;
			this._globalMaskControl.Visible = false;
			this._processingKeepoutMaskEditor.Enabled = false;
			this._processingKeepoutMaskEditor.Visible = false;
		}

		/// <summary>
		/// We noted an issue with the given whole well keepout mask, display the keepout masl editor, and set its error state.
		/// </summary>
		/// <param name="wholeWellKeepoutMaskImage"></param>
		private void CantBindMask(AllWellKeepoutMask wholeWellKeepoutMaskImage)
		{
			// The flag is raised before the null check, so even the throwing path has already
			// requested a blend.
			RequiresBlendAfterBindDueToErrorState = true;
			if (wholeWellKeepoutMaskImage != null)
			{
				ProcessingKeepoutMaskEditorEventHandler eventHandler = _keepoutMaskHandler;
				ProcessingKeepoutMaskEditor channel = this._processingKeepoutMaskEditor;
				// If the keep-out editor or its handler was never created, the error is recorded
				// only through the flag.
				if (eventHandler == null || channel == null) return;

				var containerElement = this.accordionControl1.Elements.
					Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._processingKeepoutMaskEditor)).FirstOrDefault();

				if (containerElement != null)
				{
					containerElement.Visible = true;
				}

				channel.Visible = true;
				eventHandler.SetErrorState();
			}
			else
			{
				throw new UnexpectedCaseException("How did you get an image in here that wasn't collected");
			}
		}

		private void CantBindMask(AlysJobMask mask)
		{
			var adjustmentHandler = GetCorrectMaskHandler(mask.ImageType);
			if (adjustmentHandler == null)
			{
				return;
			}
			CantBindMask(mask, adjustmentHandler);
		}

		private void CantBindMask(ChemoColorPoreMask mask)
		{
			RequiresBlendAfterBindDueToErrorState = true;
			if (mask != null)
			{
				MaskAdjustmentEventHandler eventHandler = this._chemoColorPoreMaskHandler;
				MaskImageChannelImageAdjustmentControl channel = this._chemoColorPoreMaskEditor;
				if (eventHandler == null || channel == null) return;

				var containerElement = this.accordionControl1.Elements.
					Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._chemoColorPoreMaskEditor)).FirstOrDefault();

				if (containerElement != null)
				{
					containerElement.Visible = true;
				}

				channel.Visible = true;
				eventHandler.SetErrorState();
			}
			else
			{
				throw new UnexpectedCaseException("How did you get an image in here that wasn't collected");
			}
		}

		private void CantBindMask(ChemoPhasePoreMask mask)
		{
			RequiresBlendAfterBindDueToErrorState = true;
			if (mask != null)
			{
				MaskAdjustmentEventHandler eventHandler = this._chemoPhasePoreMaskHandler;
				MaskImageChannelImageAdjustmentControl channel = this._chemoPhasePoreMaskEditor;
				if (eventHandler == null || channel == null) return;

				var containerElement = this.accordionControl1.Elements.
					Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._chemoPhasePoreMaskEditor)).FirstOrDefault();

				if (containerElement != null)
				{
					containerElement.Visible = true;
				}

				channel.Visible = true;
				eventHandler.SetErrorState();
			}
			else
			{
				throw new UnexpectedCaseException("How did you get an image in here that wasn't collected");
			}
		}

		private void CantBindMask(IIncuCyteImage mask, MaskAdjustmentEventHandler handler)
		{
			SnAssert.NotNull(handler);
			this.RequiresBlendAfterBindDueToErrorState = true;
			// Only a null image fails this check. The control and its accordion element are both
			// made visible so the error can be seen.
			if (IsChannelCollected(mask))
			{
				handler.Control.Visible = true;
				var containerElement = this.accordionControl1.Elements.
					Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(handler.Control)).FirstOrDefault();

				if (containerElement != null)
				{
					containerElement.Visible = true;
				}
				handler.SetErrorState();
			}
			else
			{
				throw new UnexpectedCaseException("How did you get an image in here that wasn't collected");
			}
		}
		#endregion

		#region Color Helpers
		private void BindColor1ControlToBlenderControl(ColorImageAdjustmentControlContainer c)
		{
			if (c == null) return;

			var accordElement = this.accordionControl1.Elements.
				Where(n => n.Name == "Color1Elem" && n.ContentContainer != null && n.ContentContainer.Controls.Contains(c)).FirstOrDefault();

			if (accordElement != null)
			{
				accordElement.Visible = true;
				// 276 matches the accordion's minimum width set in the designer.
				accordElement.ContentContainer.Size = new System.Drawing.Size(276, ((Control)c).Height);
			}
			else
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Name = "Color1Elem";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Controls.Add(c);
				newElem.ContentContainer.Size = new Size(276, ((Control)c).Height);
				c.EnablingCheckbox.Text = c.FLRColorDescription;
				RollupCheckEdit rollupEdit = c.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = c.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(c);
				this.accordionControl1.Elements.Add(newElem);
			}
		}
		private void BindColor2ControlToBlenderControl(ColorImageAdjustmentControlContainer c)
		{
			if (c == null) return;

			var accordElement = this.accordionControl1.Elements.
				Where(n => n.Name == "Color2Elem" && n.ContentContainer != null && n.ContentContainer.Controls.Contains(c)).FirstOrDefault();

			if (accordElement == null)
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "Color2Elem";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Controls.Add(c);
				newElem.ContentContainer.Name = "Color2";
				newElem.ContentContainer.Size = new Size(276, ((Control)c).Height);
				c.EnablingCheckbox.Text = c.FLRColorDescription;
				RollupCheckEdit rollupEdit = c.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = c.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(c);
				this.accordionControl1.Elements.Add(newElem);
			}
			else
			{
				accordElement.Visible = true;
				accordElement.ContentContainer.Size = new Size(276, ((Control)c).Height);
			}
		}
		#endregion

		private void CantBindColor(IBlenderColorImage img, Action<ColorImageAdjustmentControlContainer> bindMethod, bool originalError, bool improvedError, bool supportsImproved)
		{
			RequiresBlendAfterBindDueToErrorState = true;
			var adjustmentControl = this.GetCorrectColorControl(img);

			// The bind runs before the error state is set so the accordion element exists and can
			// be made visible. The bind method returns early when the control is null.
			bindMethod(adjustmentControl);

			if (this.IsChannelCollected(img))
			{
				// The colour name is refreshed from the current state so the header reads
				// correctly even though the normal bind path was skipped.
				this.SetColorControlName(adjustmentControl, this._controller.GetColorBlendChannelStateForImage(img));
				this.ColorChannelErrorState(img, originalError, improvedError, supportsImproved);
				ChannelVisible(adjustmentControl);
			}
			else
			{
				ChannelUnavailable(adjustmentControl);
			}
		}

		private void SetColorControlName(ColorImageAdjustmentControlContainer adjustmentControl,
			IColorBlendChannelStateOriginalAndImprovedPair blendChannelState)
		{
			if (adjustmentControl != null && blendChannelState != null)
			{
				adjustmentControl.FLRColorDescription = blendChannelState.Current.ColorBlendChannelColorName;
			}
		}

		private void ColorChannelErrorState(IBlenderColorImage img, bool originalError, bool improvedError, bool supportsImproved)
		{
			var adjustmentControl = GetCorrectColorControl(img);
			if (adjustmentControl == null) return;
			adjustmentControl.ErrorState(img, originalError, improvedError, supportsImproved);
		}

		private bool IsChannelCollected(IIncuCyteImage img)
		{
			return IsNonNullImage(img);
		}

		private bool IsNonNullImage(IIncuCyteImage img)
		{
			return img != null;
		}

		/// <summary>
		/// A null image is invalid. A loaded image is valid even if an exception was also recorded.
		/// An image that was never attempted counts as valid. An image that was attempted but
		/// neither loaded nor failed is treated as an impossible state and throws.
		/// </summary>
		private bool IsImageValid(IIncuCyteImage img)
		{
			if (img == null) return false;
			if (img.IsLoaded) return true;
			if (img.HasLoadException) return false;
			if (img.LoadAttempted) throw new UnexpectedCaseException();
			return true;
		}

		private void BindMaskHeader()
		{
			if (this._analysisHeader == null)
			{
				this._analysisHeader = (Panel)GetHeaderPanelWithLabel("Analysis Masks");
				var maskAccordElement = new AccordionControlElement();
				maskAccordElement.Style = ElementStyle.Item;
				maskAccordElement.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				maskAccordElement.Expanded = false;
				maskAccordElement.Height = this.accordionControl1.ItemHeight;
				maskAccordElement.Name = "MaskAnalysisHeader";
				maskAccordElement.HeaderControl = this._analysisHeader;
				maskAccordElement.HeaderIndent = 100;
				this.accordionControl1.Elements.Add(maskAccordElement);
			}
			else
			{
				var maskAccordElement = this.accordionControl1.Elements.Where(n => n.Name == "MaskAnalysisHeader").FirstOrDefault();
				maskAccordElement.Visible = true;
			}
		}

		/// <summary>
		/// The global mask control is rebuilt on the first bind only, and its weight and mode are taken
		/// from the controller's global mask state. The section is always collapsed.
		/// </summary>
		private void BindMaskGlobalValues()
		{
			this.BindMaskHeader();
			this._controller.GlobalMaskState.Expanded = false;
			// A fresh control and handler are created only while no header element exists yet,
			// replacing the ones built during initialization.
			var globalMaskAccordElement = this.accordionControl1.Elements.
				Where(n => n.Name == "MaskGlobal").FirstOrDefault();
			if (globalMaskAccordElement == null)
			{
				this.InitGlobalMaskControl();
			}

			if (globalMaskAccordElement != null)
			{
				globalMaskAccordElement.Visible = true;
			}
			this._globalMaskControl.Enabled = true;
			this._globalMaskControl.Visible = true;
			this._globalMaskControl.BlendModeWeight = this._controller.GlobalMaskState.MaskBlendWeight;
			this._globalMaskControl.BlendMode = this._controller.GlobalMaskState.MaskBlendMode;

			// The element is added only on first bind. Later binds reuse it, found by the
			// "MaskGlobal" name.
			if (globalMaskAccordElement == null)
			{
				var maskAccordElement = new AccordionControlElement();
				maskAccordElement.Style = ElementStyle.Item;
				maskAccordElement.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				maskAccordElement.Expanded = false;
				maskAccordElement.Height = this.accordionControl1.ItemHeight;
				maskAccordElement.Name = "MaskGlobal";
				var panelHeader = this.GetDefaultHeaderPanel(this._globalMaskControl, false);
				maskAccordElement.HeaderControl = panelHeader;
				this.accordionControl1.Elements.Add(maskAccordElement);
			}
		}

		/// <summary>
		/// converts Phase Weight from float value to value to for display purpose
		/// </summary>
		/// <param name="i">weight value</param>
		/// <returns>display value</returns>
		private static int ConvertPhaseWeightFromFloatToValue(float i)
		{
			// The float weight is scaled by 10 and truncated toward zero to fit the integer track
			// bar. 1.0 gives 10, 0.55 gives 5, 0.99 gives 9.
			return (int)(i * 10.0f);
		}

		private void BindPhase(IBlenderPhaseImage img)
		{
			PhaseBlendChannelState blendChannelState = this._controller.GetPhaseBlendChannelStateForImage(img);

			if (blendChannelState == null) return;

			PhaseImageChannelAdjustmentControl adjustmentControl = GetCorrectPhaseControl(img);
			PhaseAdjustmentEventHandler adjustmentHandler = GetCorrectPhaseHandler(img);

			// The expanded state is copied from the existing control into the state before
			// rebinding. Line 1055 writes it back, so a section the user opened stays open across
			// stack loads.
			if (adjustmentControl != null)
			{
				blendChannelState.Expanded = adjustmentControl.Expanded;
			}

			adjustmentControl = this.CreatePhaseHandlerPair(img, adjustmentControl, adjustmentHandler);

			if (adjustmentControl == null)
			{
				throw new UnexpectedCaseException("ImageType was unknown");
			}

			// State is assigned before the individual values so the control works against the new
			// state when the values below are applied.
			adjustmentControl.State = blendChannelState;
			adjustmentControl.StandardState();
			adjustmentControl.Enabled = blendChannelState.BlendChannelEnabled;
			adjustmentControl.ImageStackChannelNumber = 0;
			adjustmentControl.Available = true;
			adjustmentControl.PhaseCheck.Enabled = true;
            adjustmentControl.PhaseCheck.Text = img.ImageType.FriendlyName;
            // Checked is written only when it differs from the state.
            if (adjustmentControl.PhaseCheck.Checked != blendChannelState.BlendChannelEnabled)
            {
                adjustmentControl.PhaseCheck.Checked = blendChannelState.BlendChannelEnabled;
            }
            adjustmentControl.PhaseCheck.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ChannelCheckBase.FormatSafe(img.ImageType.FriendlyName));

            adjustmentControl.PhaseContrast = img.ContrastFromBlendEngineValue(blendChannelState.PhaseContrast);
			adjustmentControl.PhaseBrightness = blendChannelState.PhaseBrightness;
			adjustmentControl.PhaseWeight.Value = ConvertPhaseWeightFromFloatToValue(blendChannelState.BlendChannelWeight);
			adjustmentControl.Expanded = blendChannelState.Expanded;
			adjustmentControl.ImageType = img.ImageType;
			BindPhaseControlToBlenderControl(adjustmentControl);
		}

		/// <summary>
		/// Binds the header element to the header of the channel accordion elements
		/// </summary>
		private void BindImageHeader()
		{
			// Init if null
			if (this._imageChannelHeader == null)
			{
				_imageChannelHeader = (Panel)GetHeaderPanelWithLabel("Image Channels");
				var headerAccordElement = new AccordionControlElement();
				headerAccordElement.Style = ElementStyle.Item;
				headerAccordElement.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				headerAccordElement.Expanded = false;
				headerAccordElement.Height = this.accordionControl1.ItemHeight;
				headerAccordElement.Name = "ImageChannelsHeader";
				headerAccordElement.HeaderControl = this._imageChannelHeader;
				headerAccordElement.HeaderIndent = 100;
				this.accordionControl1.Elements.Add(headerAccordElement);
			}
			else
			{
				var headerAccordElement = this.accordionControl1.Elements.Where(n => n.Name == "ImageChannelsHeader").FirstOrDefault();
				headerAccordElement.Visible = true;
			}
		}

		private void BindPhaseControlToBlenderControl(PhaseImageChannelAdjustmentControl c)
		{
			if (c == null) return;

			var accordElement = this.accordionControl1.Elements.
				Where(n => n.Name == "Phase1Elem" && n.ContentContainer != null && n.ContentContainer.Controls.Contains(c)).FirstOrDefault();

			if (accordElement != null)
			{
				accordElement.Visible = true;
			}
			else
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "Phase1Elem";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Controls.Add(c);
				newElem.ContentContainer.Name = "Phase1";
				newElem.ContentContainer.Size = new Size(276, ((Control)c).Height);
				RollupCheckEdit rollupEdit = c.CheckContainer; ;
				this.SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = c.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(c);
				this.accordionControl1.Elements.Add(newElem);
			}
		}

		private void ChannelUnavailable(AdjustImageChannelImageControlBase cntrl)
		{
			if (cntrl == null) return;
			var accordElement = this.accordionControl1.Elements.
				Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(cntrl)).FirstOrDefault();
			if (accordElement != null)
			{
				accordElement.Visible = true;
			}
			// Available and Enabled are both cleared, but the containing element is made visible,
			// so the user sees the channel greyed out rather than missing.
			cntrl.Available = false;
			cntrl.Enabled = false;
		}

		private void ChannelVisible(AdjustImageChannelImageControlBase cntrl)
		{
			if (cntrl == null) return;
			var accordElement = this.accordionControl1.Elements.
				Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(cntrl)).FirstOrDefault();
			if (accordElement != null)
			{
				accordElement.Visible = true;
				accordElement.ContentContainer.Size = new Size(276, cntrl.Height);
			}
			cntrl.Visible = true;
		}

		private void BindColor(ColorImageAdjustmentControlContainer cntrl, IColorBlendChannelStateOriginalAndImprovedPair state, string colorName,
			bool allowNegatives, IBlenderColorImage img, string originalTerminology, string improvedTerminology)
		{
			cntrl.BindColor(state, colorName, allowNegatives, img, originalTerminology, improvedTerminology);
			cntrl.Expanded = state.Expanded;
		}

		private void BindKeepoutMask()
		{
			var channel = this._processingKeepoutMaskEditor;
			if (channel == null) return;
			var state = this._controller.KeepoutMaskBlendChannelState;
			if (state == null) return;
			// The expanded state is copied from the editor into the state before rebinding, then
			// written back at the end, so the user's expansion survives a reload.
			state.Expanded = channel.Expanded;

			if (channel == null)
			{
				this.InitProcessingKeepoutMaskEditor();
			}

			var containerElement = this.accordionControl1.Elements.
				Where(n => n.Name == "KeepOutMask" &&
					n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._processingKeepoutMaskEditor)).FirstOrDefault();

			if (containerElement != null)
			{
				containerElement.Visible = true;
			}
			this._processingKeepoutMaskEditor.State = state;
			this._processingKeepoutMaskEditor.Enabled = true;
			this._processingKeepoutMaskEditor.StandardState();
			// The stack channel number comes from the state's mask image index, not the 0 set at
			// initialization.
			this._processingKeepoutMaskEditor.ImageStackChannelNumber = state.MaskImageBlendChannelImageIndex;
			channel.MaskCheckBox.Text = "Keep-out Mask";
			this._processingKeepoutMaskEditor.Available = true;
			this._processingKeepoutMaskEditor.MaskCheckBox.Checked = state.BlendChannelEnabled;
			channel.MaskColor = state.MaskColor;
			channel.OutlinesCheckBox.Checked = state.MaskOutlines;
			channel.OutlineWidthTrackBar.Value = state.MaskOutlineWidth;
			channel.Visible = true;
			channel.Expanded = state.Expanded;
			// Called after all values are set so sub-control enabling reflects the final checkbox
			// states.
			channel.EnableSubControlsAppropriately();

			if (containerElement == null)
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "KeepOutMask";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Name = "KeepoutMask";
				newElem.ContentContainer.Size = new Size(276, this._processingKeepoutMaskEditor.Height);
				RollupCheckEdit rollupEdit = (RollupCheckEdit)this._processingKeepoutMaskEditor.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = this._processingKeepoutMaskEditor.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(this._processingKeepoutMaskEditor);
				this.accordionControl1.Elements.Add(newElem);
			}
		}

		/// <summary>
		/// Gets a panel element wrappign a label containing the provided headline value to be added to a layout accordion control element
		/// </summary>
		/// <param name="headline"> The headline you'd like to display on the new panel </param>
		/// <returns> A default panel value with a label containing the specified headline to be added to a rollcheckedit </returns>
		private Panel GetHeaderPanelWithLabel(string headline)
		{
			var headerLabel = new LabelControl();
			headerLabel.Text = headline;
			headerLabel.Appearance.Font = new Font("Arial", 12);
			headerLabel.Appearance.ForeColor = Color.LightGray;
			headerLabel.Appearance.Options.UseForeColor = true;
			return this.GetDefaultHeaderPanel(headerLabel, false);
		}

		/// <summary>
		/// Returns the default panel containing the control in the center with the default dimensions and settings of all accordion elements
		/// </summary>
		/// <param name="ctrl"> Control to be added to the middle of the panel </param>
		/// <param name="adjustWidth"> 
		/// Optional parameter for whether or not you'd like to adjust the width of the header panel before displaying it. 
		/// Default is true for channel headers, set to false for main headers.
		/// </param>
		private Panel GetDefaultHeaderPanel(Control ctrl, bool adjustWidth = true)
		{
			var headerPanel = new Panel();
			// Channel headers take 80% of the accordion width and main headers 90%. For a 300 px
			// accordion that is 240 and 270.
			int width = adjustWidth ? Convert.ToInt32(Convert.ToDouble(this.accordionControl1.Width) * ChannelHeaderWidthPercent) :
				Convert.ToInt32(Convert.ToDouble(this.accordionControl1.Width) * MainHeaderWidthPercent);

			headerPanel.Size = new Size(width, this.accordionControl1.ItemHeight);
			headerPanel.BackColor = Color.FromArgb(51, 56, 59);
			headerPanel.Controls.Add(ctrl);
			return headerPanel;
		}

		/// <summary>
		/// Sets up the provided rollupcheckedit for use in the panel's header control
		/// </summary>
		/// <param name="rollup"> Rollupcheckedit to be setup for the header </param>
		private void SetUpRollCheckEditForHeaderPanel(ref RollupCheckEdit rollup)
		{
			rollup.Width = Convert.ToInt32(Convert.ToDouble(this.accordionControl1.Width) * ChannelHeaderWidthPercent);
			rollup.Height = this.accordionControl1.ItemHeight;
			rollup.BackColor = Color.FromArgb(51, 56, 59);
		}

		/// <summary>
		/// Creates a mask channel control and event handler pair with the provided image type, replacing them if they already exist
		/// </summary>
		/// <param name="imageType"> The image channel type of the mask </param>
		/// <param name="c"> The mask control corresponding to the mask image type </param>
		/// <param name="h"> The event handler corresponding to the mask image type </param>
		private MaskImageChannelImageAdjustmentControl CreateMaskHandlerPair(JobImageType imageType, MaskImageChannelImageAdjustmentControl c, MaskAdjustmentEventHandler h)
		{
			if (c == null)
			{
				c = this.InitNewMaskImageChannelAdjustmentControl(0);
			}

			if (h == null)
			{
				h = new MaskAdjustmentEventHandler(c, this.BindingMuteable, this._controller);
			}

			// The key is added first and then assigned, so an existing entry for the same image
			// type is replaced rather than duplicated.
			if (!this._maskControlPairs.ContainsKey(imageType))
			{
				this._maskControlPairs.Add(imageType, null);
			}
			this._maskControlPairs[imageType] = new MaskChannelControlHandlerPair(c, h);
			return c;
		}

		/// <summary>
		/// Creates a phase channel control and event handler pair with the provided image, replacing them if they already exist
		/// </summary>
		/// <param name="img"> Incucyte image with a blend channel index corresponding to the phase index </param>
		/// <param name="c"> The phase control corresponding to the image's channel index </param>
		/// <param name="h"> The event handler corresponding to the image's channel index </param>
		private PhaseImageChannelAdjustmentControl CreatePhaseHandlerPair(IBlenderPhaseImage img, PhaseImageChannelAdjustmentControl c, PhaseAdjustmentEventHandler h)
		{
			if (c == null)
			{
				c = this.InitNewPhaseControl(img);
			}

			if (h == null)
			{
				h = new PhaseAdjustmentEventHandler(c, this.BindingMuteable, this._controller);
			}

			// Same replace-or-add pattern as the mask pairs. One pair per phase image type.
			if (!this._phaseControlPairs.ContainsKey(img.ImageType))
			{
				this._phaseControlPairs.Add(img.ImageType, null);
			}
			this._phaseControlPairs[img.ImageType] = new ChannelControlHandlerPair(c, h);

			return c;
		}

		/// <summary>
		/// Creates a color1 channel control with the provided image type, replacing it if it already exists
		/// </summary>
		/// <param name="t">color-1 image type to ensure replcae</param>
		/// <param name="c"> The color-1 control corresponding to the c1 image's channel index </param>
		private ColorImageAdjustmentControlContainer CreateColor1Control(IImageType t, ColorImageAdjustmentControlContainer c)
		{
			if (c == null)
			{
				c = this.InitNewColor1Control();
			}

			if (!this._color1Controls.ContainsKey(t))
			{
				this._color1Controls.Add(t, null);
			}
			this._color1Controls[t] = c;
			return c;
		}

		/// <summary>
		/// Creates a color2 channel control with the provided image type, replacing it if it already exists
		/// </summary>
		/// <param name="t">color-2 image type to ensure replcae</param>
		/// <param name="c"> The color-2 control corresponding to the c2 image's channel index </param>
		private ColorImageAdjustmentControlContainer CreateColor2Control(IImageType t, ColorImageAdjustmentControlContainer c)
		{
			if (c == null)
			{
				c = this.InitNewColor2Control();
			}

			if (!this._color2Controls.ContainsKey(t))
			{
				this._color2Controls.Add(t, null);
			}
			this._color2Controls[t] = c;
			return c;
		}

		private void BindPoreMask(ChemoPhasePoreMask pore)
		{
			var channel = this._chemoPhasePoreMaskEditor;
			if (channel == null) return;
			var state = this._controller.ChemoPhasePoreMaskState;
			if (state == null) return;

			// Same expansion round-trip as the keep-out mask.
			state.Expanded = channel.Expanded;

			if (channel == null)
			{
				this.InitChemoPhasePoreMaskEditor();
			}

			var containerElement = this.accordionControl1.Elements.
				Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._chemoPhasePoreMaskEditor)).FirstOrDefault();

			if (containerElement != null)
			{
				containerElement.Visible = true;
			}
			this._chemoPhasePoreMaskEditor.State = state;
			this._chemoPhasePoreMaskEditor.Enabled = true;
			this._chemoPhasePoreMaskEditor.StandardState();
			this._chemoPhasePoreMaskEditor.ImageStackChannelNumber = state.MaskImageBlendChannelImageIndex;
			this._chemoPhasePoreMaskEditor.MaskCheckBox.Text = pore.PhasePoreMaskImageType.FriendlyName;
			this._chemoPhasePoreMaskEditor.Available = true;
			this._chemoPhasePoreMaskEditor.MaskCheckBox.Checked = state.BlendChannelEnabled;
			this._chemoPhasePoreMaskEditor.MaskColor = state.MaskColor;
			this._chemoPhasePoreMaskEditor.OutlinesCheckBox.Checked = state.MaskOutlines;
			this._chemoPhasePoreMaskEditor.OutlineWidthTrackBar.Value = state.MaskOutlineWidth;
			this._chemoPhasePoreMaskEditor.Visible = true;
			this._chemoPhasePoreMaskEditor.ImageType = pore.PhasePoreMaskImageType;
			this._chemoPhasePoreMaskEditor.Expanded = state.Expanded;
			this._chemoPhasePoreMaskEditor.EnableSubControlsAppropriately();

			if (containerElement == null)
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "ChemoPhasePoreMask";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Name = "ChemoPhasePoreMask";
				newElem.ContentContainer.Size = new Size(276, this._chemoPhasePoreMaskEditor.Height);
				RollupCheckEdit rollupEdit = (RollupCheckEdit)this._chemoPhasePoreMaskEditor.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = this._chemoPhasePoreMaskEditor.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(this._chemoPhasePoreMaskEditor);
				this.accordionControl1.Elements.Add(newElem);
			}
		}
		private void BindPoreMask(ChemoColorPoreMask pore)
		{
			var channel = this._chemoColorPoreMaskEditor;
			if (channel == null) return;
			var state = this._controller.ChemoColorPoreMaskState;
			if (state == null) return;

			// Same expansion round-trip as the keep-out mask.
			state.Expanded = channel.Expanded;

			if (channel == null)
			{
				this.InitChemoColorPoreMaskEditor();
			}

			var containerElement = this.accordionControl1.Elements.
				Where(n => n.ContentContainer != null && n.ContentContainer.Controls.Contains(this._chemoColorPoreMaskEditor)).FirstOrDefault();

			if (containerElement != null)
			{
				containerElement.Visible = true;
			}
			this._chemoColorPoreMaskEditor.State = state;
			this._chemoColorPoreMaskEditor.Enabled = true;
			this._chemoColorPoreMaskEditor.StandardState();
			this._chemoColorPoreMaskEditor.ImageStackChannelNumber = state.MaskImageBlendChannelImageIndex;
			this._chemoColorPoreMaskEditor.MaskCheckBox.Text = pore.ColorPoreMaskImageType.FriendlyName;
			this._chemoColorPoreMaskEditor.Available = true;
			this._chemoColorPoreMaskEditor.MaskCheckBox.Checked = state.BlendChannelEnabled;
			this._chemoColorPoreMaskEditor.MaskCheckBox.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ChannelCheckBase.FormatSafe(pore.ColorPoreMaskImageType.FriendlyName));
			this._chemoColorPoreMaskEditor.MaskColor = state.MaskColor;
			this._chemoColorPoreMaskEditor.OutlinesCheckBox.Checked = state.MaskOutlines;
			this._chemoColorPoreMaskEditor.OutlineWidthTrackBar.Value = state.MaskOutlineWidth;
			this._chemoColorPoreMaskEditor.Visible = true;
			this._chemoColorPoreMaskEditor.ImageType = pore.ColorPoreMaskImageType;
			this._chemoColorPoreMaskEditor.Expanded = state.Expanded;
			this._chemoColorPoreMaskEditor.EnableSubControlsAppropriately();

			if (containerElement == null)
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "ChemoColorMask";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Name = "ChemoColorMask";
				newElem.ContentContainer.Size = new Size(276, this._chemoColorPoreMaskEditor.Height);
				RollupCheckEdit rollupEdit = (RollupCheckEdit)this._chemoColorPoreMaskEditor.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = this._chemoColorPoreMaskEditor.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(this._chemoColorPoreMaskEditor);
				this.accordionControl1.Elements.Add(newElem);
			}
		}

		private void BindMask(AlysJobMask iJobImage, int maskImageCount, IProcDefObjectNameContext pdef)
		{
			// A mask with no matching blend channel state is skipped, and no control is created
			// for it.
			var blendChannelState = this.FindCorrectBlendChannelState(iJobImage);
			if (blendChannelState == null) return;

			MaskImageChannelImageAdjustmentControl adjustmentControl = this.GetCorrectMaskControl(iJobImage.ImageType);
			MaskAdjustmentEventHandler adjustmentHandler = GetCorrectMaskHandler(iJobImage.ImageType);

			if (adjustmentControl != null)
			{
				blendChannelState.Expanded = adjustmentControl.Expanded;
			}

			adjustmentControl = this.CreateMaskHandlerPair(iJobImage.ImageType, adjustmentControl, adjustmentHandler);

			if (adjustmentControl == null)
			{
				throw new UnexpectedCaseException("ImageType was unknown");
			}
			this.BindMaskCommon(blendChannelState, adjustmentControl, iJobImage.ImageType, pdef);
		}

		#region Mask Binding Helpers
		private void BindMaskCommon(MaskBlendChannelStateBase state, MaskImageChannelImageAdjustmentControl cntrl, ImageType imgType, IProcDefObjectNameContext pdef)
		{
			// Elements are found by name plus the exact control they contain, so each mask type
			// gets its own "MaskGeneric" element.
			var accordElement = this.accordionControl1.Elements.
				Where(n => n.Name == "MaskGeneric" && n.ContentContainer != null && n.ContentContainer.Controls.Contains(cntrl)).FirstOrDefault();

			// Need this for redundancy if the element does not exist when the container doesn't find it
			if (accordElement != null)
			{
				accordElement.Visible = true;
			}
			cntrl.State = state;
			cntrl.Enabled = true;
			cntrl.StandardState();
			cntrl.ImageStackChannelNumber = state.MaskImageBlendChannelImageIndex;

			string maskName = state.MaskName;
			// For job image types the checkbox label is resolved against the proc def's object
			// names, while the tooltip keeps the state's own mask name.
			if (state.ImageType is JobImageType jit) maskName = jit.ResolveObjectNameWithProcDef(pdef);
			cntrl.MaskCheckBox.Text = maskName;
			cntrl.Available = true;
			cntrl.MaskCheckBox.Checked = state.BlendChannelEnabled;
			cntrl.MaskCheckBox.SetSuperTip(IncuCyteConstants.DeepView.DvBlenderControls.ToolTips.ChannelCheckBase.FormatSafe(state.MaskName));
			cntrl.MaskColor = state.MaskColor;
			cntrl.OutlinesCheckBox.Checked = state.MaskOutlines;
			cntrl.OutlineWidthTrackBar.Value = state.MaskOutlineWidth;

			cntrl.Visible = true;
			cntrl.ImageMode(imgType);
			cntrl.Expanded = state.Expanded;
			cntrl.ImageType = imgType;
			cntrl.EnableSubControlsAppropriately();

			if (accordElement == null)
			{
				var newElem = new AccordionControlElement();
				newElem.Style = ElementStyle.Item;
				newElem.ImageLayoutMode = ImageLayoutMode.SizeToFit;
				newElem.Expanded = false;
				newElem.Height = this.accordionControl1.ItemHeight;
				newElem.Name = "MaskGeneric";
				newElem.ContentContainer = new AccordionContentContainer();
				newElem.ContentContainer.Appearance.BackColor = SystemColors.Control;
				newElem.ContentContainer.Appearance.Options.UseBackColor = true;
				newElem.ContentContainer.Name = "MaskGeneric";
				newElem.ContentContainer.Size = new Size(276, cntrl.Height);
				RollupCheckEdit rollupEdit = (RollupCheckEdit)cntrl.CheckContainer;
				SetUpRollCheckEditForHeaderPanel(ref rollupEdit);
				newElem.HeaderControl = cntrl.CheckContainer;
				newElem.HeaderIndent = 100;
				newElem.ContentContainer.Controls.Add(cntrl);
				this.accordionControl1.Elements.Add(newElem);
			}
		}

		private PhaseImageChannelAdjustmentControl GetCorrectPhaseControl(IBlenderPhaseImage img)
		{
			// The lookup matches on the control's own ImageType, not on the dictionary key. A
			// control whose ImageType has not been set yet will not be found here.
			return this._phaseControlPairs.Values.Where(c => c.AdjustmentControl.ImageType.Equals(img.ImageType)).Select(c => c.AdjustmentControl).FirstOrDefault() as PhaseImageChannelAdjustmentControl;
		}

		private PhaseAdjustmentEventHandler GetCorrectPhaseHandler(IBlenderPhaseImage img)
		{
			return this._phaseControlPairs.Values.Where(c => c.AdjustmentControl.ImageType.Equals(img.ImageType)).Select(c => c.EventHandler).FirstOrDefault() as PhaseAdjustmentEventHandler;
		}

		private ColorImageAdjustmentControlContainer GetCorrectColorControl(IBlenderColorImage img)
		{
			// Any image that is not colour 1 is treated as colour 2. A non-colour-2 image then
			// yields a null from the as cast.
			if (img is IBlenderColor1Image)
			{
				return this.GetCorrectColorControl(img as IBlenderColor1Image);
			}
			else
			{
				return this.GetCorrectColorControl(img as IBlenderColor2Image);

			}
		}

		private ColorImageAdjustmentControlContainer GetCorrectColorControl(IBlenderColor1Image img)
		{
			// Returns null when no control has been created for the type yet, and callers then
			// create one.
			if (this._color1Controls.ContainsKey(img.ImageType))
			{
				return this._color1Controls[img.ImageType];
			}
			return null;
		}

		private ColorImageAdjustmentControlContainer GetCorrectColorControl(IBlenderColor2Image img)
		{
			if (this._color2Controls.ContainsKey(img.ImageType))
			{
				return this._color2Controls[img.ImageType];
			}
			return null;
		}

		private MaskBlendChannelState FindCorrectBlendChannelState(AlysJobMask image)
		{
			// The first state with a matching non-null image type wins.
			foreach (var blendChannelState in this._controller.MaskBlendChannelStates)
			{
				if (blendChannelState.ImageType != null
					&& blendChannelState.ImageType.Equals(image.ImageType))
				{
					return blendChannelState;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the mask control corresponding to the given image type
		/// </summary>
		/// <param name="type">type of conrol to get</param>
		/// <returns>an adjustment mask control</returns>
		private MaskImageChannelImageAdjustmentControl GetCorrectMaskControl(ImageType type)
		{
			// Matched by the control's ImageType. Returns null when no pair exists for the type,
			// and callers then create a new pair.
			return this._maskControlPairs.Values.Where(c => c.AdjustmentControl.ImageType.Equals(type)).Select(c => c.AdjustmentControl).FirstOrDefault() as MaskImageChannelImageAdjustmentControl;
		}

		/// <summary>
		/// Returns the mask handler corresponding to the given image type
		/// </summary>
		/// <param name="type">image type of mask corresponding t event handler</param>
		/// <returns>a mask channel adjustment event handler</returns>
		private MaskAdjustmentEventHandler GetCorrectMaskHandler(ImageType type)
		{
			return this._maskControlPairs.Values.Where(c => c.AdjustmentControl.ImageType.Equals(type)).Select(c => c.EventHandler).FirstOrDefault() as MaskAdjustmentEventHandler;
		}
		#endregion

		#endregion

		#region Configure Methods
		/// <summary>
		/// Configures the whole Control for the given image type of image to be manipulated
		/// </summary>
		/// <param name="iType">The image type to allow modification of</param>
		public void ConfigureForAdjustedImage(ImageType iType)
		{
			// Every channel is pre-enabled first, then all but the target are disabled, so a
			// channel disabled by an earlier call is re-enabled if it becomes the target.
			this._maskControlPairs.Values.ToList().ForEach(c =>
			{
				c.EventHandler.PreEnableForAdjustImage();
			});

			this._phaseControlPairs.Values.ToList().ForEach(c =>
			{
				c.EventHandler.PreEnableForAdjustImage();
			});

			this._color1Controls.Values.ToList().ForEach(c =>
			{
				c.PreEnableForAdjustImage();
			});

			this._color2Controls.Values.ToList().ForEach(c =>
			{
				c.PreEnableForAdjustImage();
			});

			int disableCount = 0;
			foreach (var channelPair in this._maskControlPairs.Values)
			{
				// A null target type disables every mask channel.
				if (iType == null || iType != channelPair.AdjustmentControl.ImageType)
				{
					disableCount++;
					channelPair.EventHandler.DisableForAdjustImage();
				}
			}

			foreach (var channelPair in this._phaseControlPairs.Values)
			{
				if (channelPair.AdjustmentControl.ImageType != iType)
				{
					disableCount++;
					channelPair.EventHandler.DisableForAdjustImage();
				}
			}

			foreach (var channelPair in this._color1Controls.Values)
			{
				// Each colour container whose type differs from the target is disabled. A null
				// target disables all of them.
				if (channelPair.ImageType != iType)
				{
					disableCount++;
					channelPair.DisableForAdjustImage();
				}
			}

			foreach (var channelPair in this._color2Controls.Values)
			{
				if (channelPair.ImageType != iType)
				{
					disableCount++;
					channelPair.DisableForAdjustImage();
				}
			}

			int channelCount = this._maskControlPairs.Count + this._phaseControlPairs.Count + this._color1Controls.Count + this._color2Controls.Count;
			if (iType != null && channelCount > 0 && disableCount >= channelCount)
			{
				throw new IncuCyteImageException("Unknown Image Type");
			}
		} 
		#endregion

		/// <summary> Initializes the provided adjustment image channel control  </summary>
		private AdjustImageChannelImageControlBase InitControl(AdjustImageChannelImageControlBase control)
		{
			control.Dock = DockStyle.Top;
			return control;
		}

		/// <summary>
		/// Fired when the control progress changed
		/// </summary>
		public event ProgressChangedEventHandler ProgressChanged;

		/// <summary>
		/// Fires the event that this control has changed progress
		/// </summary>
		protected virtual void OnProgressChanged(ProgressChangedEventArgs e)
		{
			// Copying is not needed for the single-threaded UI use here. No subscribers means the
			// event is not raised.
			if (ProgressChanged != null)
			{
				ProgressChanged(this, e);
			}
		}

		/// <summary>
		/// Preps this control for a preview operation
		/// </summary>
		/// <param name="pdef">The currently selected proc def</param>
		public void PrepareToPreview(ProcDef pdef)
		{
			_color1Controls.Values.ToList().ForEach(c =>
			{
				PrepareToPreview(pdef.AnalyzesColor1, pdef.AnalyzesC1WithBackSub, c);
			});

			this._color2Controls.Values.ToList().ForEach(c =>
			{
				PrepareToPreview(pdef.AnalyzesColor2, pdef.AnalyzesC2WithBackSub, c);
			});

			// The mapping is cleared for every proc def and refilled only for the basic analyzer,
			// keyed by cube colour name plus "Phase". For other job types it stays empty.
			_procDefToMaskNames.Clear();

			if (pdef.JobType.TypeCode == JobTypeCode.BasicAnalyzer && pdef is BaProcDef baProcDef)
			{
				_procDefToMaskNames[baProcDef.Color1CubeColor.Name] = baProcDef.Color1ObjectName;
				_procDefToMaskNames[baProcDef.Color2CubeColor.Name] = baProcDef.Color2ObjectName;
				_procDefToMaskNames["Phase"] = baProcDef.PhaseObjectName;
			}
		}

		private void PrepareToPreview(bool analyze, bool willBeBackSubSegmentation, ColorImageAdjustmentControlContainer c)
		{
			// Before a preview, background subtraction is only ever turned off, when the proc def
			// either does not analyze that colour or does not analyze it with backsub. It is never
			// turned on here.
			if (c.BackSubAvailable)
			{
				if (!analyze || !willBeBackSubSegmentation)
				{
					c.BackSubAvailable = false;
				}
			}
		}

		/// <summary>
		/// Completes a preview operation
		/// This method is focused of c1 and c2 background subtractions / color images
		/// </summary>
		/// <param name="pdef">The currently selected proc def</param>
		/// <param name="c1LoadEx">Was there an exception encountered when the LEF tried to load c1 during the previous preview</param>
		/// <param name="c2LoadEx">Was there an exception encountered when the LEF tried to load c2 during the previous preview</param>
		public void PreviewCompletedBacksubHandling(ProcDef pdef, bool c1LoadEx, bool c2LoadEx)
		{
			this._color1Controls.Values.ToList().ForEach(c =>
			{
				this.PreviewCompleted_UpdateColorAdjustControl_BacksubHandling(pdef.AnalyzesC1WithBackSub, c, c1LoadEx);
			});

			this._color2Controls.Values.ToList().ForEach(c =>
			{
				this.PreviewCompleted_UpdateColorAdjustControl_BacksubHandling(pdef.AnalyzesC2WithBackSub, c, c2LoadEx);
			});
		}

		private void PreviewCompleted_UpdateColorAdjustControl_BacksubHandling(bool analyzeWithBackSub, ColorImageAdjustmentControlContainer c, bool hasLoadEx)
		{
			// A load exception wins over the proc def: backsub is turned off even when analysis
			// uses it.
			if (hasLoadEx)
			{
				if (c.BackSubAvailable)
				{
					c.BackSubAvailable = false; // will cause preferimproved to get set to false via event handler listening for props changes
				}
			}
			else if ((!c.BackSubAvailable) && analyzeWithBackSub)
			{
				c.BackSubAvailable = true; // may not want to fire preferimproved true here? will cause a blend to occur.
			}
		}

		private void UpdateColorAdjustmentControlsForAnyPreviewComplete(bool analyzeWithBackSub, ColorImageAdjustmentControlContainer c)
		{
			// Backsub is only ever turned on here, and only when the proc def analyzes that colour
			// with backsub.
			if ((!c.BackSubAvailable) && analyzeWithBackSub)
			{
				c.BackSubAvailable = true; // may not want to fire preferimproved true here? will cause a blend to occur.
			}
		}

		private void UpdateColorAdjustmentControlsForAnyPreviewComplete(ProcDef pdef)
		{
			_color1Controls.Values.ToList().ForEach(c =>
			{
				UpdateColorAdjustmentControlsForAnyPreviewComplete(pdef.AnalyzesC1WithBackSub, c);
			});

			this._color2Controls.Values.ToList().ForEach(c =>
			{
				UpdateColorAdjustmentControlsForAnyPreviewComplete(pdef.AnalyzesC2WithBackSub, c);
			});
		}

		/// <summary>
		/// Updates the layout to display something for ba-subbed images when they were preferred but which are now not available to display because the background
		/// was cancelled during the last pull or preview or could not be loaded.
		/// </summary>
		/// <param name="pdef"></param>
		public void PreviewCancelCompleted(ProcDef pdef)
		{
			UpdateColorAdjustmentControlsForAnyPreviewComplete(pdef);
		}

		/// <summary>
		/// Runs before the user selects a new preview result in the preview result combo. Runs before the newly selected result has been loaded or attempted to be loaded.
		/// </summary>
		/// <param name="aboutToBeSelectedStackPreviewResult">We have no idea which one the user is on right now</param>
		public void BeforeSelectedImageStackChanges(PreviewResult aboutToBeSelectedStackPreviewResult)
		{
			// Colour 1 and colour 2 containers are checked against their own background from the
			// same preview result.
			_color1Controls.Values.ToList().ForEach(c =>
			{
				BeforeSelectedImageStackChanges(c, aboutToBeSelectedStackPreviewResult, PreviewResult.GetPreviewC1Background(aboutToBeSelectedStackPreviewResult));
			});

			this._color2Controls.Values.ToList().ForEach(c =>
			{
				BeforeSelectedImageStackChanges(c, aboutToBeSelectedStackPreviewResult, PreviewResult.GetPreviewC2Background(aboutToBeSelectedStackPreviewResult));
			});
		}

		private void BeforeSelectedImageStackChanges(ColorImageAdjustmentControlContainer c, PreviewResult aboutToBeSelectedStackPreviewResult, BackgroundImage i)
		{
			// Backsub is dropped when there is no selected result or no background image for that
			// colour. It is never re-enabled here.
			if (c.BackSubAvailable)
			{
				if (aboutToBeSelectedStackPreviewResult == null || i == null)
				{
					c.BackSubAvailable = false;
				}
			}
		}

		/// <summary>
		/// Returns true if either color1 channel is set to prefer improved (its current values are what will be used for processing
		/// </summary>
		public bool UseColor1BackSub
		{
			get
			{
				bool ret = false;
				foreach (var c in this._color1Controls.Values)
				{
					// OR across all colour 1 containers. An empty dictionary yields false.
					ret |= c.PreferImproved;
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns true if color2 channels are set to prefer improved (its current values are what will be used for processing
		/// </summary>
		public bool UseColor2BackSub
		{
			get
			{
				bool ret = false;
				foreach (var c in this._color2Controls.Values)
				{
					// OR across all colour 2 containers. An empty dictionary yields false.
					ret |= c.PreferImproved;
				}
				return ret;
			}
		}

		/// <summary>
		/// Returns true if the user has made unmix changes and pressed method to use this unmix on the following run. This does not
		/// indicate the unmix is currently selected for use, it only indicates it was either the last thing saved, or, it was the last thing reset to defaults
		/// (same thing). If the user has pressed reset to defaults, unmix changes have no meaning. If he has pressed save / use, they do.
		/// </summary>
		public bool HasUnsavedUnmixChanges
		{
			get { return this._unmixEditor.HasUnsavedUnmixChanges; }
		}

		/// <summary>
		/// Pair handlers are disposed and the dictionaries are then set to null. The null checks
		/// let a second Dispose pass skip them.
		/// </summary>
		private void DisposeEventHandlers()
		{
			if (this._phaseControlPairs != null)
			{
				foreach (var pair in this._phaseControlPairs.Values)
				{
					pair.EventHandler.Dispose();
				}
				this._phaseControlPairs.Clear();
				this._phaseControlPairs = null;
			}

			if (this._maskControlPairs != null)
			{
				foreach (var pair in this._maskControlPairs.Values)
				{
					pair.EventHandler.Dispose();
				}
				this._maskControlPairs.Clear();
				this._maskControlPairs = null;
			}

			// The global and keep-out handlers are held outside the pair dictionaries and disposed
			// separately.
			if (this._globalMaskHandler != null)
			{
				this._globalMaskHandler.Dispose();
				this._globalMaskHandler = null;
			}

			if (this._keepoutMaskHandler != null)
			{
				this._keepoutMaskHandler.Dispose();
				this._keepoutMaskHandler = null;
			}
		}

		#region IActionStripContributor implementation

		/// <summary>
		/// The strip button text
		/// </summary>
		public string ActionStripText
		{
			get { return "Layers"; }
		}

		/// <summary>
		/// The icon displayed on the strip button
		/// </summary>
		public Image ActionStripIcon
		{
			get { return Properties.Resources.icon_dv_blender; }
		}

		/// <summary>
		/// Id used for persistence and mgt of the action strip button for the action strip which will display this object.
		/// </summary>
		public string ActionStripID
		{
			get { return "PreviewActionStripTwo"; }
		}

		public int ActionStripIconIndex
		{
			// Fixed at 1. Nothing in this class changes it.
			get { return this._actionIdx; }
		}

		/// <summary>
		/// Key used to look up strip button label's text in resource file.
		/// </summary>
		public string ActionStripIconTooltipText
		{
			get { return "Image Layer Controls"; }
		}

		/// <summary>
		/// The flyout panel which contains the controls which need to be shown when the user presses the strip button.
		/// </summary>
		public DevExpress.Utils.FlyoutPanel ActionStripFlyoutPanel
		{
			get { return this.blenderFlyout; }
			set { this.blenderFlyout = value; }
		}

		/// <summary>
		/// This control's reference to its action strip's button must be set or persistence and
		/// communication will not work.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ProgressButton ActionStripButton { get; set; }

		private readonly float MainHeaderWidthPercent = 0.9f;
		private readonly float ChannelHeaderWidthPercent = 0.8f;
		private int _actionIdx = 1;
		private readonly Muteable _expandingMute = new Muteable();
		private readonly DvFlyoutButtonImageManager _hide = new DvFlyoutButtonImageManager();
		private List<BlendingWeightFaderControl> _faders = new List<BlendingWeightFaderControl>();
		private Dictionary<string, string> _procDefToMaskNames = new Dictionary<string, string>();

		private void _hideButton_Click(object sender, EventArgs e)
		{
			// Both the hide button and the title label raise the same collapse action. Nothing
			// happens if it is unset.
			this.CollapseTriggered?.Invoke();
		}

		private void _blenderLabelControl_Click(object sender, EventArgs e)
		{
			this.CollapseTriggered?.Invoke();
		}
		#endregion

	}
}
