/*
 * Binds one SubPopEngDef's segmentation settings, cleanup size and object filters to the controls
 * built by the designer, and writes user edits back into that same definition. LoadContext must
 * run first: it stores the definition and channel flags, detaches every handler, fills the
 * controls through InitParams, InitCleanup and InitFilters, sizes the control from the table rows,
 * then reattaches the handlers. After that, each handler updates a field of _EngDef, directly or
 * through _procDefEditorHelper, and ProcDefChanged tells the host that the definition changed.
 * Colour filter panels are shown only for analysed channels, and the row holding them is resized
 * to fit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.ProcDefs;
using Solletra.IncuCyte.Win.UserMessaging;
using Solletra.Win.Controls;


namespace Solletra.IncuCyte.Win.Jobs.SegmentPhase
{
    /// <summary>
    /// User control for the UI that allows the user to edit channel-specific processing definition options
    /// for Sub Pop Phase Segmentation, Feature Extraction, and Phase Training.
    /// </summary>
    /// <remarks>
    /// Launched from within ImgProcDef: Use StartObservingEvents()/StopObservingEvents() when editing.
    /// </remarks>
    public partial class SubPopPhaseProcDefImageChannelEditor : IcControlBase, IProcDefChannelEditor
    {
        // Jobtype
        private JobType _JobType;
        // Fields
        private SubPopEngDef _EngDef;

        // Helper Object with common code for ProcDef Editor.
        private ProcDefImageChannelEditorHelper _procDefEditorHelper;

        /// <summary>
        /// Set by LoadContext and forwarded in InitFilters to the eight min/max filter editors; the
        /// sliders and spin edits are not given it here.
        /// </summary>
        private bool _ReadOnly;

        // Which colour channels are analysed.
        private bool _analyzeColor1;
        private bool _analyzeColor2;
        private bool _analyzeColor3;
        // Display names of the analysed colour channels.
        private string _color1Name;
        /// <summary>
        /// Each name is overwritten only when its channel is analysed, so an earlier name can
        /// remain; it is not shown, because InitFilters then hides that channel's panel.
        /// </summary>
        private string _color2Name;
        private string _color3Name;

        private User _currentUser;


        /// <summary>
        /// A new list is built on each access, but it always holds the same three slider instances,
        /// so the subscribe loop in StartObservingEvents and the unsubscribe loop in
        /// StopObservingEvents reach the same controls.
        /// </summary>
        private List<SubPopSliderControl> SliderControls =>
            new List<SubPopSliderControl>
                {_thresholdSlider, _smoothingSlider, _edgeSensitivitySlider};

        /// <inheritdoc />
        public event Action ProcDefChanged = () => { };

        /// <summary>
        ///     Initialises a new instance of the <see cref="SubPopPhaseProcDefImageChannelEditor" /> class.
        /// </summary>
        public SubPopPhaseProcDefImageChannelEditor()
        {
            // The lambda reads the ProcDefChanged field each time it runs, so handlers added after
            // construction are still invoked; passing the event's current delegate instead would
            // freeze the subscriber list at this point.
            _procDefEditorHelper =
                new ProcDefImageChannelEditorHelper(this,
                    () => { ProcDefChanged(); });

            // Initialise the restricted range filters
            _Area.SetBounds(IncuCyteConstants.AreaNudUpperBound, new decimal(0));
            // The upper bound is passed first and zero second, the same argument order used for
            // Eccentricity and the intensity editors below.
            _Area.SetIncrement(5);

            _Eccentricity.SetMode(LookMode.Spin);
            _Eccentricity.SetBounds(1, 0);
            // With bounds 1 and 0, a step of 0.05 gives 20 clicks across the whole range.
            _Eccentricity.SetIncrement((float) 0.05);

            _color1IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, new decimal(0));
            _color1IntensityMinMax.SetIncrement(20);

            // The mean editors get an increment but no SetBounds call here, so their range is
            // whatever MinMaxEditor starts with.
            _color1MeanMinMax.SetIncrement(5);

            _color2IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, new decimal(0));
            _color2IntensityMinMax.SetIncrement(20);

            _color2MeanMinMax.SetIncrement(5);

            _color3IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, new decimal(0));
            _color3IntensityMinMax.SetIncrement(20);

            _color3MeanMinMax.SetIncrement(5);

            // Set Tool Tips for all appropriate fields.
            _radiusSpinEdit.SetSuperTip(ZoomInfoBubble.ProcDefs.SubPop.ObjectDiameter.Text,
                ZoomInfoBubble.ProcDefs.SubPop.ObjectDiameter.Title);

            _thresholdSlider.SetSuperTip(ZoomInfoBubble.ProcDefs.SubPop.ThresholdSensitivity.Text,
                ZoomInfoBubble.ProcDefs.SubPop.ThresholdSensitivity.Title);

            _smoothingSlider.SetSuperTip(
                ZoomInfoBubble.ProcDefs.SubPop.TextureSensitivity.Text,
                ZoomInfoBubble.ProcDefs.SubPop.TextureSensitivity.Title);

            _edgeSensitivitySlider.SetSuperTip(
                ZoomInfoBubble.ProcDefs.SubPop.EdgeSensitivity.Text,
                ZoomInfoBubble.ProcDefs.SubPop.EdgeSensitivity.Title);

            _adjustSize.SetSuperTip(ZoomInfoBubble.ProcDefs.SubPop.CleanupParameters.Text,
                ZoomInfoBubble.ProcDefs.SubPop.CleanupParameters.Title);
        }

        /// <inheritdoc />
        public void StartObservingEvents()
        {
            // C# events do not guard against duplicates, so calling this twice without
            // StopObservingEvents would run each handler twice per edit; LoadContext always stops
            // before it starts to keep this balanced.
            _radiusSpinEdit.ValueChanged += _radiusSpinEdit_ValueChanged;

            // The sliders already wrote the new value through the setter lambdas given in
            // InitParams, so ChildProcDefChanged only forwards the notification.
            SliderControls.ForEach(x => x.ProcDefChanged += ChildProcDefChanged);
            _Area.EditorChanged += _Area_EditorChanged;
            _Eccentricity.EditorChanged += _Eccentricity_EditorChanged;
            _color1MeanMinMax.EditorChanged += _color1MeanMinMax_EditorChanged;
            _color1IntensityMinMax.EditorChanged += _color1IntensityMinMax_EditorChanged;
            _color2MeanMinMax.EditorChanged += _color2MeanMinMax_EditorChanged;
            _color2IntensityMinMax.EditorChanged += _color2IntensityMinMax_EditorChanged;
            _color3MeanMinMax.EditorChanged += _color3MeanMinMax_EditorChanged;
            _color3IntensityMinMax.EditorChanged += _color3IntensityMinMax_EditorChanged;
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
        }

        /// <inheritdoc />
        public void StopObservingEvents()
        {
            // For field-like events, removing a handler that was never added does nothing, which
            // lets LoadContext call this before the first StartObservingEvents.
            _radiusSpinEdit.ValueChanged -= _radiusSpinEdit_ValueChanged;

            SliderControls.ForEach(x => x.ProcDefChanged -= ChildProcDefChanged);
            _Area.EditorChanged -= _Area_EditorChanged;
            _Eccentricity.EditorChanged -= _Eccentricity_EditorChanged;
            _color1MeanMinMax.EditorChanged -= _color1MeanMinMax_EditorChanged;
            _color1IntensityMinMax.EditorChanged -= _color1IntensityMinMax_EditorChanged;
            _color2MeanMinMax.EditorChanged -= _color2MeanMinMax_EditorChanged;
            _color2IntensityMinMax.EditorChanged -= _color2IntensityMinMax_EditorChanged;
            _color3MeanMinMax.EditorChanged -= _color3MeanMinMax_EditorChanged;
            _color3IntensityMinMax.EditorChanged -= _color3IntensityMinMax_EditorChanged;
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
        }

        private void ChildProcDefChanged()
        {
            ProcDefChanged();
        }

        private void _radiusSpinEdit_ValueChanged()
        {
            // Invalid text leaves ObjectSize_um unchanged, yet ProcDefChanged is still raised, so
            // listeners are told of an edit even when the model kept its previous size.
            if (_radiusSpinEdit.IsValidInput)
                _EngDef.ObjectSize_um = _radiusSpinEdit.GetFloat();

            ProcDefChanged();
        }

        private void _cleanupEditor_ProcDefChanged()
        {
            ProcDefChanged();
        }


        private void _Area_EditorChanged()
        {
            // Each min/max editor is paired with its matching filter on _EngDef.ObjectFilters; the
            // helper handles the transfer, and the colour editors map colourN to the FLRN filters.
            _procDefEditorHelper.MinMaxEditorChange(this._Area, this._EngDef.ObjectFilters.Area);
        }

        private void _Eccentricity_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._Eccentricity, this._EngDef.ObjectFilters.Eccentricity);
        }
        private void _color3IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color3IntensityMinMax,
                this._EngDef.ObjectFilters.FLR3IntegratedIntensity);
        }

        private void _color2IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color2IntensityMinMax,
                this._EngDef.ObjectFilters.FLR2IntegratedIntensity);
        }

        private void _color1IntensityMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color1IntensityMinMax,
                this._EngDef.ObjectFilters.FLR1IntegratedIntensity);
        }

        private void _color3MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color3MeanMinMax, this._EngDef.ObjectFilters.FLR3MeanIntensity);
        }

        private void _color2MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color2MeanMinMax, this._EngDef.ObjectFilters.FLR2MeanIntensity);
        }

        private void _color1MeanMinMax_EditorChanged()
        {
            _procDefEditorHelper.MinMaxEditorChange(this._color1MeanMinMax, this._EngDef.ObjectFilters.FLR1MeanIntensity);
        }

        private void _adjustSize_ValueChanged()
        {
            // Unlike the radius handler, the event is raised before AdjustSize is written, so a
            // listener reading _EngDef during the event sees the previous value.
            ProcDefChanged();

            // GetInt32 fits this editor, whose mask has no decimal point and whose designer bounds
            // are -10 to 10 with a step of 1.
            if (_adjustSize.IsValidInput)
                _EngDef.AdjustSize = _adjustSize.GetInt32();
        }

        /// <inheritdoc />
        public void LoadContext(SubPopEngDef aDef,
            bool readOnly, JobType jt,
            User currentUser,
            bool analyzeColor1, string color1Name,
            bool analyzeColor2, string color2Name,
            bool analyzeColor3, string color3Name)
        {
            this._ReadOnly = readOnly;
            // The definition is stored, not copied, so every later handler edit mutates the
            // caller's SubPopEngDef object.
            this._EngDef = aDef;

            this._analyzeColor1 = analyzeColor1;
            if (this._analyzeColor1)
                this._color1Name = color1Name;

            this._analyzeColor2 = analyzeColor2;
            if (this._analyzeColor2)
                this._color2Name = color2Name;

            this._analyzeColor3 = analyzeColor3;
            if (this._analyzeColor3)
                this._color3Name = color3Name;

            this._JobType = jt;
            this._currentUser = currentUser;

            // Handlers are detached while the controls are filled, so the SetFloat, SetInt and
            // LoadContext calls below neither write back into _EngDef nor raise ProcDefChanged
            // during loading.
            StopObservingEvents();
            try
            {
                // Layout is suspended while row heights and visibility change; the finally block
                // resumes it even if InitParams throws, though StartObservingEvents is then
                // skipped and the handlers stay detached.
                _layoutControl.SuspendLayout();

                InitParams();
                InitCleanup();
                // InitFilters must run before the height loop, because it rewrites row 3's height.
                InitFilters();

                // Size the control to the sum of the layout's row heights.

                double totalHeight = 0;
                // Row heights are 240, 70 and 122, plus row 3 as set by InitFilters; with all
                // three colours and 92-pixel panels that is 240+70+122+276 = 708, and with none,
                // 240+70+122+1 = 433.
                for (int rLoop = 0; rLoop < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count; rLoop++)
                {
                    totalHeight += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[rLoop].Height;
                }

                // The cast truncates any fractional part, and the user control's height is then
                // matched to the layout control.
                _layoutControl.Height = (int) totalHeight;
                Height = _layoutControl.Height;
            }
            finally
            {
                _layoutControl.ResumeLayout();
            }

            StartObservingEvents();
        }

        private void InitParams()
        {
            // The null check comes first in InitParams, so it also protects InitCleanup and
            // InitFilters, which dereference _EngDef without checking.
            if (_EngDef == null)
                throw new UnexpectedCaseException(
                    "SubPop EngDef should not be null because jobtype supports phase training.");

            _parametersLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The designer bounds this spin edit to 10–1500 with a step of 5.
            _radiusSpinEdit.SetFloat(_EngDef.ObjectSize_um);

            // Each slider receives the current value plus a setter that writes straight into
            // _EngDef, which is why slider events need only be forwarded.
            _thresholdSlider.LoadContext(_EngDef.ObjectThreshold,
                x => { _EngDef.ObjectThreshold = x; });

            _smoothingSlider.LoadContext(_EngDef.SmoothingStrength,
                x => { _EngDef.SmoothingStrength = x; });

            _edgeSensitivitySlider.LoadContext(_EngDef.EdgeSensitivity,
                x => { _EngDef.EdgeSensitivity = x; });
        }

        /// <summary>
        /// Walks up the Parent chain until it reaches a NavBarGroupControlContainer, then sets that
        /// group's client height to this control's Bottom; if no such ancestor exists, it stops
        /// silently at the top.
        /// </summary>
        private void ResizeContainingGroup(Control parent, int heightChange)
        {
            if (parent == null)
                return;

            if (parent is NavBarGroupControlContainer navBarContainer)
            {
                navBarContainer.OwnerGroup.GroupClientHeight = Bottom;
            }
            else
            {
                ResizeContainingGroup(parent.Parent, heightChange);
            }
        }

        private void InitCleanup()
        {
            // Writes the stored adjust size into the spin edit, whose designer range is -10 to 10.
            _adjustSize.SetInt(_EngDef.AdjustSize);
        }

        private void InitFilters()
        {
            var filters = _EngDef.ObjectFilters;

            // All eight editors are loaded whatever the channel flags are, so hidden channels
            // still show and keep their stored ranges.
            _Area.LoadContext(filters.Area.Min.Value, filters.Area.Max.Value, this._ReadOnly);
            _Eccentricity.LoadContext(filters.Eccentricity.Min.Value, filters.Eccentricity.Max.Value, this._ReadOnly);

            _color1IntensityMinMax.LoadContext(filters.FLR1IntegratedIntensity.Min.Value,
                filters.FLR1IntegratedIntensity.Max.Value, this._ReadOnly);
            _color2IntensityMinMax.LoadContext(filters.FLR2IntegratedIntensity.Min.Value,
                filters.FLR2IntegratedIntensity.Max.Value, this._ReadOnly);
            _color3IntensityMinMax.LoadContext(filters.FLR3IntegratedIntensity.Min.Value,
                filters.FLR3IntegratedIntensity.Max.Value, this._ReadOnly);
            _color1MeanMinMax.LoadContext(filters.FLR1MeanIntensity.Min.Value, filters.FLR1MeanIntensity.Max.Value,
                this._ReadOnly);
            _color2MeanMinMax.LoadContext(filters.FLR2MeanIntensity.Min.Value, filters.FLR2MeanIntensity.Max.Value,
                this._ReadOnly);
            _color3MeanMinMax.LoadContext(filters.FLR3MeanIntensity.Min.Value, filters.FLR3MeanIntensity.Max.Value,
                this._ReadOnly);

            // Counts analysed channels; for example, colour 1 and colour 3 analysed gives 2.
            var numAvailableColors = (_analyzeColor1 ? 1 : 0) + (_analyzeColor2 ? 1 : 0) + (_analyzeColor3 ? 1 : 0);


            // Sums only the visible panel heights; in the same example, 92 + 92 = 184.
            var visiblePanelHeight = (_analyzeColor1 ? 1 : 0) * _color1Panel.Height +
                                     (_analyzeColor2 ? 1 : 0) * _color2Panel.Height +
                                     (_analyzeColor3 ? 1 : 0) * _color3Panel.Height;

            // Keep a minimal row height when no panels are visible.
            if (visiblePanelHeight < 1)
                visiblePanelHeight = 1;

            // With no analysed channels the row's item is hidden, while the row itself is still
            // set to the 1-pixel minimum below.
            _optionalFilterLayoutControlItem.Visibility = numAvailableColors == 0
                ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // _optionalFiltersRowIndex is 3, matching the RowIndex the designer gives
            // _optionalFilterLayoutControlItem; the row is forced to Absolute so the pixel height
            // takes effect.
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[_optionalFiltersRowIndex].SizeType =
                SizeType.Absolute;
            _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[_optionalFiltersRowIndex].Height =
                visiblePanelHeight;

            // FlowLayoutPanel skips invisible controls, so the remaining panels stack without
            // gaps, matching the summed row height.
            _color1Panel.Visible = _analyzeColor1;
            if (_analyzeColor1)
            {
                // Replaces the designer's placeholder text; a channel named "Red" gives "Red Mean
                // Intensity:".
                _color1MeanLabel.Text = _color1Name + " Mean Intensity:";
                _color1IntensityLabel.Text = _color1Name + " Integrated Intensity:";
            }

            _color2Panel.Visible = _analyzeColor2;
            if (_analyzeColor2)
            {
                _color2MeanLabel.Text = _color2Name + " Mean Intensity:";
                _color2IntensityLabel.Text = _color2Name + " Integrated Intensity:";
            }

            _color3Panel.Visible = _analyzeColor3;
            if (_analyzeColor3)
            {
                _color3MeanLabel.Text = _color3Name + " Mean Intensity:";
                _color3IntensityLabel.Text = _color3Name + " Integrated Intensity:";
            }
        }

        /// <inheritdoc />
        public bool ValidPreview()
        {
            // Always returns true; invalid spin-edit text is filtered only in the change handlers,
            // which skip writing it to the model.
            return true;
        }

        /// <inheritdoc />
        public bool ValidSave()
        {
            // Also returns true unconditionally, so this editor never blocks a save.
            return true;
        }
    }
} //end namespace
