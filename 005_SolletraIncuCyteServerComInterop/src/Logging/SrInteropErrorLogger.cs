/*
 * Writes interop errors to SrInteropErrorLog as text. Both exception overloads expand the
 * exception with GetFullReport and end in the string overload.
 */
namespace Solletra.IncuCyte.Server.ComInterop.Logging
{
    using System;
    using System.Runtime.InteropServices;

    using global::Solletra.IncuCyte.Server.MyIncuCyte.IO;

    [ComVisible(false)]
    public static class SrInteropErrorLogger
    {
        public static void LogErrWithInteropString(string interopStr, Exception ex)
        {
            var sExInfo = ex.GetFullReport();
            // The interop string comes first, so the log shows the input beside the failure.
            SrInteropErrorLogger.LogErr(
                "string(original for write, conversion for read)=" + interopStr + " exception=" + sExInfo);
        }

        public static void LogErr(Exception ex)
        {
            SrInteropErrorLogger.LogErr(ex.GetFullReport());
        }

        public static void LogErr(string message)
        {
            SrInteropErrorLog.WriteLine(message);
        }
    }
}
