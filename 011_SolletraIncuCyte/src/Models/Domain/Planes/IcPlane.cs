/*
 * Abstract plane with a code, a display name, a short name, and a test for whether an image type
 * belongs to it.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public abstract class IcPlane
    {
        #region properties

        public abstract IcPlaneCode Code { get; }

        public abstract string DisplayString { get; }

        public abstract string DevString { get; }

        #endregion properties

        public abstract bool SamePlane(ScanVesselImageType it);

        /// <summary>
        /// AllCodes comes from TypeHelper.GetAllEnumValsExcept0, and All maps each code to its
        /// plane through ToIcPlane.
        /// </summary>
        public static IEnumerable<IcPlaneCode> AllCodes => TypeHelper.GetAllEnumValsExcept0<IcPlaneCode>();

        public static IEnumerable<IcPlane> All => AllCodes.Select(c => c.ToIcPlane());
    }
}
