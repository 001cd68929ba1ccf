/*
 * Adapts the SSA job type to the launch UI with the base class's basic channel-selection control,
 * a fixed prompt naming the Orange channel, the SSA settings editor and three preview images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SsaAlysTypeWin : AlysTypeWin
    {
        public override JobType AlysType => JobTypeCode.Ssa.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // The text does not depend on the vessel, so no LoadContext override is needed to
            // prepare it.
            return AlysType.DisplayName + " requires the Orange channel to be selected for analysis.";
        }

        public override Control CreateProcDefEditor(ProcDef procDef,
            bool allowObjNamesEdit,
            bool allWell,
            User currentUser,
            bool showCollapseButton,
            bool isReadOnly,
            bool isSolletraOwnedDevice,
            int? jobVersion)
        {
            // Throws InvalidCastException for any ProcDef that is not an SsaProcDef.
            var pd = (SsaProcDef)procDef;
            var ed = new SsaProcDefEditor();

            // Arguments follow this method's own parameter order.
            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            // Deferred, so the three images are read from resources one at a time during
            // enumeration.
            yield return Resources.neuronalactivity_image_1;
            yield return Resources.neuronalactivity_image_2;
            yield return Resources.neuronalactivity_image_3;
        }
    }
}
