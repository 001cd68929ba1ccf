/*
 * Well shapes for vessel types: rectangular or round.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public enum WellShapeTypeCode
    {
        Rectangular = 0x1,
        Round       = 0x2
    }
}
