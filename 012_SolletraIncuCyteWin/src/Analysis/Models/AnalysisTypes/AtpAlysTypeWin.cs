/*
 * Adapts the ATP job type to the launch UI through the shared basic channel-selection control.
 * LoadContext records whether the vessel's Phase channel was collected before delegating to the
 * base class. The prompt uses that flag to say whether Phase is optional alongside the required
 * color channels. The settings editor is built around the ATP ProcDef, and three preview images
 * are listed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.ATP;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class AtpAlysTypeWin : AlysTypeWin
    {
        /// <summary>
        /// Written only by LoadContext and false beforehand, so until then the prompt stops after
        /// the required-color sentence.
        /// </summary>
        private bool isPhaseCollected;

        public override UserControl LoadContext(ScanVessel v, ImageChannelSelections selections, BasicChannelSelectionControl basic, AngChannelSelectionControl ang,
            NtChannelSelectionControl nt)
        {
            // Phase is read through the ImageChannel type to call GetCollected, and a Phase object
            // of another runtime type would make this cast throw.
            isPhaseCollected = ((ImageChannel)v.ImageChannels.Phase).GetCollected();
            return base.LoadContext(v, selections, basic, ang, nt);
        }

        public override JobType AlysType => JobTypeCode.Atp.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            string desc = "The Color channels are required for " + AlysType.DisplayName + " analyses";

            // Example: with Phase collected and display name X, the result is "The Color channels
            // are required for X analyses, and the Phase channel is optional."
            if (this.isPhaseCollected)
            {
                desc += ", and the Phase channel is optional.";
            }
            else
            {
                desc += ".";
            }

            return desc.ToString();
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
            // Any ProcDef that is not an AtpProcDef throws InvalidCastException.
            var pd = (AtpProcDef)procDef;
            var ed = new AtpProcDefEditor();

            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.ATP_image_1;
            yield return Resources.ATP_image_2;
            yield return Resources.ATP_image_3;
        }
    }
}
