/*
 * Loads a spheroid definition into the channels editor as up to four channels in fixed order:
 * bright-field when the definition analyses phase, then colours 1, 2 and 3 for each one it
 * analyses. The bright-field editor is injected and reused, while the colour editors are created
 * anew on every load. Each channel's object name is read and written through lambdas on the
 * definition.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Win.Analysis.Spheroid
{
    /// <summary>
    /// Editor of the spheroid definitions (growth and invasion): the bright-field channel editor
    /// handed in for the analysis type, then one colour editor per analysed colour.
    /// </summary>
    public class SphProcDefEditor : ChannelsProcDefEditor
    {
        private readonly BrightFieldProcDefChannelEditor _brightFieldEditor;

        public SphProcDefEditor(BrightFieldProcDefChannelEditor brightFieldEditor)
        {
            _brightFieldEditor = brightFieldEditor;
        }

        public void LoadContext(SphBaseProcDef pd, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice)
        {
            BeginLoad(pd, isReadOnly, showCollapseButton);

            if (pd.AnalyzesPhase)
            {
                // The bright-field editor is told which colours are analysed, and their
                // descriptions, even though those colours get channels of their own below.
                _brightFieldEditor.LoadContext(pd.EngineDef, isReadOnly, pd.JobType, currentUser,
                    pd.AnalyzesColor1, pd.Color1Description, pd.AnalyzesColor2, pd.Color2Description,
                    pd.AnalyzesColor3, pd.Color3Description);
                // The name is editable only when the caller allows it and this bright-field editor
                // supports user naming.
                AddChannel(pd.BrightFieldTitle, _brightFieldEditor,
                    allowObjNamesEdit && _brightFieldEditor.SupportsUserBrightfieldObjectNaming,
                    () => pd.PhaseObjectName, n => pd.PhaseObjectName = n);
            }

            // Segmentation types, colour engine definitions and object names are looked up once
            // and shared by all colour editors.
            var segTypes = pd.GetSupportedSegmentationTypes(isSolletraOwnedDevice);
            var colors = pd.EngineDef.ColorEngDefs;
            var names = pd.ColorObjectNames;
            // For a definition that analyses colours 1 and 3 only, the channels are bright-field
            // (when phase is analysed), colour 1, then colour 3.
            if (pd.AnalyzesColor1)
            {
                var c1 = new BasicColorProcDefImageChannelEditor();
                c1.LoadContext(colors.Color1, isReadOnly, segTypes);
                AddChannel(pd.Color1Title, c1, allowObjNamesEdit, () => names.Color1.ObjectName, n => names.Color1.ObjectName = n);
            }
            if (pd.AnalyzesColor2)
            {
                var c2 = new BasicColorProcDefImageChannelEditor();
                c2.LoadContext(colors.Color2, isReadOnly, segTypes);
                AddChannel(pd.Color2Title, c2, allowObjNamesEdit, () => names.Color2.ObjectName, n => names.Color2.ObjectName = n);
            }
            if (pd.AnalyzesColor3)
            {
                var c3 = new BasicColorProcDefImageChannelEditor();
                c3.LoadContext(colors.Color3, isReadOnly, segTypes);
                AddChannel(pd.Color3Title, c3, allowObjNamesEdit, () => names.Color3.ObjectName, n => names.Color3.ObjectName = n);
            }
        }
    }
}
