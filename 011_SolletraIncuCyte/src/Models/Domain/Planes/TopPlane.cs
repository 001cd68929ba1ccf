/*
 * Top plane, one of the two DualPlane kinds, using "Top" as both its label and short name.
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public class TopPlane : DualPlane
    {
        public override IcPlaneCode Code => IcPlaneCode.Top;

        public override string DisplayString => "Top";

        public override string DevString => "Top";

        /// <summary>
        /// Matches image types flagged IsTop; a null image type never matches.
        /// </summary>
        public override bool SamePlane(ScanVesselImageType it)
        {
            if (it == null)
            {
                return false;
            }
            return it.IsTop;
        }
    }
}
