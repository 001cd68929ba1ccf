/*
 * Declares read access to scans keyed by ScanDateTime and a reference layout lookup by integer ID,
 * and inherits its scan time members from IScanTimeInfoProvider.
 */
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Stores
{
    public interface IScanStore : IScanTimeInfoProvider
    {
        bool DoesScanExist(ScanDateTime sdt);
        ReferenceLayout GetReferenceScanLayout(int scanLayoutID);
        Scan GetScan(ScanDateTime sdt);
        bool ScansExist();
        string ScanLog(ScanDateTime sdt);
        ScanUltraLight ScanUltraLight(ScanDateTime sdt);
        Task<Scan> GetLatestScan();
    }
}
