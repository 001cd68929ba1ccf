/*
 * Binds a bright-field editing panel to the bright-field part of a spheroid invasion definition:
 * two threshold editors, two cleanup spin edits, and two matching sets of min/max filters, one for
 * the whole object and one for invading cells. LoadContext stores the definition and colour flags,
 * then detaches all handlers. It fills every control from the model, hides the panels of colours
 * that are not analysed and shrinks their accordion containers, sizes itself from the table rows,
 * and finally reattaches the handlers. After that, each control change raises ProcDefChanged and
 * writes the value back into the shared _EngDef object. Accordion expand and collapse events, and
 * OnLoad, recompute the control height from group header heights plus the heights of expanded
 * content containers.
 */
using DevExpress.XtraNavBar;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.Win.Controls;
using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using DevExpress.XtraBars.Navigation;

namespace Solletra.IncuCyte.Win.Analysis.Spheroid.Invasion.SegmentPhase
{
    public partial class SphInvBrightFieldProcDefImageChannelEditor : BrightFieldProcDefChannelEditor, IProcDefChannelEditor
    {
        /// <summary>
        /// Bright-field settings taken from the definition passed to LoadContext. Every change
        /// handler writes user edits straight into this object and dereferences it, so events must
        /// only be observed after LoadContext has set it.
        /// </summary>
        private SphInvBrightFieldEngDef _EngDef;
        private IncuCyte.Models.Domain.Jobs.JobType _JobType;
        /// <summary>
        /// Passed to every child editor's LoadContext and to the cleanup spin edits' ReadOnly
        /// property on each load.
        /// </summary>
        private bool _ReadOnly;
        /// <summary>
        /// These flags decide which colour panels InitFilters shows and how much it shrinks the two
        /// filter containers.
        /// </summary>
        bool _analyzeColor1, _analyzeColor2, _analyzeColor3;
        /// <summary>
        /// A name is only overwritten when its colour is analysed, so a disabled colour keeps
        /// whatever name an earlier load stored. The names build the panel label texts.
        /// </summary>
        string _color3Name, _color1Name, _color2Name;
        User _currentUser;
        /// <summary>
        /// Heights of the core and invading filter containers, recorded on the first InitFilters
        /// call and null before it. Every later load restarts from these values, so the shrinking
        /// done for hidden colours never accumulates across loads.
        /// </summary>
        int? _coreContainerBaseHeight, _invadingContainerBaseHeight;

        /// <summary>
        /// The empty delegate initializer means the event is never null, so handlers can call
        /// ProcDefChanged() with no subscriber check.
        /// </summary>
        public override event Action ProcDefChanged = delegate { };

