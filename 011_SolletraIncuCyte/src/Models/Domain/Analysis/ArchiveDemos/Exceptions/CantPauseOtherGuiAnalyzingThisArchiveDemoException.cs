/*
 * Raised by the archive-demo processor's Stop when another holder of this archive demo's analysis
 * guard is found.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions
{
    public class CantPauseOtherGuiAnalyzingThisArchiveDemoException : ArchiveDemoAlysJobProcessorException
    {
        public CantPauseOtherGuiAnalyzingThisArchiveDemoException()
        {
        }        
    }
}
