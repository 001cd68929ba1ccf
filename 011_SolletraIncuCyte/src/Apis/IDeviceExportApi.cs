/*
 * Gives device export the device descriptor, current user, session type, log control API and scan
 * time info provider.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Apis
{
    public interface IDeviceExportApi
    {
        string DeviceDescriptor();
        User CurrentUser();
        SessionType SessionType();
        ILogControlApi LogControlApi();
        IScanTimeInfoProvider ScanTimeInfoServices();
    }
}