        public override bool SupportsUserBrightfieldObjectNaming => false;
        /// <summary>
        /// The designer fields are used directly, so InitializeComponent, an override, must already
        /// have run before this body. SetBounds takes the upper bound first and the lower second,
        /// so area runs from 0 to AreaNudUpperBound in steps of 5.
        /// </summary>
        public SphInvBrightFieldProcDefImageChannelEditor()
        {
            // Area controls.
            _coreArea.SetBounds(IncuCyteConstants.AreaNudUpperBound, Decimal.Zero);
            _coreArea.SetIncrement(5f);

            // Eccentriciy controls.
            _coreEccentricity.SetMode(LookMode.Spin);
            // Eccentricity is limited to 0..1 with spin buttons and a step of 0.05.
            _coreEccentricity.SetBounds(1, 0);
            _coreEccentricity.SetIncrement(0.05f);

            // Color 3 controls.
            _coreColor3IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _coreColor3IntensityMinMax.SetIncrement(20);
            // Mean-intensity editors only get a step of 5 and no SetBounds call, so their range is
            // whatever MinMaxEditor uses by default. Integrated intensity gets
            // 0..IntegratedIntensityNudUpperBound with a step of 20.
            _coreColor3MeanMinMax.SetIncrement(5);

            // Color 2 controls.
            _coreColor2IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _coreColor2IntensityMinMax.SetIncrement(20);
            _coreColor2MeanMinMax.SetIncrement(5);

            // Color 1 controls.
            _coreColor1IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _coreColor1IntensityMinMax.SetIncrement(20);
            _coreColor1MeanMinMax.SetIncrement(5);

            // Area controls.
            _invadingCellsArea.SetBounds(IncuCyteConstants.AreaNudUpperBound, Decimal.Zero);
            _invadingCellsArea.SetIncrement(5f);

            // Eccentriciy controls.
            _invadingCellsEccentricity.SetMode(LookMode.Spin);
            _invadingCellsEccentricity.SetBounds(1, 0);
            _invadingCellsEccentricity.SetIncrement(0.05f);

            // Color 3 controls.
            _invadingColor3IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _invadingColor3IntensityMinMax.SetIncrement(20);
            _invadingColor3MeanMinMax.SetIncrement(5);

            // Color 2 controls.
            _invadingColor2IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _invadingColor2IntensityMinMax.SetIncrement(20);
            _invadingColor2MeanMinMax.SetIncrement(5);

            // Color 1 controls.
            _invadingColor1IntensityMinMax.SetBounds(IncuCyteConstants.IntegratedIntensityNudUpperBound, 0m);
            _invadingColor1IntensityMinMax.SetIncrement(20);
            _invadingColor1MeanMinMax.SetIncrement(5);

            // This replaces the designer maximum of 100, so the spin edit itself puts no practical
            // upper limit on hole fill.
            _holeFill.MaxValue = Decimal.MaxValue;
            // Both cleanup spin edits show the same super-tip text and title.
            _holeFill.SetSuperTip(UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);

            _adjustSize.SetSuperTip(UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Text, UserMessaging.ZoomInfoBubble.ProcDefs.CleanUpInfo.Title);

            // Each threshold editor gets its own sensitivity info constant and tooltip image
            // resource.
            _invadingCellsBrightfieldParamsEditor.LoadTooltipContext(IncuCyteConstants.Analysis.ProcDefs.Sph.Invasion.InvadingCellsSensitivityInfo, Properties.Resources.InvadingCellsTooltip);
            _wholeSpheroidBrightfieldParamsEditor.LoadTooltipContext(IncuCyteConstants.Analysis.ProcDefs.Sph.Invasion.WholeSpheroidSensitivityInfo, Properties.Resources.WholeSpheroidTooltip);
        }

        /// <summary>
        /// Subscribes every editor to its handler. Calling this twice without StopObservingEvents
        /// attaches each handler twice, so every edit would be written and reported twice.
        /// LoadContext always stops before it starts, which prevents this.
        /// </summary>
        public void StartObservingEvents()
        {
            // Cells
            _coreArea.EditorChanged += _coreArea_EditorChanged;
            _coreEccentricity.EditorChanged += _coreEccentricity_EditorChanged;
            _coreColor3MeanMinMax.EditorChanged += _coreColor3MeanMinMax_EditorChanged;
            _coreColor3IntensityMinMax.EditorChanged += _coreColor3IntensityMinMax_EditorChanged;
            _coreColor2MeanMinMax.EditorChanged += _coreColor2MeanMinMax_EditorChanged;
            _coreColor2IntensityMinMax.EditorChanged += _coreColor2IntensityMinMax_EditorChanged;
            _coreColor1MeanMinMax.EditorChanged += _coreColor1MeanMinMax_EditorChanged;
            _coreColor1IntensityMinMax.EditorChanged += _coreColor1IntensityMinMax_EditorChanged;

            _invadingCellsArea.EditorChanged += _invadingCellsArea_EditorChanged;
            _invadingCellsEccentricity.EditorChanged += _invadingCellsEccentricity_EditorChanged;
            _invadingColor3MeanMinMax.EditorChanged += _invadingColor3MeanMinMax_EditorChanged;
            _invadingColor3IntensityMinMax.EditorChanged += _invadingColor3IntensityMinMax_EditorChanged;
            _invadingColor2MeanMinMax.EditorChanged += _invadingColor2MeanMinMax_EditorChanged;
            _invadingColor2IntensityMinMax.EditorChanged += _invadingColor2IntensityMinMax_EditorChanged;
            _invadingColor1MeanMinMax.EditorChanged += _invadingColor1MeanMinMax_EditorChanged;
            _invadingColor1IntensityMinMax.EditorChanged += _invadingColor1IntensityMinMax_EditorChanged;

            // Cleanup.
            _adjustSize.ValueChanged += _adjustSize_ValueChanged;
            _holeFill.ValueChanged += _holeFill_ValueChanged;

            // Core params editor
            _invadingCellsBrightfieldParamsEditor.ProcDefChanged += _coreBrightFieldParamsEditor_ProcDefChanged;

            // The threshold pairing follows the handlers, not the editor names. The _invadingCells
            // editor feeds CoreThreshAboveBkg, and this _wholeSpheroid editor feeds
            // InvadingCellsThreshAboveBkg. This is the same pairing InitParams uses when loading,
            // so values round-trip to the same editor.
            _wholeSpheroidBrightfieldParamsEditor.ProcDefChanged += _invadingCellsBrightfieldParamsEditor_ProcDefChanged;

            // Accordion events.
            _cellsAccordion.ExpandStateChanged += _cellsAccordion_ExpandStateChanged;
            _segmentationAccordion.ExpandStateChanged += _segmentationAccordion_ExpandStateChanged;

            // Sets the accordion background to this control's own background colour (51, 56, 54)
            // rather than the one the accordion was created with. It is reapplied each time events
            // start.
            _segmentationAccordion.BackColor = Color.FromArgb(51, 56, 54);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sizing runs after the base load so the first height matches the expand state the
            // accordions start with.
            HandleSizing();
        }

