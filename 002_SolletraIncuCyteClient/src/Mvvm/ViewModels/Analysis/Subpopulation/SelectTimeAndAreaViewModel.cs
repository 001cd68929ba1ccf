/*
 * Supplies the time-and-area page of the gating wizard. At initialization it copies the viewed
 * job's open-ended flag from the manager and builds the caption from the vessel's terminology for
 * imagable areas. Validate keeps the page from being passed until a selection is made. The manager
 * reads the selected swells, the selected scan times and the open-ended flag when it builds the
 * gating job.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation
{
    /// <summary>
    /// Picks the scan times and wells the gating job analyses, out of the viewed job's. An
    /// open-ended viewed job gives an open-ended gating job.
    /// </summary>
    public class SelectTimeAndAreaViewModel : SubpopulationWizardPageViewModel
    {
        public SelectTimeAndAreaViewModel()
        {
            Title = "Select Time and Area";
            Description = "Select the scan times and the area to classify.";
            // The constructor sets only the fixed texts, and everything that reads Manager waits
            // until initialization.
            OnInitialize += () =>
            {
                IsOpenEnded = Manager.Job.IsOpenEnded;
                SelectSwellsText = "Select " + SwellTerminology;
            };
        }

        public virtual bool IsOpenEnded { get; set; }
        public virtual string SelectSwellsText { get; set; }
        public virtual List<ScanDateTime> SelectedScanDateTimes { get; set; } = new List<ScanDateTime>();
        public virtual List<Swell> SelectedSwells { get; set; } = new List<Swell>();

        /// <summary>
        /// Falls back to "Wells" when there is no manager, so the caption and the validation
        /// message still have a word to use.
        /// </summary>
        [BindableProperty(false)]
        public string SwellTerminology => Manager?.ScanVessel.VesselType().Terminology.GetImagableAreaName(true) ?? "Wells";

        public override bool Validate()
        {
            var messages = Manager?.SubPopWizardMessageService;
            // An open-ended job may have no scan times chosen, but every job needs at least one
            // swell. With no message service the page still refuses, just without a message.
            if (!SelectedScanDateTimes.Any() && !IsOpenEnded)
            {
                messages?.NoScanTimesSelected(this);
                return false;
            }
            if (!SelectedSwells.Any())
            {
                messages?.NoSwellsSelected(this, SwellTerminology.ToLower());
                return false;
            }
            return true;
        }
    }
}
