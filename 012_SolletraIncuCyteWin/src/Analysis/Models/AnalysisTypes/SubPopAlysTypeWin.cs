/*
 * Adapts the sub-population job type, whose ProcDef comes from the non-adherent namespace, to the
 * launch UI. LoadContext notes whether either color channel was collected and then has the base
 * class load the basic channel-selection control. The prompt reads that note, so LoadContext must
 * come first. The settings editor wraps a SubPopProcDef, and three preview images are listed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class SubPopAlysTypeWin : AlysTypeWin
    {
        /// <summary>
        /// False until LoadContext runs, which gives the shorter prompt ending at the Phase
        /// sentence.
        /// </summary>
        private bool hasColorCollected;

        public override UserControl LoadContext(ScanVessel v, ImageChannelSelections selections, BasicChannelSelectionControl basic, AngChannelSelectionControl ang,
            NtChannelSelectionControl nt)
        {
            // Either color channel is enough: Color1 true and Color2 false still sets the flag.
            hasColorCollected = v.ImageChannels.Colors.Color1Collected || v.ImageChannels.Colors.Color2Collected;
            return base.LoadContext(v, selections, basic, ang, nt);
        }

        public override JobType AlysType => JobTypeCode.SubPopulation.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            string desc = "The Phase channel is required for " + AlysType.DisplayName + " analyses";

            // Example: with no color collected and display name X, the result is "The Phase
            // channel is required for X analyses."
            if (this.hasColorCollected)
            {
                desc += ", and color channels are optional.";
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
            // Throws InvalidCastException if a ProcDef of another type arrives.
            var pd = (SubPopProcDef)procDef;
            var ed = new SubPopProcDefEditor();

            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            // An iterator, so nothing is read from resources until the caller enumerates.
            yield return Resources.cell_by_cell_1;
            yield return Resources.cell_by_cell_2;
            yield return Resources.cell_by_cell_3;
        }
    }
}
