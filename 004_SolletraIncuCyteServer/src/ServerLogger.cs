/*
 * Debug-only logging helpers. Each method carries [Conditional("DEBUG")], so calls to it,
 * including the evaluation of their arguments, are removed from any caller compiled without the
 * DEBUG symbol. The string overload writes a line to the server-errors special file through the
 * File type from MyIncuCyte.IO.
 */
using System;
using System.Data.Linq;
using System.Diagnostics;
using System.Text;
using Solletra.IncuCyte.Server.MyIncuCyte.IO;

namespace Solletra.IncuCyte.Server
{
    public class ServerLogger
    {
        [Conditional("DEBUG")]
        public void Log(ChangeConflictException cce, DataContext db)
        {
            var describer = new ServerDescriber();
            describer.Describe(cce, db);
        }

        [Conditional("DEBUG")]
        public void Log(StringBuilder sb)
        {
        }

        [Conditional("DEBUG")]
        public void Log(string s)
        {
            // The newline is added here so that successive entries land on separate lines.
            string outString = s + Environment.NewLine;
            File.Write(File.SpecialFiles.ServerErrors, outString, true);
        }

        [Conditional("DEBUG")]
        public void Log(Exception ex)
        {
            var described = new StringBuilder();
            described.AppendFormat("{0}: {1}{2}", ex.GetType().Name, DateTime.Now, Environment.NewLine);
            described.AppendFormat("Message: {0}{1}", ex.Message, Environment.NewLine);
            described.AppendFormat("StackTrace:{0}{1}{0}{0}", Environment.NewLine, ex.StackTrace);
        }
    }
}
