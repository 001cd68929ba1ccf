/*
 * Wraps a failure to pause archive or demo analysis, keeping it as the inner exception under a
 * fixed message.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions
{
    public class ErrorPausingAnalysisOnArchiveDemos : Exception
    {
        public ErrorPausingAnalysisOnArchiveDemos(Exception ex)
            : base("Error pausing analysis processing on an archive or demo.", ex)
        {

        }
    }
}
