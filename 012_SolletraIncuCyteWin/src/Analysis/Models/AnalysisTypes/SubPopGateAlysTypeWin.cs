/*
 * Adapts the sub-population gating job type to the launch UI. It inherits the basic
 * channel-selection control, returns an empty prompt and no preview images, and builds the gating
 * settings editor from a SubPopGatingProcDef.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Win.Properties;
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SubPopGateAlysTypeWin : AlysTypeWin
    {
        public override JobType AlysType => JobTypeCode.SubPopGating.ToJobType();

        public override Control CreateProcDefEditor(ProcDef procDef,
            bool allowObjNamesEdit,
            bool allWell,
            User currentUser,
            bool showCollapseButton,
            bool isReadOnly,
            bool isSolletraOwnedDevice,
            int? jobVersion)
        {
            // Any ProcDef other than a SubPopGatingProcDef throws InvalidCastException here.
            var pd = (SubPopGatingProcDef)procDef;
            var ed = new SubPopGatingProcDefEditor();

            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            // Returns an empty list, so callers enumerating images get no items rather than null.
            return new List<Image>();
        }

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // An empty string rather than null, so callers can use the text without a null check.
            return string.Empty;
        }
    }
}
