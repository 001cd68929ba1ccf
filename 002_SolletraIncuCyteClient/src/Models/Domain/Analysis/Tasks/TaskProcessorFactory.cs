/*
 * Maps each analysis job type to a new task processor for that type, passing the processor mode
 * through unchanged. It also creates the phase-model trainers for the analyses that train one.
 * Every call returns a fresh instance, and nothing is cached or shared between calls. A job type
 * with no case here is refused with a NotSupportedException whose message names the type.
 */
using System;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Angiogenesis;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.NeuroTrack;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.ScratchWound;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.SSA;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.SubPopulation;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks
{
    /// <summary>
    /// Makes the client's task processors, one for every analysis job type, and the phase-model
    /// trainers the previewers ask for; a job type it does not know is refused with its name.
    /// </summary>
    public class TaskProcessorFactory : ITaskProcessorFactory
    {
        public ITaskProcessor CreateTaskProcessor(JobType jobType, TaskProcessorMode aMode)
        {
            // The switch is on the job type's code alone, so the choice of processor depends on
            // nothing else in the job type.
            switch (jobType.TypeCode)
            {
                case JobTypeCode.BasicAnalyzer:
                    return new BaTaskProcessor(aMode);
                case JobTypeCode.Angiogenesis:
                    return new AngTaskProcessor(aMode);
                case JobTypeCode.Atp:
                    return new AtpTaskProcessor(aMode);
                case JobTypeCode.ChemotaxisTop:
                    return new ChemoTopTaskProcessor(aMode);
                // The top-only and top-and-bottom chemotaxis codes get different processors.
                case JobTypeCode.ChemotaxisTopBot:
                    return new ChemoDualPlaneTaskProcessor(aMode);
                case JobTypeCode.NeuroTrack:
                    return new NtTaskProcessor(aMode);
                case JobTypeCode.ScratchWound:
                    return new SwTaskProcessor(aMode);
                case JobTypeCode.Ssa:
                    return new SsaTaskProcessor(aMode);
                // The three sub-population codes each have their own processor; the adherent one
                // derives from the plain one, and the gating one does not.
                case JobTypeCode.SubPopulation:
                    return new SubPopTaskProcessor(aMode);
                case JobTypeCode.AdherentSubPopulation:
                    return new AdherentSubPopTaskProcessor(aMode);
                case JobTypeCode.SubPopGating:
                    return new SubPopGatingTaskProcessor(aMode);
                case JobTypeCode.OrganoidQC:
                    return new OqcTaskProcessor(aMode);
                case JobTypeCode.Spheroid:
                    return new SphTaskProcessor(aMode);
                case JobTypeCode.SpheroidInvasion:
                    return new SphInvTaskProcessor(aMode);
                default:
                    // A new job type code must get a case here, or every task of that type fails
                    // at this point.
                    throw new NotSupportedException("This client has no task processor for " + jobType + ".");
            }
        }

        public IBaPhaseModelTrainer CreateBaPhaseModelTrainer()
        {
            return new BaPhaseModelTrainer();
        }

        /// <summary>
        /// Only the chemotaxis trainer is given the scan vessel image services; the other trainers
        /// take no arguments.
        /// </summary>
        public IChemoTopPhaseModelTrainer CreateChemoTopPhaseModelTrainer(IScanVesselImageServices aScanVesselImageServices)
        {
            return new ChemoTopPhaseModelTrainer(aScanVesselImageServices);
        }

        public IAtpPhaseModelTrainer CreateAtpPhaseModelTrainer()
        {
            return new AtpPhaseModelTrainer();
        }

        /// <summary>
        /// The adherent trainer holds no engine; each Train call creates one from the definition it
        /// is given.
        /// </summary>
        public IAdherentSubPopPhaseModelTrainer CreateAdherentSubPopPhaseModelTrainer()
        {
            return new AdherentSubPopPhaseModelTrainer();
        }
    }
}
