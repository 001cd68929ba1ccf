/*
 * Bottom plane, one of the two DualPlane kinds, labelled "Bottom" with short name "Bot".
 */
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public class BottomPlane : DualPlane
    {
        public override IcPlaneCode Code => IcPlaneCode.Bottom;

        public override string DisplayString => "Bottom";

        public override string DevString => "Bot";

        /// <summary>
        /// Matches image types flagged IsBottom; a null image type never matches.
        /// </summary>
        public override bool SamePlane(ScanVesselImageType it)
        {
            if (it == null)
            {
                return false;
            }
            return it.IsBottom;
        }
    }
}
