/*
 * Extends IVesselViewApi with what the DeepView demo needs: scan patterns and scan times for
 * vessels, all scanned vessels, the standard chip size for an objective, and a device descriptor.
 * It also returns accessors for the image provider, analysis job wizard, image details, movie
 * player, sub-population gating and export, metric application and plate map services.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeepViewDemoApi : IVesselViewApi
    {
        /// <summary>
        /// Takes the scan time as a plain DateTime, whereas GetVesselScanTimes yields ScanDateTime
        /// values.
        /// </summary>
        ScanPattern GetScanPattern(int vesselID, DateTime sdt);
        IEnumerable<SearchVessel> GetAllScannedVessels();
        IEnumerable<ScanDateTime> GetVesselScanTimes( ScanVessel vessel );
        ImageSize GetStandardChipSize( Objective objective );
        string DeviceDescriptor();

        IDvImageProviderApi DeepViewImageProviderApi();
        ILaunchAnalysisJobWizardApi LaunchAnalysisJobWizardApi();

        IVesselViewImageDetailsApi ImageDetailsApi();
        IViewSupportedVesselTypesApi ViewSupportedVesselTypesApi();
        IMoviePlayerApi MoviePlayerApi(); 

        ISubPopGatingAnalysisWizardApi SubPopGatingAnalysisWizardApi();
        ISubPopObjectExportApi SubPopObjectExportApi();

        IApplyMetricsToProcDefApi ApplyMetricsToProcDefApi();
        IPlateMapServices PlateMapServices();
    }
}
