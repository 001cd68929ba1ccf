/*
 * Gating graph axis scales; Empty is the default zero value.
 */
namespace Solletra.IncuCyte.Client.Models.GraphingView
{
    public enum GatingGraphScaleType
    {
        Empty,
        Linear,
        Logarithmic
    }
}
