using System;

namespace Solletra.Log
{
    public static class LogExtensions
    {
        /// <summary>Writes the exception's full report to the program's trace log.</summary>
        public static void WriteLog(this Exception ex) => SnTrace.WriteLine(ex);
    }
}
