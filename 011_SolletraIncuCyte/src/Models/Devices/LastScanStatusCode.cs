/*
 * Outcome of the last scan, ranging from no status through a clean scan and a user stop to
 * specific error cases. Values start at 1.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    public enum LastScanStatusCode
    {
        NoStatusAvailable = 1,
        NoScanErrors = 2,
        StoppedByUser = 3,
        MultipleErrors = 4,
        MissingVessels = 5,
        MissingTrays = 6,
        IncorrectTrays = 7,
        ScanErrors = 8,
        NotReady = 9,
        MultipleWarnings = 10
    }
}
