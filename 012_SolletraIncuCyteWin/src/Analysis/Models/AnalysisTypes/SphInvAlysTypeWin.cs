/*
 * Adapts the spheroid invasion job type to the launch UI, using the base class's basic
 * channel-selection control. The settings editor is the spheroid editor type, made specific to
 * invasion by the invasion brightfield channel editor given to its constructor. It is then loaded
 * with the SphInvProcDef and the display flags.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.Spheroid;
using Solletra.IncuCyte.Win.Analysis.Spheroid.Invasion.SegmentPhase;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SphInvAlysTypeWin : AlysTypeWin
    {
        public override JobType AlysType => JobTypeCode.SpheroidInvasion.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // Example: display name X gives "The X requires at least one channel to be selected
            // for analysis."; no vessel state is consulted.
            return "The " + AlysType.DisplayName + " requires at least one channel to be selected for analysis.";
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
            // A ProcDef of any other type throws InvalidCastException.
            var pd = (SphInvProcDef)procDef;
            // The invasion-specific channel editor is injected here, and a new one is made on
            // every call.
            var ed = new SphProcDefEditor(new SphInvBrightFieldProcDefImageChannelEditor());

            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.Spheroid_Invasion_Image_1;
            yield return Resources.Spheroid_Invasion_Image_2;
            yield return Resources.Spheroid_Invasion_Image_3;
        }
    }
}
