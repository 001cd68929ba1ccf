using Solletra.IncuCyte.Apis;
using System.ComponentModel;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselViewing;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Exports
{
    /// <summary>
    /// Starts image exports from the deep view, either through the wizard or straight from a
    /// prepared file description.
    /// </summary>
    public interface IImageExportService
    {
        /// <summary>
        /// Launch Export to File for the SequenceExportFileInfo.
        /// </summary>
        /// <returns>true if export should continued to get data, false if export failed</returns>
        bool LaunchExport(SequenceExportFileInfo expFileInf, ImageExportWizardManagerViewModel viewModel);
        /// <summary>
        /// The wizard needs both the experiment start time and the first scan time, so elapsed-time
        /// labels can be worked out from either reference.
        /// </summary>
        void LaunchWizard(DvImageExportType exportType, IDeepViewUiState uiState, 
            IDeepViewDemoApi api, ScanVessel sv, Job job, ScanDateTime initialExperimentTime,
            ScanDateTime firstScan,
            ExportDesignerSettingsContext exportSettingsContext,
            [Description("Owner of any message box")] 
            object messagingView);
    }
}
