/*
 * Edits the second-colour channel settings of an AtpEngDef: segmentation type and its parameters,
 * refinement, cleanup and object filters. LoadContext stores the definition, detaches every change
 * handler, fills the controls from the definition, and then reattaches the handlers. After
 * loading, each handler writes the edited value straight back into the shared AtpEngDef and raises
 * ProcDefChanged. Segmentation editors are cached per type in _segmentationControlList, so a
 * type's defaults are written only the first time it is picked. Refinement editors are rebuilt on
 * every change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.SegmentColor.SegmentationTypes;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Messaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs.SegmentColor
{
	[DefaultEvent("ChildValueChanged")]
	public partial class AtpProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor, IProcDefChanged
	{
		public AtpProcDefImageChannelEditor()
		{
			// SetBounds takes the upper bound first and zero as the lower bound. Eccentricity is
			// limited to the range 0 to 1 below.
			this._areaEditor.SetBounds(IncuCyteConstants.AreaNudUpperBound, 0m);
			this._areaEditor.SetIncrement(5f);

			this._channel2IntegratedIntensityEditor.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
			this._channel2IntegratedIntensityEditor.SetIncrement(20f);

			this._channel2MeanIntensityEditor.SetIncrement(5f);

			// Replaces the designer's limit of 100, so hole fill has no practical upper bound.
			this._holeFill.MaxValue = decimal.MaxValue;

			this._eccentricityEditor.SetBounds(1m, 0m);
			this._eccentricityEditor.SetIncrement(0.05f);
			this._eccentricityEditor.SetMode(LookMode.Spin);
		}

		/// <summary>
		/// Runs on every LoadContext and must come before InitEngineDef, which assigns these
		/// tooltips to the combo box and the segmentation editors.
		/// </summary>
		private void InitializeTooltips()
		{
			var si = UserMessaging.ZoomInfoBubble.ProcDefs.Atp.ColorSegmentationInfo;
			this._segmentationInfoTooltip = ControlExtensions.CreateSuperTip(si.Text, si.Title);

			this._seedGrowTooltip = ControlExtensions.CreateSuperTip(
				UserMessaging.ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Text,
				UserMessaging.ZoomInfoBubble.ProcDefs.ColorSegmentation.SeedAndGrowInfo.Title);
			// The seed-and-grow tooltip gets a separator and an illustration scaled to half of the
			// resource's width and height.
			this._seedGrowTooltip.Items.Add(new ToolTipSeparatorItem());
			this._seedGrowTooltip.Items.Add(new ToolTipItem {
				Image = new Bitmap(Properties.Resources.Seed_Grow_Color, Properties.Resources.Seed_Grow_Color.Width / 2,
					Properties.Resources.Seed_Grow_Color.Height / 2),
			});

			this._refinement.SetSuperTip(
				RefinementInfo.Text, RefinementInfo.Title);
			_holeFill.SetSuperTip(
				UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text,
				UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);
			_adjustSize.SetSuperTip(
				UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text,
				UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);
		}

		/// <summary>
		/// Attached only after LoadContext has filled the controls, so loading values into them
		/// does not write back into the definition or raise ProcDefChanged.
		/// </summary>
		private void StartObservingEvents()
		{
			this._segTypesCombo.EditValueChanged += this._segTypesCombo_EditValueChanged;
			this._refinement.SelectedValueChanged += this._refinement_SelectedValueChanged;
			this._areaEditor.EditorChanged += this._areaEditor_EditorChanged;
			this._eccentricityEditor.EditorChanged += this._eccentricityEditor_EditorChanged;
			this._channel2MeanIntensityEditor.EditorChanged += this._channel2MeanIntensityEditor_EditorChanged;
			this._channel2IntegratedIntensityEditor.EditorChanged += this._channel2IntegratedIntensityEditor_EditorChanged;
			this._adjustSize.ValueChanged += this._adjustSize_ValueChanged;
			this._holeFill.ValueChanged += this._holeFill_ValueChanged;
		}

		private void StopObservingEvents()
		{
			this._segTypesCombo.EditValueChanged -= this._segTypesCombo_EditValueChanged;
			this._refinement.SelectedValueChanged -= this._refinement_SelectedValueChanged;
			this._areaEditor.EditorChanged -= this._areaEditor_EditorChanged;
			this._eccentricityEditor.EditorChanged -= this._eccentricityEditor_EditorChanged;
			this._channel2MeanIntensityEditor.EditorChanged -= this._channel2MeanIntensityEditor_EditorChanged;
			this._channel2IntegratedIntensityEditor.EditorChanged -= this._channel2IntegratedIntensityEditor_EditorChanged;
			this._adjustSize.ValueChanged -= this._adjustSize_ValueChanged;
			this._holeFill.ValueChanged -= this._holeFill_ValueChanged;
		}

		/// <summary>
		/// The editor is swapped in before the type is recorded. A newly chosen type may first
		/// write its default parameters into SegmentationDef; only then are visibility and
		/// listeners updated.
		/// </summary>
		private void SegmentationTypeSelectionChanged()
		{
			this.CreateSegmentationTypeEditor(this._segmentationTypeTooltip);
			this._engDef.Color2.SegmentationDef.SegmentationType = this.SegmentationComboBoxSelection;
			this.UpdateVisibilityBasedOnSegmentationType();
			this.ProcDefChanged();
		}

		/// <summary>
		/// Cleanup and Filters are hidden when the selected type has DisableNonSegmentationItems
		/// set. The cached flag starts true to match the designer, where both groups are visible,
		/// so layout is only touched when the state actually flips.
		/// </summary>
		private void UpdateVisibilityBasedOnSegmentationType()
		{
			bool controlsVisible = !this.SegmentationComboBoxSelection.DisableNonSegmentationItems;
			try
			{
				if (this._controlsUnderSegmentationVisible != controlsVisible)
				{
					this._controlsUnderSegmentationVisible = controlsVisible;
					this.SuspendLayout();
					this._cleanupGroupControl.Visible = this._controlsUnderSegmentationVisible;
					this.Filters.Visible = this._controlsUnderSegmentationVisible;
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		private void _cleanupEditor_ProcDefChanged()
		{
			this.ProcDefChanged();
		}

		/// <summary>
		/// This combo box is loaded only when some segmentation type has background subtraction on,
		/// so its changes are ignored otherwise.
		/// </summary>
		private void _segTypesCombo_EditValueChanged(object sender, EventArgs e)
		{
			if (!HasAnyBackSub)
				return;
			this.SegmentationTypeSelectionChanged();
		}

		/// <summary>
		/// Counterpart of the handler above. It acts only when no segmentation type has background
		/// subtraction on.
		/// </summary>
		private void _segTypesNoBacksubDropDown_SelectedValueChanged(object sender, EventArgs e)
		{
			if (HasAnyBackSub)
				return;
			this.SegmentationTypeSelectionChanged();
		}

		private void _refinement_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Without a refinement definition there is nothing to store the selection in, so the
			// editor is not rebuilt.
			if (this._engDef == null || this._engDef.Color2.RefinementDef == null)
				return;
			this.CreateRefinementTypeEditor();
			this._engDef.Color2.RefinementDef.RefinementType = this.RefinementComboBoxSelection;
			this.ProcDefChanged();
		}

		private void _segmentation_SelectedValueChanged(object sender, System.EventArgs e)
		{
			if (this._engDef == null || this._engDef.Color2.SegmentationDef == null)
				return;
			this.CreateSegmentationTypeEditor(this._segmentationTypeTooltip);
			this._engDef.Color2.SegmentationDef.SegmentationType = this.SegmentationComboBoxSelection;
			this.ProcDefChanged();
		}

		private void _holeFill_ValueChanged()
		{
			// Listeners are notified before the new value is stored. Invalid text leaves the
			// previously stored HoleFillArea unchanged.
			ProcDefChanged();
			if (this._holeFill.IsValidInput)
				this._engDef.Color2.HoleFillArea = this._holeFill.GetFloat();
		}

		private void _adjustSize_ValueChanged()
		{
			this.ProcDefChanged();
			// Same pattern as hole fill. SizeAdjustment is stored as an integer, and invalid input
			// keeps the old value.
			if (this._adjustSize.IsValidInput)
				this._engDef.Color2.SizeAdjustment = this._adjustSize.GetInt32();
		}

		/// <summary>
		/// Shared by all four filter editors. An unchecked bound becomes null, meaning no limit. A
		/// checked bound with invalid text keeps its previous value. For example, min checked at 5
		/// and max unchecked gives Min = 5 and Max = null.
		/// </summary>
		private void AnyEditorChanged(Controls.MinMaxEditor mme, NullableFloatAssertEditableMinMaxPair minMax)
		{
			this.ProcDefChanged();
			if (mme.MinChecked)
			{
				if (mme.Min.IsValidInput)
					minMax.Min.Value = mme.Min.GetFloat();
			}
			else
				minMax.Min.Value = null;
			if (mme.MaxChecked)
			{
				if (mme.Max.IsValidInput)
					minMax.Max.Value = mme.Max.GetFloat();
			}
			else
				minMax.Max.Value = null;
		}

		/// <summary>
		/// Each editor maps to one filter pair. The two channel 2 editors write to the Acceptor
		/// filters.
		/// </summary>
		private void _areaEditor_EditorChanged() => AnyEditorChanged(this._areaEditor, this._engDef.ObjectFilters.Area);
		private void _eccentricityEditor_EditorChanged() => AnyEditorChanged(this._eccentricityEditor, this._engDef.ObjectFilters.Eccentricity);
		private void _channel2MeanIntensityEditor_EditorChanged() => AnyEditorChanged(this._channel2MeanIntensityEditor, this._engDef.ObjectFilters.AcceptorMeanIntensity);
		private void _channel2IntegratedIntensityEditor_EditorChanged() => AnyEditorChanged(this._channel2IntegratedIntensityEditor, this._engDef.ObjectFilters.AcceptorIntegratedIntensity);

		/// <summary>
		/// Order matters. Handlers are detached first, tooltips must exist before InitEngineDef,
		/// and InitFilters needs the cube for channel 2 label text. Only after all that are
		/// handlers reattached.
		/// </summary>
		public void LoadContext(AtpEngDef aDef,
			Cube cube,
			bool readOnly,
			IEnumerable<ColorSegmentationType> segTypes,
			bool isSolletraOwnedDevice)
		{
			this._readOnly = readOnly;
			this._engDef = aDef;
			this._segTypes = segTypes;
			this._isSolletraOwnedDevice = isSolletraOwnedDevice;
			this.StopObservingEvents();
			this.InitializeTooltips();
			this.InitEngineDef();
			this.InitCleanup();
			this.InitFilters(cube);
			this.StartObservingEvents();
		}

		public event Action ProcDefChanged = delegate { };
		bool _controlsUnderSegmentationVisible = true;
		private bool _readOnly;
		private bool _isSolletraOwnedDevice;
		private Control _segmentationControl;

		/// <summary>
		/// One editor per segmentation type. Switching back to a type reuses its editor instead of
		/// writing defaults again.
		/// </summary>
		private Dictionary<ColorSegmentationType, Control> _segmentationControlList = new Dictionary<ColorSegmentationType, Control>();

		private AtpEngDef _engDef;
		private IEnumerable<ColorSegmentationType> _segTypes;

		/// <summary>
		/// True when nothing is selected, or when the selection does not disable the object name.
		/// </summary>
		public bool ObjectNameVisible => this.SegmentationComboBoxSelection?.DisableObjectName != true;

		/// <summary>
		/// Returns the first hysteresis type offered, or null if there is none.
		/// </summary>
		private ColorSegmentationType HysteresisSegType => this._segTypes.Where(s => s is HysteresisThresholdColorSegmentationType).FirstOrDefault();

		/// <summary>
		/// With background subtraction available the user's combo choice is used. Otherwise the
		/// hysteresis type is the only possible selection.
		/// </summary>
		private ColorSegmentationType SegmentationComboBoxSelection
		{
			get
			{
				if (HasAnyBackSub)
					return ((ColorSegmentTypeDisplay)this._segTypesCombo.SelectedItem)?.SegmentationType;
				return HysteresisSegType;
			}
		}

		private bool HasAnyBackSub => this._segTypes.Where(s => s.BackSubOn).Any();

		/// <summary>
		/// Single throws unless _segTypes holds exactly one element.
		/// </summary>
		private bool HasOnlyHysteresis => this._segTypes.Single() is HysteresisThresholdColorSegmentationType;

		private bool HasOneOrLessSegTypes => this._segTypes.Count() <= 1;

		/// <summary>
		/// Returns null when the combo box has no selection.
		/// </summary>
		private ColorRefinementType RefinementComboBoxSelection => (ColorRefinementType)this._refinement.SelectedItem;

		private void InitEngineDef()
		{
			if (this._engDef == null)
				return;

			// Only a provisional value; both branches below override it.
			this._segTypesPanel.Visible = HasAnyBackSub;

			if (this._isSolletraOwnedDevice)
			{
				this.Parameters.Text = "Segmentation";
				this._segTypesPanel.Visible = true;
			}
			else
			{
				// Without the segmentation type row, every control moves up by 30 px. For example,
				// the segmentation panel moves from 59 to 29 and Filters from 312 to 282.
				this.Parameters.Text = "Segmentation (Top-Hat)";
				this._segTypesPanel.Visible = false;
				this._segmentationPanel.Location = new Point(0, 29);

				this._refinement.Location = new Point(27, 109);
				this._refinementPanel.Location = new Point(0, 139);

				this._cleanupGroupControl.Location = new Point(1, 202);
				this.Filters.Location = new Point(1, 282);
			}

			if (HasAnyBackSub)
			{
				// Selects the combo entry matching the stored type, so
				// SegmentationComboBoxSelection reflects the definition before the editor list is
				// built.
				this._segTypesCombo.LoadContext(this._segTypes, true);
				this.SetSegmentationType();
				this._segTypesCombo.SuperTip = this._segmentationInfoTooltip;
			}
			else if (HasOnlyHysteresis)
			{
				this._segmentationTypeTooltip = this._seedGrowTooltip;
				// With only hysteresis there is no type row, so its editor takes the row's place
				// at (27, 29).
				this._segmentationPanel.Location = this._segTypesPanel.Location;
			}
			this.InitializeSegmentationControlList(this._segmentationTypeTooltip);
			this.UpdateVisibilityBasedOnSegmentationType();

			this._refinement.Properties.Items.AddRange(ColorRefinementType.All.ToArray());
			// Falls back to the first refinement type when the definition has no refinement
			// settings.
			this._refinement.SelectedItem = this._engDef.Color2.RefinementDef != null ? this._engDef.Color2.RefinementDef.RefinementType : this._refinement.Properties.Items[0];
			this.CreateRefinementTypeEditor();
		}

		private void InitCleanup()
		{
			// Runs while handlers are detached, so setting these values does not write back or
			// raise ProcDefChanged.
			this._adjustSize.SetInt(this._engDef.Color2.SizeAdjustment);
			this._holeFill.SetFloat(this._engDef.Color2.HoleFillArea);
		}

		private void SetSegmentationType()
		{
			// Matches the combo entry by the stored type's Description.
			this._segTypesCombo.SetSegmentationType(this._engDef.Color2.SegmentationDef.SegmentationType.Description);
		}

		ColorSegmentationEngDef _defaultColorSegEngDef;
		SuperToolTip _segmentationInfoTooltip, _seedGrowTooltip, _segmentationTypeTooltip;

		private void InitializeSegmentationControlList(SuperToolTip containerDefinedTooltip)
		{
			// Snapshots the loaded parameters. CreateSegmentationTypeEditor later uses this copy
			// as the defaults for types chosen for the first time.
			this._defaultColorSegEngDef = new ColorSegmentationEngDef(
					this._engDef.Color2.SegmentationDef.SegmentationType.TypeCode,
					this._engDef.Color2.SegmentationDef.BackgroundThreshold1,
					this._engDef.Color2.SegmentationDef.HysteresisFactor,
					this._engDef.Color2.SegmentationDef.BackgroundSubRadius,
					this._engDef.Color2.SegmentationDef.ReadOnly);

			this.ChildProcDefChanged();
			this._segmentationControlList.Clear();
			// Seeds the cache with the loaded type's editor. The call below then finds it and
			// writes no defaults over the loaded values.
			this._segmentationControlList[this.SegmentationComboBoxSelection] = IncuCyteWinHelper.CreateLoadedEditor(this._engDef.Color2.SegmentationDef,
				this.SegmentationComboBoxSelection.TypeCode, this._segmentationInfoTooltip);
			this.CreateSegmentationTypeEditor(this._segmentationInfoTooltip);
		}

		private void CreateSegmentationTypeEditor(SuperToolTip containerDefinedTooltip)
		{
			// Detaching from the previous editor before attaching to the new one keeps a
			// reselected cached editor subscribed only once.
			var pcOld = (IProcDefChanged)this._segmentationControl;
			if (pcOld != null)
				pcOld.ProcDefChanged -= this.ChildProcDefChanged;

			// Defaults are written into the shared definition only the first time a type is
			// chosen. The surface-fit types use radius 1000 and threshold 2. Other types restore the
			// values captured at load. The hysteresis factor always comes from the captured
			// values.
			if (!_segmentationControlList.ContainsKey(this.SegmentationComboBoxSelection))
			{
				var stc = this.SegmentationComboBoxSelection.TypeCode;
				if (new[] { ColorSegmentationTypeCode.SurfaceFitBackSub, ColorSegmentationTypeCode.NoMaskSurfaceFit }.Contains(stc))
				{
					this._engDef.Color2.SegmentationDef.BackgroundSubRadius = 1000f;
					this._engDef.Color2.SegmentationDef.BackgroundThreshold1 = 2f;
					this._engDef.Color2.SegmentationDef.HysteresisFactor = _defaultColorSegEngDef.HysteresisFactor;
				}
				else
				{
					this._engDef.Color2.SegmentationDef.BackgroundSubRadius = _defaultColorSegEngDef.BackgroundSubRadius;
					this._engDef.Color2.SegmentationDef.BackgroundThreshold1 = _defaultColorSegEngDef.BackgroundThreshold1;
					this._engDef.Color2.SegmentationDef.HysteresisFactor = _defaultColorSegEngDef.HysteresisFactor;
				}
				this.ChildProcDefChanged();
				this._segmentationControlList[this.SegmentationComboBoxSelection] = IncuCyteWinHelper.CreateLoadedEditor(this._engDef.Color2.SegmentationDef,
					this.SegmentationComboBoxSelection.TypeCode, containerDefinedTooltip);
			}

			// Only the selected type's editor is shown; the panel is cleared first.
			Control segValue = null;
			if (!this._segmentationControlList.TryGetValue(this.SegmentationComboBoxSelection, out segValue))
				return;
			try
			{
				(this._segmentationPanel).SuspendLayout();
				var pc = (IProcDefChanged)segValue;
				if (pc != null)
					pc.ProcDefChanged += this.ChildProcDefChanged;

				this._segmentationPanel.Controls.Clear();
				this._segmentationPanel.Controls.Add(segValue);
				segValue.Top = 0;
				segValue.Dock = DockStyle.Left;
				this._segmentationPanel.AutoSize = true;
				segValue.SetSuperTip(this._segmentationInfoTooltip);
			}
			finally
			{
				this._segmentationPanel.ResumeLayout();
			}
			// Recorded so the next swap can detach it. The current colour units are reapplied
			// because a newly created editor starts without them.
			this._segmentationControl = segValue;
			this.SetUnits(this._currColorUnits);
		}

		/// <summary>
		/// Unlike segmentation editors, refinement editors are not cached. A new one is created
		/// each time, loaded from the current RefinementDef.
		/// </summary>
		private void CreateRefinementTypeEditor()
		{
			try
			{
				foreach (IProcDefChanged c in this._refinementPanel.Controls)
					c.ProcDefChanged -= this.ChildProcDefChanged;

				this._refinementPanel.Controls.Clear();
				var refinementValue = this.CreateLoadedEditor(this.RefinementComboBoxSelection.TypeCode);
				this._refinementPanel.SuspendLayout();
				this._refinementPanel.Controls.Add(refinementValue);
			}
			finally
			{
				this._refinementPanel.ResumeLayout();
			}
		}

		private Control CreateLoadedEditor(ColorRefinementTypeCode code)
		{
			// EdgeSplit gets a subscribed editor loaded from RefinementDef. None gets a plain
			// control with no subscription. Any other code throws UnexpectedCaseException.
			switch (code)
			{
			case ColorRefinementTypeCode.EdgeSplit:
				var esrec = new EdgeSplitRefinementEditorControl();
				esrec.ProcDefChanged += this.ChildProcDefChanged;
				esrec.LoadContext(this._engDef.Color2.RefinementDef);
				return esrec;
			case ColorRefinementTypeCode.None:
				return new NoRefinementEditorControl();
			default:
				throw new UnexpectedCaseException(code);
			}
		}

		private void ChildProcDefChanged()
		{
			this.ProcDefChanged();
		}

		private void InitFilters(Cube cube)
		{
			var objFilters = this._engDef.ObjectFilters;
			// Without object filters, the labels and min/max editors keep their designer state.
			if (objFilters == null)
				return;
			// Labels take the cube's channel 2 display name. A name X produces "X Mean
			// Intensity:".
			this._channel2MeanIntensityLabel.Text = cube.Color2.GetDisplayName(false) + " Mean Intensity:";
			this._channel2IntegratedIntensityLabel.Text = cube.Color2.GetDisplayName(false) + " Integrated Intensity:";
			Action<MinMaxEditor, NullableFloatAssertEditableMinMaxPair> mmeLoader = (mme, minMax) => mme.LoadContext(
				minMax.Min.Value, minMax.Max.Value, this._readOnly);
			mmeLoader(this._areaEditor, objFilters.Area);
			mmeLoader(this._eccentricityEditor, objFilters.Eccentricity);
			mmeLoader(this._channel2MeanIntensityEditor, objFilters.AcceptorMeanIntensity);
			mmeLoader(this._channel2IntegratedIntensityEditor, objFilters.AcceptorIntegratedIntensity);
		}

		public bool ValidPreview()
		{
			return SegmentationComboBoxSelection != null;
		}

		/// <summary>
		/// Saving has the same single requirement as previewing: a segmentation type must be
		/// selected.
		/// </summary>
		public bool ValidSave()
		{
			if (ValidPreview())
				return true;
			return false;
		}

		private InfoBubbleExplanation RefinementInfo
		{
			get
			{
				var sb = new System.Text.StringBuilder();
				sb.AppendLine("Edge Split is recommended for separating closely-spaced objects" +
						" at the weak signal points between them.  Making the Edge Sensitivity number" +
						" larger will cause more splits to be made.");
				sb.AppendLine();
				// The explanation text ends with a blank line added by the second AppendLine.
				return new InfoBubbleExplanation("Edge Split", sb.ToString());
			}
		}

		/// <summary>
		/// Defaults to "CU" and is remembered so each editor swapped in later receives the current
		/// units. Editors that do not implement ISupportThresholdColorUnits ignore them.
		/// </summary>
		private string _currColorUnits = "CU";
		public void SetUnits(string units)
		{
			this._currColorUnits = units;
			(this._segmentationControl as ISupportThresholdColorUnits)?.SetColorUnits(units);
		}
	}
}
