/*
 * Adapts the adherent sub-population job type to the analysis-launch UI by supplying the job type,
 * the channel-selection prompt, the settings editor and three preview images. LoadContext records
 * whether either color channel of the vessel was collected, then has the base class load the
 * shared basic channel-selection control. The prompt text depends on that recorded flag, so
 * LoadContext has to run first for the color sentence to appear.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    public class AdherentSubPopAlysTypeWin : AlysTypeWin
    {
        /// <summary>
        /// Set only in LoadContext and false until then, which makes the prompt stop after the
        /// Phase sentence.
        /// </summary>
        private bool hasColorCollected;

        public override UserControl LoadContext(ScanVessel v, ImageChannelSelections selections, BasicChannelSelectionControl basic, AngChannelSelectionControl ang,
            NtChannelSelectionControl nt)
        {
            // True when at least one of the two color channels was collected; for example, Color1
            // false and Color2 true gives true.
            hasColorCollected = v.ImageChannels.Colors.Color1Collected || v.ImageChannels.Colors.Color2Collected;
            return base.LoadContext(v, selections, basic, ang, nt);
        }

        public override JobType AlysType => JobTypeCode.AdherentSubPopulation.ToJobType();

        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            string desc = "The Phase channel is required for " + AlysType.DisplayName + " analyses";

            // Example: with the flag set and a display name X, the result is "The Phase channel is
            // required for X analyses, and color channels are optional."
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
            // A ProcDef of any other type throws InvalidCastException here, while a null procDef
            // casts to null.
            var pd = (AdherentSubPopProcDef)procDef;
            var ed = new AdherentSubPopProcDefEditor();

            ed.LoadContext(pd, allowObjNamesEdit, allWell, currentUser, showCollapseButton, isReadOnly, isSolletraOwnedDevice);

            return ed;
        }

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            // An iterator, so each resource image is fetched only when the caller enumerates, in
            // this order.
            yield return Resources.adherent_cell_by_cell_1;
            yield return Resources.adherent_cell_by_cell_2;
            yield return Resources.adherent_cell_by_cell_3;
        }
    }
}
