/*
 * Thin forwarders to SnTrace; the string overload formats first and hands the finished text to
 * SnTrace.WriteLine as its format, with no arguments.
 */
using System;
using Solletra;

namespace Solletra
{
    public static class SnTmpTrace
    {
        public static void WriteLine(string format, params object[] args)
        {
            SnTrace.WriteLine(format.FormatSafe(args));
        }

        public static void WriteLine(Exception ex)
        {
            SnTrace.WriteLine(ex);
        }
    }
}
