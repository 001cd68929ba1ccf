/*
 * Application settings store: job processor settings, hard and soft archive size limits, and a
 * device-ownership flag, along with the inherited IIcID members.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Stores
{
    public interface IAppSettingStore : IIcID
    {
        JobProcessorAppSettings JobProcessorAppSettings { get; }
        long ArchiveHardSizeLimit { get; }
        long ArchiveSoftSizeLimit { get; }
        bool IsSolletraOwnedDevice { get; }
    }
}
