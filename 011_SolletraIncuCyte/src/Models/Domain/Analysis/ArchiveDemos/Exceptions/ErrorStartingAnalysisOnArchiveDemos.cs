/*
 * Wraps a failure to start archive or demo analysis, keeping it as the inner exception under a
 * fixed message.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions
{
    public class ErrorStartingAnalysisOnArchiveDemos : Exception
    {
        public ErrorStartingAnalysisOnArchiveDemos(Exception ex)
            : base("Error starting analysis processing on an archive or demo.", ex)
        {

        }
    }
}
