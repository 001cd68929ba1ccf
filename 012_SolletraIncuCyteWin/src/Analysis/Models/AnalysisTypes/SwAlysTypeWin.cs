/*
 * Supplies the scratch-wound behaviour of the image-channel step and the process-definition
 * editor. LoadContext records whether the vessel has a collected color channel before delegating
 * to the base loading. The channel description reads that flag, so LoadContext must run first for
 * it to mention color channels. It also builds the scratch-wound editor and provides three preview
 * images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.ScratchWound;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SwAlysTypeWin : AlysTypeWin
    {

        #region fields and properties

        /// <summary>
        /// Defaults to false, so before LoadContext the description reads as if no color channel
        /// was collected.
        /// </summary>
        private bool hasColorCollected;

        #endregion fields and properties

        #region AlysType specific methods

        public override UserControl LoadContext(
            ScanVessel v, ImageChannelSelections selections, 
            BasicChannelSelectionControl basic, AngChannelSelectionControl ang, NtChannelSelectionControl nt
        )
        {
            // True when either color channel 1 or color channel 2 was collected; only these two
            // are checked.
            hasColorCollected = v.ImageChannels.Colors.Color1Collected || v.ImageChannels.Colors.Color2Collected;
            return base.LoadContext(v, selections, basic, ang, nt);
        }

        public override JobType AlysType => JobTypeCode.ScratchWound.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // With a color channel collected this gives "The Phase channel is required for
            // <DisplayName> analyses, and color channels are optional."; without one it ends after
            // "analyses.".
            var sb = new StringBuilder("The Phase channel is required for " + AlysType.DisplayName + " analyses");
            if (hasColorCollected)
            {
                sb.Append(", and color channels are optional.");
            }
            else
            {
                sb.Append(".");
            }
            return sb.ToString();
        }

        public override Control CreateProcDefEditor(
            ProcDef procDef, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice, int? jobVersion
        )
        {
            // The explicit cast throws InvalidCastException when the definition is not a
            // SwProcDef.
            var d = (SwProcDef)procDef;
            var ctl = new ScratchWoundProcDefEditor();
            ctl.LoadContext(d, isReadOnly, currentUser, showCollapseButton, allowObjNamesEdit, isSolletraOwnedDevice);
            return ctl;
        }

        /// <summary>
        /// Iterator method yielding the three scratch-wound images in order as the sequence is
        /// enumerated.
        /// </summary>
        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.scratch_wound_image_1;
            yield return Resources.scratch_wound_image_2;
            yield return Resources.scratch_wound_image_3;
        }

        #endregion AlysType specific methods

    }
}
