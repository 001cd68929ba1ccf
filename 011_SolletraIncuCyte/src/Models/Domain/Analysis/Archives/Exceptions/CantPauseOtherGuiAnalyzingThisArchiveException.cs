/*
 * Raised from Stop when another holder has this archive's guard.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Archives.Exceptions
{
	public class CantPauseOtherGuiAnalyzingThisArchiveException : ArchiveAlysJobProcessorException
	{
	}
}
