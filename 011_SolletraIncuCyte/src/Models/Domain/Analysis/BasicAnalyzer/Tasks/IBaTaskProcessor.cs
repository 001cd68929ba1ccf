/*
 * Processes BasicAnalyzer tasks as an ITaskProcessor, with a Config, a Process call taking the
 * task, image tag spec and optics config, and SeparateFailFilterObjects on a task.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks
{
	public interface IBaTaskProcessor : ITaskProcessor
	{
		BaTaskProcessorConfig Config { get; }
		void Process(BaTask t, JobImageTagsSpec tagSpec, OpticsConfig opticsConfig);
		void SeparateFailFilterObjects(BaTask task);
	}
}
