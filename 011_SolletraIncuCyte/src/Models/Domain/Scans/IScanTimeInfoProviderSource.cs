/*
 * Source that exposes a scan time info provider through one property.
 */
namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public interface IScanTimeInfoProviderSource
    {
        IScanTimeInfoProvider ScanTimeInfoProvider { get; }
    }
}
