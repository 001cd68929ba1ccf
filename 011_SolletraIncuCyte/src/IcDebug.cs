/*
 * In DEBUG builds, replaces the caller's password with a fixed value; other builds drop the call.
 */
using System.Diagnostics;

namespace Solletra.IncuCyte
{
    public static class IcDebug
    {
        [Conditional("DEBUG")]
        public static void SetAdminPassword(ref string password)
        {
            password = "<admin-password>";
        }
    }
}
