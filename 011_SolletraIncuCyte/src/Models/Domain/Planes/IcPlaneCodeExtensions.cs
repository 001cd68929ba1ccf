/*
 * Resolves an IcPlaneCode to its IcPlane through TypeHelper's cached lookup, matching planes by
 * their Code.
 */
using System.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public static class IcPlaneCodeExtensions
    {
        #region object instantiation tracking

        /// <summary>
        /// Empty body; because of Conditional("DEBUG"), calls to it are dropped unless DEBUG is
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        static void TrackContainer()
        {
        }

        #endregion object instantiation tracking

        public static IcPlane ToIcPlane(this IcPlaneCode val)
        {
            return TypeHelper.ToTypeFromTypeCode_Cached<IcPlane, IcPlaneCode>(val, (x) => x.Code);
        }
    }

}