        /// <summary>
        /// The height is the segmentation accordion, plus the cells accordion, plus the cleanup
        /// row. With creation sizes, segmentation expanded (50 + 214) and core filters expanded (2
        /// × 50 + 449), plus the 100-pixel cleanup item, gives 264 + 549 + 100 = 913.
        /// </summary>
        private void HandleSizing()
        {
            int newHeight = 0;

            newHeight += GetAccordionHeight(_segmentationAccordion);
            
            newHeight += GetAccordionHeight(_cellsAccordion);

            newHeight += _cleanupLayoutControl.Height;

            Height = newHeight;
            // Marks the root layout group for repaint after the height change.
            _rootLayoutControlGroup.Invalidate();
        }

        /// <summary>
        /// Counts one header of GroupHeight for each top-level element, then adds the content
        /// height of each expanded element. The cells accordion has two elements and no expanded
        /// element, giving 2 × 50 = 100. Expanded elements must have a ContentContainer, and every
        /// element here is given one at creation.
        /// </summary>
        private int GetAccordionHeight(AccordionControl control)
        {
            int newHeight = control.GroupHeight * control.Elements.Count;
            foreach (AccordionControlElement element in control.Elements)
            {
                if (element.Expanded)
                {
                    newHeight += element.ContentContainer.Height;
                }
            }
            return newHeight;
        }


        /// <summary>
        /// Row 0 of the root table has an absolute height, so it has to be set by hand. Expanded
        /// gives 50 + 214 = 264 with creation sizes, and collapsed gives just the 50 header. When
        /// this editor sits inside an outer AccordionContentContainer, that container scrolls to
        /// show the newly opened content.
        /// </summary>
        private void _segmentationAccordion_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            if (e.Element.Expanded)
            {
                _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = _segmentationAccordion.GroupHeight + e.Element.ContentContainer.Height;
                (Parent as AccordionContentContainer)?.ScrollControlIntoView(e.Element.ContentContainer);
            }
            else
            {
                _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[0].Height = _segmentationAccordion.GroupHeight;
            }
            HandleSizing();
            _layoutControl.ResumeLayout();
        }

        /// <summary>
        /// No row height is changed here because row 2 of the root table is AutoSize. Only the
        /// overall height is recomputed, plus the scroll into view on expand.
        /// </summary>
        private void _cellsAccordion_ExpandStateChanged(object sender, ExpandStateChangedEventArgs e)
        {
            if (e.Element.Expanded)
            {
                (Parent as AccordionContentContainer)?.ScrollControlIntoView(e.Element.ContentContainer);
            }
            HandleSizing();
        }

