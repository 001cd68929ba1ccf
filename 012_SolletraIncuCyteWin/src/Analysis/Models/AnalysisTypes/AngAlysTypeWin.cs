/*
 * Adapts the angiogenesis job type to the launch UI with the angiogenesis channel-selection
 * control in place of the basic one. LoadContext records whether the vessel collects two colors,
 * loads the angiogenesis control with any earlier angiogenesis selections, and returns that
 * control. GetImageChannelSelections reads the same control back into the second slot of
 * ImageChannelSelections. The prompt depends on the recorded flag, so LoadContext must run before
 * it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.Angio;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class AngAlysTypeWin : AlysTypeWin
    {
        /// <summary>
        /// Defaults to false, so before LoadContext runs the single-channel prompt is returned.
        /// </summary>
        private bool _hasDualColor;

        public override JobType AlysType => JobTypeCode.Angiogenesis.ToJobType();

        public override UserControl LoadContext(ScanVessel v, ImageChannelSelections selections, BasicChannelSelectionControl basic, AngChannelSelectionControl ang,
            NtChannelSelectionControl nt)
        {
            this._hasDualColor = v.ImageChannels.Colors.Collects2Colors;

            // The base method is not called, so the basic control is left unloaded for this type.
            ang.LoadContext(v, selections?.Ang);

            return ang;
        }

        public override ImageChannelSelections GetImageChannelSelections(BasicChannelSelectionControl basic, AngChannelSelectionControl ang, NtChannelSelectionControl nt)
        {
            AngChannelSelections angs = ang.GetChannelSelections();

            // The first and third slots are null; only the angiogenesis selections are carried.
            return new ImageChannelSelections(
                null,
                angs,
                null);
        }

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            // One collected color gives the fixed single-channel text, while two colors ask the
            // user to assign Tube Networks and, optionally, Nuclei.
            if (!this._hasDualColor)
                return "The single color channel will be analyzed for Tube Networks.";
            else
                return "Designate the Tube Networks color channel and optionally the Nuclei color channel.";
        }

        public override Control CreateProcDefEditor(ProcDef procDef, bool allowObjNamesEdit, bool allWell, User currentUser, bool showCollapseButton, bool isReadOnly, bool isSolletraOwnedDevice, int? jobVersion)
        {
            var pd = (AngProcDef)procDef;
            var ed = new AngProcDefEditor();

            // Arguments follow this editor's own order: read-only, collapse button, then device
            // ownership.
            ed.LoadContext(pd, isReadOnly, showCollapseButton, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.angiogenesis_image_1;
            yield return Resources.angiogenesis_image_2;
            yield return Resources.angiogenesis_image_3;
        }
    }
}
