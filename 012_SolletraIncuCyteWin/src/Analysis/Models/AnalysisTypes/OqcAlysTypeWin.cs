/*
 * Adapts the organoid QC job type to the launch UI through the base class's basic
 * channel-selection control. Its prompt is fixed apart from the display name. Its settings editor
 * is built with a brightfield image-channel editor passed to the constructor before the ProcDef is
 * loaded.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.OrganoidQC;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class OqcAlysTypeWin : AlysTypeWin
    {
        public override JobType AlysType => JobTypeCode.OrganoidQC.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // Example: display name X gives "The Phase + Brightfield channel is required for X
            // analysis."; no vessel state is read.
            return "The Phase + Brightfield channel is required for " + AlysType.DisplayName + " analysis.";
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
            // Throws InvalidCastException if procDef is not an OqcProcDef.
            var pd = (OqcProcDef)procDef;
            // A new channel editor is created on each call and handed to the settings editor, so
            // each returned editor has its own.
            var ed = new OqcProcDefEditor(new OqcBrightFieldProcDefImageChannelEditor());

            // This editor's LoadContext takes six arguments, ending at the read-only flag.
            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.Organoid_image_1;
            yield return Resources.Organoid_image_2;
            yield return Resources.Organoid_image_3;
        }
    }
}
