/*
 * Processes angiogenesis tasks as an ITaskProcessor, in the same shape as the ATP, BasicAnalyzer
 * and chemotaxis processors: a Config, a Process call taking the task, tag spec and optics config,
 * and SeparateFailFilterObjects.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks
{
	public interface IAngTaskProcessor : ITaskProcessor
	{
		AngTaskProcessorConfig Config { get; }
		void Process(AngTask t, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig);
		void SeparateFailFilterObjects(AngTask task);
	}
}
