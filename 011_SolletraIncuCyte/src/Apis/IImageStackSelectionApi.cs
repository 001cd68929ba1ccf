/*
 * Supplies an image stack selection view with vessel lookup, the current user, the scan optics
 * configuration and accessors to the wizard and demo APIs.
 */
using System;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Images.ImageStackSets;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Apis
{
    public interface IImageStackSelectionApi
    {

        SearchVessel GetSearchVessel(Int32 vesselID);
        User CurrentUser();

        IAddProcDefImageStackWizardApi AddProcDefImageStackWizardApi();

        IDeepViewDemoApi DeepViewDemoApi();

        /// <summary>
        /// Uses the same Int32 vessel ID as GetSearchVessel, so one selected vessel can drive both
        /// lookups.
        /// </summary>
        OpticsConfig GetScanOpticsConfig(Int32 vesselID);
    }
}
