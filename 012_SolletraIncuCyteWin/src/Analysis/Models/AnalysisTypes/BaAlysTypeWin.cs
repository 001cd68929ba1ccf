/*
 * Adapts the basic analyzer job type to the launch UI, relying on the base class for the basic
 * channel-selection control and its Basic selections. Its prompt is fixed apart from the display
 * name, and its settings editor is also handed the job version.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class BaAlysTypeWin : AlysTypeWin
    {
        public override JobType AlysType => JobTypeCode.BasicAnalyzer.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // Example: display name X gives "The X requires at least one channel to be selected
            // for analysis."; no vessel state is read.
            return "The " + this.AlysType.DisplayName + " requires at least one channel to be selected for analysis.";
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
            // A ProcDef of another type throws InvalidCastException.
            var pd = (BaProcDef)procDef;
            var ed = new BaProcDefEditor();

            // jobVersion is forwarded unchanged, null included, as the last argument.
            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice,
                jobVersion);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            // A deferred iterator, so images are read from resources only when enumerated.
            yield return Resources.basic_analyzer_image_1;
            yield return Resources.basic_analyzer_image_2;
            yield return Resources.basic_analyzer_image_3;
        }
    }
}
