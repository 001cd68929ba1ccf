/*
 * Thrown when starting analysis cannot acquire the analysis singleton guard because another holder
 * already has it.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions
{
    public class OtherArchiveDemoAlreadyAnalyzingException : ArchiveDemoAlysJobProcessorException
    {
        public OtherArchiveDemoAlreadyAnalyzingException()
        {
        }
    }
}
