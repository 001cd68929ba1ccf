/*
 * Builds the neurite definition's editor by adding one channel editor for each part the definition
 * has switched on: phase neurites, colour neurites and nucleus. Only the phase editor is kept in a
 * field. The training queries the base class exposes are answered from it, with fixed no-training
 * answers when there is none.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Win.Jobs.Neurite
{
    /// <summary>
    /// Editor of the neurite definition: phase neurites (trained on the definition's image
    /// stacks), colour neurites and the nucleus colour, each when the definition analyses it.
    /// Object names are not edited here.
    /// </summary>
    public class NogProcDefEditor : ChannelsProcDefEditor
    {
        private NogPhaseProcDefImageChannelEditor _phaseEditor;

        public void LoadContext(NtProcDef pd, User currentUser, bool isReadOnly, bool showCollapseButton, bool isSolletraOwnedDevice)
        {
            BeginLoad(pd, isReadOnly, showCollapseButton);
            // Cleared on every load, so reloading a definition without phase neurites leaves no
            // editor from the previous one behind.
            _phaseEditor = null;
            // Computed once and shared by the colour neurite and nucleus editors.
            var segTypes = pd.GetSupportedSegmentationTypes(isSolletraOwnedDevice);

            if (pd.PhaseNeuritesOn)
            {
                _phaseEditor = new NogPhaseProcDefImageChannelEditor();
                _phaseEditor.LoadContext(pd, pd.StackSet, pd.GetFilteredPhaseModelTypes(), isReadOnly, currentUser);
                // Only the phase channel writes its name back, into PhaseObjectName. The other
                // channels show their titles and drop any edit.
                AddChannel(pd.PhaseTitle, _phaseEditor, false, () => pd.PhaseObjectName, n => pd.PhaseObjectName = n);
            }
            if (pd.ColorNeuritesOn)
            {
                var neurites = new NogColorNeuriteProcDefImageChannelEditor();
                neurites.LoadContext(pd.EngineDef, isReadOnly, segTypes);
                AddChannel(pd.ColorNeuritesTitle, neurites, false, () => pd.ColorNeuritesTitle, n => { });
            }
            if (pd.NucleusOn)
            {
                var nucleus = new BasicColorProcDefImageChannelEditor();
                nucleus.LoadContext(pd.EngineDef.Nucleus, isReadOnly, segTypes);
                AddChannel(pd.NucleusTitle, nucleus, false, () => pd.NucleusTitle, n => { });
            }
        }

        public override bool PhaseNeedsTraining()
        {
            // Without phase neurites there is nothing to train.
            return _phaseEditor != null && _phaseEditor.PhaseNeedsTraining();
        }

        public override PhaseRetrainingResponse GetPhaseRetrainingResponse()
        {
            // Without phase neurites the answer is always False, and PhaseTrainingStackSet below
            // is null.
            return _phaseEditor != null ? _phaseEditor.GetPhaseRetrainingResponse() : PhaseRetrainingResponse.False;
        }

        public override ProcDefImageStackSet PhaseTrainingStackSet => _phaseEditor?.PhaseTrainingStackSet;
    }
}
