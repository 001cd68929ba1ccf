/*
 * Flags every first-color top and bottom image type as both a dual-plane and a color dual-plane
 * acquisition.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.DualPlanes
{
    public abstract class Color1DualPlaneImageType : Color1ImageType
    {
        public override bool IsDualPlaneAcq => true;

        public override bool IsColorDualPlaneAcq => true;       
    }
}
