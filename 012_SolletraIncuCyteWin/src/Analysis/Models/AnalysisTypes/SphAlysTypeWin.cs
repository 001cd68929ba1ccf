/*
 * Supplies the spheroid-analysis behaviour of the image-channel step and the process-definition
 * editor. It keeps the base channel-selection handling and adds a fixed channel description built
 * from the job type's display name. It also builds the spheroid process-definition editor with a
 * bright-field channel editor and provides three preview images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.SegmentPhase;
using Solletra.IncuCyte.Win.Properties;
using Solletra.IncuCyte.Win.Analysis.Spheroid;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SphAlysTypeWin : AlysTypeWin
    {

        #region fields and properties

        public override JobType AlysType => JobTypeCode.Spheroid.ToJobType();

        #endregion fields and properties

        #region AlysType specific methods

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // The cube argument plays no part; the text is the same for every cube, e.g.
            // "<DisplayName> analyses require at least one channel to be selected for analysis."
            return AlysType.DisplayName + " analyses require at least one channel to be selected for analysis.";
        }

        public override Control CreateProcDefEditor(
            ProcDef procDef, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice, int? jobVersion
        )
        {
            // The explicit cast throws InvalidCastException when the definition is not a
            // SphProcDef.
            var d = (SphProcDef)procDef;
            // The channel editor is created fresh here and handed to the constructor, so each
            // editor gets its own instance.
            var ctl = new SphProcDefEditor(new SphBrightFieldProcDefImageChannelEditor());
            ctl.LoadContext(d, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);
            return ctl;
        }

        /// <summary>
        /// Iterator method yielding the three spheroid images in order as the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.spheroids_image_1;
            yield return Resources.spheroids_image_2;
            yield return Resources.spheroids_image_3;
        }

        #endregion AlysType specific methods

    }
}