        /// <summary>
        /// Removing a handler that is not attached does nothing in C#, so this is harmless before
        /// the first StartObservingEvents call. That is how LoadContext uses it on the first load.
        /// </summary>
        public void StopObservingEvents()
        {
            // Cells
            _coreArea.EditorChanged -= _coreArea_EditorChanged;
            _coreEccentricity.EditorChanged -= _coreEccentricity_EditorChanged;

            _coreColor3MeanMinMax.EditorChanged -= _coreColor3MeanMinMax_EditorChanged;
            _coreColor3IntensityMinMax.EditorChanged -= _coreColor3IntensityMinMax_EditorChanged;

            _coreColor2MeanMinMax.EditorChanged -= _coreColor2MeanMinMax_EditorChanged;
            _coreColor2IntensityMinMax.EditorChanged -= _coreColor2IntensityMinMax_EditorChanged;

            _coreColor1MeanMinMax.EditorChanged -= _coreColor1MeanMinMax_EditorChanged;
            _coreColor1IntensityMinMax.EditorChanged -= _coreColor1IntensityMinMax_EditorChanged;

            _invadingCellsArea.EditorChanged -= _invadingCellsArea_EditorChanged;
            _invadingCellsEccentricity.EditorChanged -= _invadingCellsEccentricity_EditorChanged;

            _invadingColor3MeanMinMax.EditorChanged -= _invadingColor3MeanMinMax_EditorChanged;
            _invadingColor3IntensityMinMax.EditorChanged -= _invadingColor3IntensityMinMax_EditorChanged;

            _invadingColor2MeanMinMax.EditorChanged -= _invadingColor2MeanMinMax_EditorChanged;
            _invadingColor2IntensityMinMax.EditorChanged -= _invadingColor2IntensityMinMax_EditorChanged;

            _invadingColor1MeanMinMax.EditorChanged -= _invadingColor1MeanMinMax_EditorChanged;
            _invadingColor1IntensityMinMax.EditorChanged -= _invadingColor1IntensityMinMax_EditorChanged;

            // Cleanup.
            _adjustSize.ValueChanged -= _adjustSize_ValueChanged;
            _holeFill.ValueChanged -= _holeFill_ValueChanged;

            _invadingCellsBrightfieldParamsEditor.ProcDefChanged -= _coreBrightFieldParamsEditor_ProcDefChanged;

            _wholeSpheroidBrightfieldParamsEditor.ProcDefChanged -= _invadingCellsBrightfieldParamsEditor_ProcDefChanged;

            _cellsAccordion.ExpandStateChanged -= _cellsAccordion_ExpandStateChanged;
            _segmentationAccordion.ExpandStateChanged -= _segmentationAccordion_ExpandStateChanged;
        }

        #region Event Handlers

