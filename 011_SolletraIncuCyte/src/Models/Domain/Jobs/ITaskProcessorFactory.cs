/*
 * Creates a task processor for a job type and mode. It also inherits the Basic Analyzer,
 * chemotaxis, ATP and adherent subpopulation factories, so one object provides all of them.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface ITaskProcessorFactory : IBaTaskProcessorFactory, IChemoTaskProcessorFactory,
        IAtpTaskProcessorFactory, IAdherentSubPopTaskProcessorFactory
    {
        ITaskProcessor CreateTaskProcessor(JobType jobType, TaskProcessorMode aMode);
    }
}
