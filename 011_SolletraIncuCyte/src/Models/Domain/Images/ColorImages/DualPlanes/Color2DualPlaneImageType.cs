/*
 * Flags every second-color top and bottom image type as both a dual-plane and a color dual-plane
 * acquisition.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color2DualPlaneImageType : Color2ImageType
    {
        public override bool IsDualPlaneAcq => true;

        public override bool IsColorDualPlaneAcq => true;
    }
}
