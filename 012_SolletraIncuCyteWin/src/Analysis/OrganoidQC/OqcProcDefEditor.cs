/*
 * Loads an organoid definition into the channels editor as one bright-field channel. The injected
 * bright-field editor is reused on every load rather than created anew.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Win.Analysis.OrganoidQC
{
    /// <summary>
    /// Editor of the organoid definition, which analyses the bright-field channel only.
    /// </summary>
    public class OqcProcDefEditor : ChannelsProcDefEditor
    {
        private readonly OqcBrightFieldProcDefImageChannelEditor _brightFieldEditor;

        public OqcProcDefEditor(OqcBrightFieldProcDefImageChannelEditor brightFieldEditor)
        {
            _brightFieldEditor = brightFieldEditor;
        }

        public void LoadContext(OqcProcDef pd, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly)
        {
            // BeginLoad comes first. The injected editor is then reloaded with the engine
            // definition and user, and added with its name bound to pd.PhaseObjectName through the
            // lambdas, so edits go straight to the definition.
            BeginLoad(pd, isReadOnly, showCollapseButton);
            _brightFieldEditor.LoadContext(pd.EngineDef, isReadOnly, currentUser);
            AddChannel(pd.OrganoidTitle, _brightFieldEditor, allowObjNamesEdit,
                () => pd.PhaseObjectName, n => pd.PhaseObjectName = n);
        }
    }
}
