/*
 * Lets the user pick image channels, and decides whether the separate overlap channel step is
 * needed. Overlap and selection changes enable or disable that step in the ProcDef step group,
 * then refresh the position report. On a result that persists state, the step records whether the
 * selection differs from the previous one and stores it. It then clears the overlap channels, or,
 * with exactly two colors, sets the single overlap pair itself.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Win.Analysis.Creation.Contexts;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Steps
{
    public class SelectImageChannelsWizardStep : AnalysisCreationWizardStep
    {
        ISelectImageChannelsWizardStepContext Context;
        SelectImageChannelsWizardStepControl _Control;

        public SelectImageChannelsWizardStep(ISelectImageChannelsWizardStepContext aContext) 
        {
            SnAssert.NotNull(aContext);
            Context = aContext;
            _Control = new SelectImageChannelsWizardStepControl();
            _Control.OverlapChanged += _Control_OverlapChanged;
            _Control.SelectionChanged += _Control_SelectionChanged;
        }

        private void _Control_OverlapChanged(object sender, EventArgs e)
        {
            // Turning overlap on enables the overlap step, and turning it off disables it.
            SetOverlapStepIsEnabled(_Control.IsOverlap);
            Context.MainForm.RefreshPositionReport();
        }

        private void _Control_SelectionChanged(object sender, EventArgs e)
        {
            if (_Control.IsOverlap)
            {
                // With overlap on, the overlap step is needed only for more than two colors; with
                // two, OnDidIt picks the pair. When overlap is off, a selection change leaves the
                // step state alone.
                SetOverlapStepIsEnabled(_Control.SelectedColorCount > 2);
            }
            // The refresh keeps the shown step count in line with the newly enabled or disabled
            // step.
            Context.MainForm.RefreshPositionReport();
        }

        public override Control GetControl()
        {
            return _Control;
        }

        protected override void DoItIfEnabled()
        {
            _Control.LoadContext(
                Context.SelectedScanVessel,
                Context.SelectedAlysJobType,
                Context.ChannelSelections,
                Context.Api);

            // Each run starts with the overlap step disabled until the control raises one of its
            // change events.
            SetOverlapStepIsEnabled(false);
        }
        
        protected override void OnDidIt()
        {
            if (Result.PersistState)
            {
                var newValues = _Control.GetSelections();
                // A first selection, where the previous value is null, counts as unchanged; only a
                // differing earlier selection sets the flag.
                var hasChannelSelectionChanged = (ImageChannelSelections.HasEqualValues(Context.ChannelSelections, newValues) == false) && (Context.ChannelSelections != null);
                Context.HasChannelSelectionChanged = hasChannelSelectionChanged;
                // From here on, the context and newValues hold the same selections object.
                Context.ChannelSelections = newValues;

                if (!_Control.IsOverlap)
                {
                    // With overlap off, any overlap channels are cleared; a null Basic is skipped.
                    Context.ChannelSelections.Basic?.ResetOverlapChannels();
                }

                // The pair is inferred from the two chosen channels and tested in the order 1+2,
                // 2+3, 1+3. For example, C2 and C3 give Overlap23. If no pair matches, an empty
                // list is set.
                if (_Control.IsOverlap && _Control.SelectedColorCount == 2)
                {
                    List<OverlapChannelType> ovTypes = new List<OverlapChannelType>();

                    if (newValues.Basic.C1Yes && newValues.Basic.C2Yes)
                    {
                        ovTypes.Add(new Overlap12ChannelType());
                    }
                    else if (newValues.Basic.C2Yes && newValues.Basic.C3Yes)
                    {
                        ovTypes.Add(new Overlap23ChannelType());
                    }
                    else if (newValues.Basic.C1Yes && newValues.Basic.C3Yes)
                    {
                        ovTypes.Add(new Overlap13ChannelType());
                    }

                    Context.ChannelSelections.Basic.SetOverlapChannels(ovTypes);
                }
            }

            base.OnDidIt();
        }

        void SetOverlapStepIsEnabled(bool isEnabled)
        {
            // The step is named by its full type name, the same form the enumerator's GoTo
            // matches.
            string overlapStepName = typeof(SelectOverlapChannelsWizardStep).ToString();
            Context.CreateNewProcDefStepGroup.SetStepEnabled(overlapStepName, isEnabled);
        }
    }
}
