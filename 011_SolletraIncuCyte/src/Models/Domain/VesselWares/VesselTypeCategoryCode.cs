/*
 * Vessel type categories: plate, dish, slide or flask.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public enum VesselTypeCategoryCode
    {
        Plate = 0x1,
        Dish = 0x2,
        Slide = 0x3,
        Flask = 0x4
    }
}
