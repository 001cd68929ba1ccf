/*
 * Common base for the archive-demo analysis processor exceptions, carrying no message.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos.Exceptions
{
    public class ArchiveDemoAlysJobProcessorException : IncuCyteException
    {
        public ArchiveDemoAlysJobProcessorException()
        {
        }
    }
}
