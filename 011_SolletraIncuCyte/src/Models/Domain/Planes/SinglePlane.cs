/*
 * Plane for single-plane acquisitions. It derives from IcPlane directly rather than from
 * DualPlane.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using System;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public class SinglePlane : IcPlane
    {
        public override IcPlaneCode Code
        {
            get { return IcPlaneCode.Single; }
        }

        public override string DisplayString
        {
            // Empty display text, unlike Top and Bottom, which show their names.
            get { return ""; }
        }

        public override string DevString
        {
            get { return "Sp"; }
        }

        /// <summary>
        /// Matches image types flagged IsSinglePlaneAcq; a null image type never matches.
        /// </summary>
        public override bool SamePlane(ScanVesselImageType it)
        {
            if (it == null)
            {
                return false;
            }
            return it.IsSinglePlaneAcq;
        }
    }
}