        private void _paramsEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke();
        }

        private void _cleanupEditor_ProcDefChanged()
        {
            ProcDefChanged.Invoke();
        }

        /// <summary>
        /// The core and invading editors share one helper, which differs only in the filter set it
        /// writes to.
        /// </summary>
        private void _coreArea_EditorChanged()
        {
            HandleAreaMinMaxChanged(_coreArea, _EngDef.CoreObjectFilters);
        }

        private void _invadingCellsArea_EditorChanged()
        {
            HandleAreaMinMaxChanged(_invadingCellsArea, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// ProcDefChanged is raised first, before the model is written, so a listener that reads
        /// _EngDef synchronously still sees the previous bounds. An unchecked bound becomes null,
        /// meaning no limit. A checked bound with invalid text leaves the stored value untouched.
        /// For example, min checked with invalid text and an old value of 50 stays 50, while max
        /// unchecked becomes null.
        /// </summary>
        private void HandleAreaMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {                    
                    filters.Area.Min.Value = editor.Min.GetFloat();
                }
            }
            else
            {
                filters.Area.Min.Value = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    filters.Area.Max.Value = editor.Max.GetFloat();
                }
            }
            else
            {
                filters.Area.Max.Value = null;
            }
        }

        private void _coreEccentricity_EditorChanged()
        {
            HandleEccentrictyChanged(_coreEccentricity, _EngDef.CoreObjectFilters);
        }

        private void _invadingCellsEccentricity_EditorChanged()
        {
            HandleEccentrictyChanged(_invadingCellsEccentricity, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// This follows the same rules as the area helper. Raise first, null when unchecked, keep
        /// the old value when checked but invalid, and write to the Eccentricity min and max.
        /// </summary>
        private void HandleEccentrictyChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    filters.Eccentricity.Min.Value = editor.Min.GetFloat();
                }
            }
            else
            {
                filters.Eccentricity.Min.Value = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    filters.Eccentricity.Max.Value = editor.Max.GetFloat();
                }
            }
            else
            {
                filters.Eccentricity.Max.Value = null;
            }
        }

        private void _coreColor3IntensityMinMax_EditorChanged()
        {
            HandleColor3IntensityMinMaxChanged(_coreColor3IntensityMinMax, _EngDef.CoreObjectFilters);
        }
        private void _invadingColor3IntensityMinMax_EditorChanged()
        {
            HandleColor3IntensityMinMaxChanged(_invadingColor3IntensityMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// Unlike the area and eccentricity helpers, the colour helpers build min and max in locals
        /// that start at null and always assign both. A checked bound with invalid text therefore
        /// clears the stored bound instead of keeping it. For example, max checked with invalid
        /// text and an old value of 1000 becomes null.
        /// </summary>
        private void HandleColor3IntensityMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;

            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }

            filters.C3IntegratedIntensity.Min.Value = min;
            filters.C3IntegratedIntensity.Max.Value = max;
        }

        private void _coreColor2IntensityMinMax_EditorChanged()
        {
            HandleColor2IntensityMinMaxChanged(_coreColor2IntensityMinMax, _EngDef.CoreObjectFilters);
        }

        private void _invadingColor2IntensityMinMax_EditorChanged()
        {
            HandleColor2IntensityMinMaxChanged(_invadingColor2IntensityMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// This uses the same null-on-invalid rule as the colour 3 helper, and the result goes to
        /// C2IntegratedIntensity.
        /// </summary>
        private void HandleColor2IntensityMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;


            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }

            filters.C2IntegratedIntensity.Min.Value = min;
            filters.C2IntegratedIntensity.Max.Value = max;
        }

        private void _coreColor1IntensityMinMax_EditorChanged()
        {
            HandleColor1IntensityMinMaxChanged(_coreColor1IntensityMinMax, _EngDef.CoreObjectFilters);
        }

        private void _invadingColor1IntensityMinMax_EditorChanged()
        {
            HandleColor1IntensityMinMaxChanged(_invadingColor1IntensityMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// This uses the same rules again for C1IntegratedIntensity; here max is assigned before
        /// min.
        /// </summary>
        private void HandleColor1IntensityMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;

            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }

            filters.C1IntegratedIntensity.Max.Value = max;
            filters.C1IntegratedIntensity.Min.Value = min;
        }

        private void _coreColor3MeanMinMax_EditorChanged()
        {
            HandleColor3MeanMinMaxChanged(_coreColor3MeanMinMax, _EngDef.CoreObjectFilters);
        }

        private void _invadingColor3MeanMinMax_EditorChanged()
        {
            HandleColor3MeanMinMaxChanged(_invadingColor3MeanMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// Mean-intensity helpers use the same null-on-invalid rule as the integrated-intensity
        /// ones and write to C3MeanIntensity.
        /// </summary>
        private void HandleColor3MeanMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;

            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }

            filters.C3MeanIntensity.Min.Value = min;
            filters.C3MeanIntensity.Max.Value = max;
        }

        private void _coreColor2MeanMinMax_EditorChanged()
        {
            HandleColor2MeanMinMaxChanged(_coreColor2MeanMinMax, _EngDef.CoreObjectFilters);
        }

        private void _invadingColor2MeanMinMax_EditorChanged()
        {
            HandleColor2MeanMinMaxChanged(_invadingColor2MeanMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// This is the same as the colour 3 mean helper, with the result going to C2MeanIntensity.
        /// </summary>
        private void HandleColor2MeanMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;

            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }

            filters.C2MeanIntensity.Min.Value = min;
            filters.C2MeanIntensity.Max.Value = max;
        }

        private void _coreColor1MeanMinMax_EditorChanged()
        {
            HandleColor1MeanMinMaxChanged(_coreColor1MeanMinMax, _EngDef.CoreObjectFilters);
        }

        private void _invadingColor1MeanMinMax_EditorChanged()
        {
            HandleColor1MeanMinMaxChanged(_invadingColor1MeanMinMax, _EngDef.InvadingCellsFilters);
        }

        /// <summary>
        /// This is the same as the other mean helpers, with the result going to C1MeanIntensity.
        /// </summary>
        private void HandleColor1MeanMinMaxChanged(MinMaxEditor editor, SphBrightFieldObjectFilters filters)
        {
            ProcDefChanged();
            float? min = null;
            float? max = null;

            if (editor.MinChecked)
            {
                if (editor.Min.IsValidInput)
                {
                    min = editor.Min.GetFloat();
                }
            }
            else
            {
                min = null;
            }

            if (editor.MaxChecked)
            {
                if (editor.Max.IsValidInput)
                {
                    max = editor.Max.GetFloat();
                }
            }
            else
            {
                max = null;
            }
            filters.C1MeanIntensity.Min.Value = min;
            filters.C1MeanIntensity.Max.Value = max;
        }

        /// <summary>
        /// Subscribed on the _invadingCells editor and reads back from that same editor. Unlike the
        /// filter handlers, the model is updated before ProcDefChanged is raised.
        /// </summary>
        private void _coreBrightFieldParamsEditor_ProcDefChanged()
        {
            _EngDef.CoreThreshAboveBkg = _invadingCellsBrightfieldParamsEditor.ThreshAboveBkg;
            ProcDefChanged();
        }

        /// <summary>
        /// Subscribed on the _wholeSpheroid editor, whose value is stored as
        /// InvadingCellsThreshAboveBkg, again before notifying.
        /// </summary>
        private void _invadingCellsBrightfieldParamsEditor_ProcDefChanged()
        {
            _EngDef.InvadingCellsThreshAboveBkg = _wholeSpheroidBrightfieldParamsEditor.ThreshAboveBkg;
            ProcDefChanged();
        }

        /// <summary>
        /// ProcDefChanged fires even when the text is invalid. In that case HoleFillArea keeps its
        /// previous value.
        /// </summary>
        private void _holeFill_ValueChanged()
        {
            ProcDefChanged();
            if (_holeFill.IsValidInput)
            {
                _EngDef.HoleFillArea = _holeFill.GetFloat();
            }
        }

        /// <summary>
        /// The spin edit is integer-only, with a step of 1 and a range of -10..10 set at creation.
        /// Invalid text keeps the previous SizeAdjustment, but the change is still reported.
        /// </summary>
        private void _adjustSize_ValueChanged()
        {
            ProcDefChanged();
            if (_adjustSize.IsValidInput)
            {
                _EngDef.SizeAdjustment = _adjustSize.GetInt32();
            }
        }
        #endregion

        /// <summary>
        /// Can be called repeatedly with different definitions and colour flags. Each call fully
        /// reloads the controls and rebuilds the hidden-panel layout.
        /// </summary>
        public override void LoadContext(SphBaseEngDef aDef, bool readOnly, JobType jt, User currentUser, bool analyzeColor1, string color1Name, bool analyzeColor2, string color2Name, bool analyzeColor3, string color3Name)
        {
            _ReadOnly = readOnly;
            // An SphBaseEngDef that is not an SphInvEngDef gives null from the as cast. It is
            // asserted here, and the next line dereferences it.
            var def = aDef as SphInvEngDef;
            SnAssert.NotNull(def);
            _EngDef = def.BrightField;

            _analyzeColor1 = analyzeColor1;
            // When a colour is not analysed, only its flag changes and the stored name is left
            // alone.
            if (_analyzeColor1)
            {
                _color1Name = color1Name;
            }

            _analyzeColor2 = analyzeColor2;
            if(_analyzeColor2)
            {
                _color2Name = color2Name;
            }

            _analyzeColor3 = analyzeColor3;
            if(_analyzeColor3)
            {
                _color3Name = color3Name;
            }

            _JobType = jt;
            _currentUser = currentUser;

            // Handlers are detached before the controls are filled, so loading values does not run
            // handlers that write back into _EngDef and raise ProcDefChanged. This also keeps a
            // reload from stacking duplicate subscriptions.
            StopObservingEvents();
            try
            {
                // Layout is suspended during the bulk changes and resumed in the finally block
                // even if an Init step throws.
                _layoutControl.SuspendLayout();

                // InitParams runs first because it throws when BrightField is null, before
                // InitCleanup and InitFilters dereference _EngDef.
                InitParams();
                InitCleanup();
                InitFilters();
                // Sums the table row heights to size the layout control and this control. With
                // creation rows that is 253 + 100 + 497 = 850. Row 0 may already have been changed
                // to 264 or 50 by the segmentation expand handler.
                double totalHeight = 0;
                for (int i = 0; i < _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.Count; ++i)
                {
                    totalHeight += _rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions[i].Height;
                }
                _layoutControl.Height = (int)totalHeight;
                Height = _layoutControl.Height;                
            }
            finally
            {
                // If an Init step throws, layout is still resumed. StartObservingEvents is not
                // reached, though, so the editors stay detached.
                _layoutControl.ResumeLayout();
            }

            // Handlers are reattached only after every control holds the loaded values.
            StartObservingEvents();
        }

        private void InitParams()
        {
            if (_EngDef == null)
            {
                throw new UnexpectedCaseException("Phase params should not be null when jobtype supports phase training.");
            }

            // The _invadingCells editor shows CoreThreshAboveBkg and the _wholeSpheroid editor
            // shows InvadingCellsThreshAboveBkg, matching the change handlers.
            _invadingCellsBrightfieldParamsEditor.LoadContext(_EngDef.CoreThreshAboveBkg, _ReadOnly, _currentUser);
            _wholeSpheroidBrightfieldParamsEditor.LoadContext(_EngDef.InvadingCellsThreshAboveBkg, _ReadOnly, _currentUser);
        }

        private void ResizeContainingGroup(Control parent, int heightChange)
        {
            if (parent == null)
            {
                return;
            }
            var navControl = parent as NavBarGroupControlContainer;
            if (navControl == null)
            {
                ResizeContainingGroup(parent.Parent, heightChange);
            }
            else
            {
                navControl.OwnerGroup.GroupClientHeight = this.Bottom;
            }
        }

        /// <summary>
        /// Loads the stored size adjustment and hole fill area, then locks both spin edits when the
        /// load is read-only.
        /// </summary>
        private void InitCleanup()
        {
            _adjustSize.SetInt(_EngDef.SizeAdjustment);
            _holeFill.SetFloat(_EngDef.HoleFillArea);
            _adjustSize.Properties.ReadOnly = _ReadOnly;
            _holeFill.Properties.ReadOnly = _ReadOnly;
        }

        /// <summary>
        /// Loads all sixteen min/max editors from the two filter sets, then shows or hides the
        /// colour panels. It then resizes the containers and inner layout controls to fit only the
        /// visible panels.
        /// </summary>
        private void InitFilters()
        {
            _coreArea.LoadContext(_EngDef.CoreObjectFilters.Area.Min.Value, _EngDef.CoreObjectFilters.Area.Max.Value, _ReadOnly);
            _coreEccentricity.LoadContext(_EngDef.CoreObjectFilters.Eccentricity.Min.Value, _EngDef.CoreObjectFilters.Eccentricity.Max.Value, _ReadOnly);

            _coreColor1IntensityMinMax.LoadContext(_EngDef.CoreObjectFilters.C1IntegratedIntensity.Min.Value, _EngDef.CoreObjectFilters.C1IntegratedIntensity.Max.Value, _ReadOnly);
            _coreColor2IntensityMinMax.LoadContext(_EngDef.CoreObjectFilters.C2IntegratedIntensity.Min.Value, _EngDef.CoreObjectFilters.C2IntegratedIntensity.Max.Value, _ReadOnly);
            _coreColor3IntensityMinMax.LoadContext(_EngDef.CoreObjectFilters.C3IntegratedIntensity.Min.Value, _EngDef.CoreObjectFilters.C3IntegratedIntensity.Max.Value, _ReadOnly);

            _coreColor1MeanMinMax.LoadContext(_EngDef.CoreObjectFilters.C1MeanIntensity.Min.Value, _EngDef.CoreObjectFilters.C1MeanIntensity.Max.Value, _ReadOnly);
            _coreColor2MeanMinMax.LoadContext(_EngDef.CoreObjectFilters.C2MeanIntensity.Min.Value, _EngDef.CoreObjectFilters.C2MeanIntensity.Max.Value, _ReadOnly);
            _coreColor3MeanMinMax.LoadContext(_EngDef.CoreObjectFilters.C3MeanIntensity.Min.Value, _EngDef.CoreObjectFilters.C3MeanIntensity.Max.Value, _ReadOnly);

            _invadingCellsArea.LoadContext(_EngDef.InvadingCellsFilters.Area.Min.Value, _EngDef.InvadingCellsFilters.Area.Max.Value, _ReadOnly);
            _invadingCellsEccentricity.LoadContext(_EngDef.InvadingCellsFilters.Eccentricity.Min.Value, _EngDef.InvadingCellsFilters.Eccentricity.Max.Value, _ReadOnly);

            _invadingColor3IntensityMinMax.LoadContext(_EngDef.InvadingCellsFilters.C3IntegratedIntensity.Min.Value, _EngDef.InvadingCellsFilters.C3IntegratedIntensity.Max.Value, _ReadOnly);
            _invadingColor2IntensityMinMax.LoadContext(_EngDef.InvadingCellsFilters.C2IntegratedIntensity.Min.Value, _EngDef.InvadingCellsFilters.C2IntegratedIntensity.Max.Value, _ReadOnly);
            _invadingColor1IntensityMinMax.LoadContext(_EngDef.InvadingCellsFilters.C1IntegratedIntensity.Min.Value, _EngDef.InvadingCellsFilters.C1IntegratedIntensity.Max.Value, _ReadOnly);

            _invadingColor3MeanMinMax.LoadContext(_EngDef.InvadingCellsFilters.C3MeanIntensity.Min.Value, _EngDef.InvadingCellsFilters.C3MeanIntensity.Max.Value, _ReadOnly);
            _invadingColor2MeanMinMax.LoadContext(_EngDef.InvadingCellsFilters.C2MeanIntensity.Min.Value, _EngDef.InvadingCellsFilters.C2MeanIntensity.Max.Value, _ReadOnly);
            _invadingColor1MeanMinMax.LoadContext(_EngDef.InvadingCellsFilters.C1MeanIntensity.Min.Value, _EngDef.InvadingCellsFilters.C1MeanIntensity.Max.Value, _ReadOnly);
            int heightChange = (_analyzeColor1 ? 1 : 0) * _color2Panel.Height + (_analyzeColor2 ? 1 : 0) * _color1Panel.Height + (_analyzeColor3 ? 1 : 0) * _color1Panel.Height;
            // The first call records the container heights before any shrinking, which are 449 and
            // 416 at creation.
            if (_coreContainerBaseHeight == null)
            {
                _coreContainerBaseHeight = _coreAccordionContentContainer1.Height;
                _invadingContainerBaseHeight = _invadingAccordionContentContainer2.Height;
            }
            // Both containers are reset to their base heights on every call, so the subtractions
            // below always start from the full size.
            _coreAccordionContentContainer1.Height = _coreContainerBaseHeight.Value;
            _invadingAccordionContentContainer2.Height = _invadingContainerBaseHeight.Value;
            // For an analysed colour, the label texts are built from the colour name and its
            // panels are shown in both filter groups.
            if (_analyzeColor1)
            {
                _coreColor1MeanLabel.Text = _invadingColor1MeanLabel.Text = _color1Name + " Mean Intensity:";
                _coreColor1IntensityLabel.Text = _invadingColor1IntensityLabel.Text = _color1Name + " Integrated Intensity:";
                _coreColor1LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                _invadingColor1LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                _coreColor1LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                _invadingColor1LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // A hidden colour shrinks each container by the height of its colour-1 layout
                // item.
                _coreAccordionContentContainer1.Height -= _coreColor1LayoutItem.Height;
                _invadingAccordionContentContainer2.Height -= _invadingColor1LayoutItem.Height;
            }

            if (_analyzeColor2)
            {
                _invadingColor2MeanLabel.Text = _coreColor2MeanLabel.Text = _color2Name + " Mean Intensity:";
                _invadingColor2IntensityLabel.Text = _coreColor2IntensityLabel.Text = _color2Name + " Integrated Intensity:";
                _coreColor2LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                _invadingColor2LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                _coreColor2LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                _invadingColor2LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Each hidden colour subtracts the colour-1 item height from both containers. With
                // creation heights of 449 and 109, hiding colours 2 and 3 leaves the core
                // container at 449 − 2 × 109 = 231.
                _coreAccordionContentContainer1.Height -= _coreColor1LayoutItem.Height;
                _invadingAccordionContentContainer2.Height -= _invadingColor1LayoutItem.Height;
            }

            if (_analyzeColor3)
            {
                _invadingColor3MeanLabel.Text = _coreColor3MeanLabel.Text = _color3Name + " Mean Intensity:";
                _invadingColor3IntensityLabel.Text = _coreColor3IntensityLabel.Text = _color3Name + " Integrated Intensity:";
                _coreColor3LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                _invadingColor3LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                _coreColor3LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                _invadingColor3LayoutItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                _coreAccordionContentContainer1.Height -= _coreColor1LayoutItem.Height;
                _invadingAccordionContentContainer2.Height -= _invadingColor1LayoutItem.Height;
            }

            // The inner layout controls are sized to their containers and laid out again, so the
            // flow groups close the gaps left by hidden items.
            _coreFiltersLayoutControl.Height = _coreAccordionContentContainer1.Height;
            _invadingCellsFiltersLayoutControl.Height = _invadingAccordionContentContainer2.Height;

            _coreFiltersLayoutControl.PerformLayout();
            _invadingCellsFiltersLayoutControl.PerformLayout();
        }
    }
}
