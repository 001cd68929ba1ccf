/*
 * Common base for TopPlane and BottomPlane; adds nothing to IcPlane.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public abstract class DualPlane : IcPlane
    {
        
    }
}
