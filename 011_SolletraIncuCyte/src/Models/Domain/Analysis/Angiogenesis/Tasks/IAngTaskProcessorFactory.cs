/*
 * Builds an angiogenesis task processor for a given TaskProcessorMode, so callers choose the mode
 * at creation.
 */
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	public interface IAngTaskProcessorFactory
	{
		IAngTaskProcessor CreateAngTaskProcessor(TaskProcessorMode aMode);
	}
}
