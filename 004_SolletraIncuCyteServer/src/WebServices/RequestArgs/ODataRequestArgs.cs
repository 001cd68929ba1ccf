/*
 * Request argument types: an empty RequestArgs base, a schedule args type with no fields, and
 * GetScanVesselArgs naming a vessel ID and a scan time.
 */
using Solletra.IncuCyte.Models.Domain.Vessels;
namespace Solletra.IncuCyte.Server.WebServices.RequestArgs
{
    public class RequestArgs
    {
    }

    public class GetRepeatingScheduleArgs : RequestArgs
    {

    }

    public class GetScanVesselArgs : RequestArgs
    {
        public int VesselID { get; set; }
        public ScanDateTime ScanDateTime { get; set; }
    }
}
