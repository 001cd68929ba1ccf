using System.Collections.Generic;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon
{
    /// <summary>
    /// The object data export's page where the user picks the scan times and wells to export; the
    /// choices are kept on the wizard's manager.
    /// </summary>
    public class SelectScansAndWellsPageViewModel : WizardPageViewModel
    {
        [BindableProperty(false)]
        public SubPopExportWizardManagerViewModel Manager => Wizard?.Manager as SubPopExportWizardManagerViewModel;

        public virtual IVesselDrawingSpec Vessel { get; set; }

        /// <summary>The scan pattern of the job's first scan, whose wells are the ones the job analysed.</summary>
        public virtual ScanPattern ScanPatternOverride { get; set; }

        public virtual IEnumerable<ScanDateTime> AvailableScanTimes { get; set; }

        [BindableProperty(false)]
        public ScanDateTime FirstScan => Manager?.FirstScanTime;

        [BindableProperty(false)]
        public IEnumerable<ScanDateTime> SelectedScanTimes => Manager?.SelectedScanTimes;

        public override void OnShown()
        {
            base.OnShown();
            if (Manager == null)
                return;
            Vessel = Manager.ScanVessel;
            ScanPatternOverride = Manager.FirstScanTime == null ? null : Manager.Job?.ScanPattern(Manager.FirstScanTime);
            AvailableScanTimes = Manager.AvailableScanTimes;
        }
    }
}
