/*
 * Per-vessel scan and delay minutes, an optional vessel ID and a fingerprint.
 */
namespace Solletra.IncuCyte.Client.Models.Scheduling
{
    public struct VesselScheduleInfo
    {
        public int ScanMinutes;
        public int DelayMinutes;
        public int? VesselID;
        public VesselFingerprint Fingerprint;
    }
}
