/*
 * Supplies the neurite-analysis behaviour of the image-channel step and the process-definition
 * editor. LoadContext remembers the vessel and loads only the neurite channel control, which
 * GetImageChannelSelections later reads back. The channel description depends on that remembered
 * vessel, so LoadContext must run first. It also provides the editor for a neurite process
 * definition and three preview images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.Neurite;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
    using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Users;

    public class NtAlysTypeWin : AlysTypeWin
    {

        #region fields and properties

        /// <summary>
        /// Set by LoadContext and read by the channel description; null until LoadContext has run.
        /// </summary>
        private ScanVessel _vessel;

        public override JobType AlysType => JobTypeCode.NeuroTrack.ToJobType();

        #endregion fields and properties

        #region AlysType specific methods

        public override UserControl LoadContext(
            ScanVessel v, ImageChannelSelections selections,
            BasicChannelSelectionControl basic, AngChannelSelectionControl ang, NtChannelSelectionControl nt
        )
        {
            _vessel = v;
            // A null selections passes null to the control rather than throwing, through the
            // null-conditional access.
            nt.LoadContext(v, selections?.Nt);
            return nt;
        }

        public override ImageChannelSelections GetImageChannelSelections(
            BasicChannelSelectionControl basic, AngChannelSelectionControl ang, NtChannelSelectionControl nt
        )
        {
            var sel = nt.GetChannelSelections();
            // Only the neurite slot is filled; the other two selection slots are null.
            var imgSel = new ImageChannelSelections(null, null, sel);
            return imgSel;
        }

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // The phase flag and the count of collected color channels pick one of four messages
            // below.
            var hasPhaseCollected = _vessel.ImageChannels.Phase.GetCollected();
            var hasZeroColorsCollected = _vessel.ImageChannels.Colors.Collected.Count() == 0;
            var hasOneColorCollected = _vessel.ImageChannels.Colors.Collected.Count() == 1;
            var hasMoreThanOneColorCollected = _vessel.ImageChannels.Colors.Collected.Count() > 1;
            // Examples: phase with no colors gives the phase message; no phase with one color
            // gives the single-color message; no phase with two colors asks for both designations;
            // phase plus any color, or nothing collected, falls to the last case.
            if (hasPhaseCollected && hasZeroColorsCollected)
            {
                return "The Phase channel will be analyzed for neurites.";
            }
            else if (!hasPhaseCollected && hasOneColorCollected)
            {
                return "The Color Channel will be analyzed for neurites.";
            }
            else if (!hasPhaseCollected && hasMoreThanOneColorCollected)
            {
                return "Designate the Neurite Color Channel and the Nuclei Color Channel.";
            }
            else
            {
                return "Designate how the Phase and Color Channels will be analyzed.";
            }
        }

        public override Control CreateProcDefEditor(
            ProcDef procDef, bool allowObjNamesEdit, bool allWell, User currentUser,
            bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice, int? jobVersion
        )
        {
            // The explicit cast throws InvalidCastException for any other ProcDef type; a null
            // passes through as null.
            var d = (NtProcDef)procDef;
            var ctl = new NogProcDefEditor();
            ctl.LoadContext(d, currentUser, isReadOnly, showCollapseButton, isSolletraOwnedDevice);
            return ctl;
        }

        /// <summary>
        /// Iterator method: the three resource images are yielded in order, each fetched only as
        /// the sequence is enumerated.
        /// </summary>
        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.neurotrack_image_1;
            yield return Resources.neurotrack_image_2;
            yield return Resources.neurotrack_image_3;
        }

        #endregion AlysType specific methods

    }
}
