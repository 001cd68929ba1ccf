using Solletra.IncuCyte.Client.ArchiveJobWebServices;

namespace Solletra.IncuCyte.Client.WebServices.Requests
{
    /// <summary>
    /// Represents a web services request for ArchiveJobServices.VirtualDriveAvailableBytesGreatEnough
    /// </summary>
    public class VirtualDriveAvailableBytesGreatEnoughReq : WebServicesRequest
    {
        /// <summary>
        /// Performs the ArchiveJobServices.VirtualDriveAvailableBytesGreatEnough web service
        /// </summary>
        /// <param name="freeDriveSpaceBytes">free space in drive</param>
        /// <param name="archiveSizeBytes">archive size</param>
        /// <returns>Returns the VirtualDriveAvailableBytesGreatEnoughResp</returns>
        public VirtualDriveAvailableBytesGreatEnoughResp Do(long freeDriveSpaceBytes, long archiveSizeBytes)
        {
            // Both sizes are sent as long byte counts so archives beyond the 2 GB int range still
            // fit; the comparison itself happens on the service, not here.
            return RetryableDo<VirtualDriveAvailableBytesGreatEnoughResp>(() => ArchiveJobServices.VirtualDriveAvailableBytesGreatEnough(freeDriveSpaceBytes, archiveSizeBytes));
        }
    }
}
