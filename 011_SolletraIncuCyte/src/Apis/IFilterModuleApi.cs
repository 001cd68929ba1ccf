/*
 * Handles filter module changes asynchronously: detecting an expected versus detected cube,
 * resetting the device for a new module, signalling an optics check, and listing compatible
 * acquisitions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Apis
{
    public interface IFilterModuleApi
    {
        Task<ExpectedAndDetectedCube> DetectFilterModuleChanged();
        Task<bool> ResetDeviceForNewFilterModule();
        Task<bool> SignalOpticsCheck();
        Task<List<AcquisitionTypeSupportData>> GetFilterModuleCompatibleAcquistions();
    }
}
