/*
 * Outcome of an optics test; Unknown is the default zero value.
 */
namespace Solletra.IncuCyte.Client.Models.Main
{
    public enum OpticsTestResults
    {
        Unknown,
        Success,
        LamphouseMismatch,
        Failed,
        ServerDetectionFailed,
    }
}
