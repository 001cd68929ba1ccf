/*
 * Processes ATP tasks as an ITaskProcessor: Process takes a task with its image tag spec and
 * optics config, SeparateFailFilterObjects acts on a task, and Config exposes the processor's
 * settings.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
	public interface IAtpTaskProcessor : ITaskProcessor
	{
		AtpTaskProcessorConfig Config { get; }

		void Process(AtpTask t
			, JobImageTagsSpec tagSpec
			, OpticsConfig opticsConfig);

		void SeparateFailFilterObjects(AtpTask task);
	}
}
