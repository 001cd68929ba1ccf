using System.Linq;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView
{
    /// <summary>
    /// A Deep View window on one vessel, or on one analysis job of it; it can open on a given scan
    /// time and well.
    /// </summary>
    public class DeepViewFormViewModel : IcViewModelBase
    {
        [BindableProperty(false)]
        public IDeepViewDemoApi Api { get; private set; }

        [BindableProperty(false)]
        public int VesselID { get; private set; }

        [BindableProperty(false)]
        public SearchJob Job { get; private set; }

        /// <summary>The scan time to show next; the view clears it once shown.</summary>
        [BindableProperty(false)]
        public ScanDateTime InitialScan { get; set; }

        /// <summary>The well to centre on next; the view clears it once shown.</summary>
        [BindableProperty(false)]
        public Swell InitialSwell { get; set; }

        public virtual string VesselName { get; set; }

        /// <summary>
        /// Vessel label (or ID), analysis definition and session, separated by " | ".
        /// </summary>
        public string Title
        {
            get
            {
                var parts = new[]
                {
                    string.IsNullOrEmpty(VesselName) ? "Vessel " + VesselID : VesselName,
                    Job?.ProcessingDefinitionName,
                    Api?.SessionDescription()
                };
                return string.Join(" | ", parts.Where(p => !string.IsNullOrEmpty(p)));
            }
        }

        [Command(false)]
        public void Initialize(IDeepViewDemoApi api, int vesselId, SearchJob searchJob, ScanDateTime initialScan = null, Swell initialSwell = null)
        {
            Api = api;
            VesselID = vesselId;
            Job = searchJob;
            InitialScan = initialScan;
            InitialSwell = initialSwell;
            // The view loads the vessel's scans and images when activated.
            ViewService.Activate();
        }
    }
}
