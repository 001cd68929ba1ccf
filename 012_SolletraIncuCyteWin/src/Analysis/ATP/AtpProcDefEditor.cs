/*
 * Loads an ATP definition into the channels editor as a single colour channel. BeginLoad runs
 * first, then a new image channel editor is loaded from the definition's engine definition, cube
 * and supported segmentation types.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Win.Analysis.ATP
{
    /// <summary>
    /// Editor of the ATP definition: its colour channel editor, whose object name is colour 2's.
    /// </summary>
    public class AtpProcDefEditor : ChannelsProcDefEditor
    {
        public void LoadContext(AtpProcDef pd, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice)
        {
            BeginLoad(pd, isReadOnly, showCollapseButton);
            var editor = new AtpProcDefImageChannelEditor();
            editor.LoadContext(pd.EngineDef, pd.Cube, isReadOnly, pd.GetSupportedSegmentationTypes(isSolletraOwnedDevice), isSolletraOwnedDevice);
            // The lambdas capture this ColorObjectNames object, so later renames in the editor
            // write to colour 2 of the loaded definition.
            var names = pd.ColorObjectNames;
            AddChannel(pd.AtpTitle, editor, allowObjNamesEdit, () => names.Color2.ObjectName, n => names.Color2.ObjectName = n);
        }
    }
}
