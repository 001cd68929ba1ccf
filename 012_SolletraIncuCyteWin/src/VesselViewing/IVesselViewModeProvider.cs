/*
 * Declares two interfaces, each with the same read-only Mode property of type VesselViewMode.
 */
namespace Solletra.IncuCyte.Win.VesselViewing
{
    public interface IReadOnlyVesselViewModeProvider
    {
        VesselViewMode Mode { get; }
    }

    public interface IVesselViewModeProvider
    {
        VesselViewMode Mode { get; }
    }
}
