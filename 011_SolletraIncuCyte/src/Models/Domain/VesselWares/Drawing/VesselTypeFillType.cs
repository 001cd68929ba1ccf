/*
 * Fill styles for vessel type drawing: solid, gradient, texture or hatch.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares.Drawing
{
    public enum VesselTypeFillType
    {
        Solid = 0,
        Gradient = 1,
        Texture = 2,
        Hatch = 3
    }
}
