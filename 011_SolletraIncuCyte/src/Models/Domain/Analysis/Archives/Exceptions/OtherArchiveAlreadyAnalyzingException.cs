/*
 * Raised when the shared archive-analysis guard is already held elsewhere.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions
{
	public class OtherArchiveAlreadyAnalyzingException : ArchiveAlysJobProcessorException
	{
	}
}
