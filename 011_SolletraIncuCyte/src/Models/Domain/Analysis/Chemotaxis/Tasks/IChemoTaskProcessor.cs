/*
 * Processes chemotaxis tasks as an ITaskProcessor, with a Config, a Process call taking the task,
 * image tag spec and optics config, and SeparateFailFilterObjects on a task.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
	public interface IChemoTaskProcessor : ITaskProcessor
	{
		ChemoTaskProcessorConfig Config { get; }
		void Process(ChemoTask t, JobImageTagsSpec tagSpec, OpticsConfig opticsConfig);
		void SeparateFailFilterObjects(ChemoTask task);
	}
}
