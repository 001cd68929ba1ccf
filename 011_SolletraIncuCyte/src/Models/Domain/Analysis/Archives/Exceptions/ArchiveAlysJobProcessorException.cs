/*
 * Base type for archive job processor errors, derived from IncuCyteException.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions
{
	public class ArchiveAlysJobProcessorException : IncuCyteException
	{
	}
}
