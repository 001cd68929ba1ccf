using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.JobEntityFramework;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Angiogenesis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.Jobs.NeuroTrack;
using Solletra.IncuCyte.Repositories.Locals.Jobs.OrganoidQC;
using Solletra.IncuCyte.Repositories.Locals.Jobs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.Jobs.Spheroid;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.Jobs.SubPopulation;
using AtpRepository = Solletra.IncuCyte.Repositories.Locals.Jobs.AtpJobRepository.AtpJobRepository;

namespace Solletra.IncuCyte.Repositories.Locals
{
    /// <summary>
    /// The analysis jobs of the IncuCyte DB, whatever their type; what differs by type is handed to
    /// the job type's own repository (GetJobTypeRepository).
    /// </summary>
    public partial class JobRepository : LocalRepository
    {
        /// <summary>
        /// One lock set for the process, so two repository sets working on the same job serialise
        /// its status changes and object inserts.
        /// </summary>
        private static readonly JobRepositoryLockSet Locks = new JobRepositoryLockSet();

        private readonly Dictionary<JobTypeCode, JobTypeRepository> _jobTypeRepositories = new Dictionary<JobTypeCode, JobTypeRepository>();

        public JobRepository(LocalRepositorySet aRepository) : base(aRepository)
        {
        }

        public AlysJobsTableWrap TableWrap
        {
            get { return IcDbTableWraps.Jobs; }
        }

        public JobTypeRepository GetJobTypeRepository(JobType jobType)
        {
            SnAssert.NotNull(jobType);
            JobTypeRepository repo;
            if (!_jobTypeRepositories.TryGetValue(jobType.TypeCode, out repo))
            {
                repo = CreateJobTypeRepository(jobType.TypeCode);
                _jobTypeRepositories.Add(jobType.TypeCode, repo);
            }
            return repo;
        }

        public JobTypeRepository GetJobTypeRepoByJobID(int jobID)
        {
            return GetJobTypeRepository(GetJobTypeByJobID(jobID));
        }

        public JobType GetJobTypeByJobID(int jobID)
        {
            return ((JobTypeCode)TableWrap.GetJobAsserted(jobID, false).AlysJobTypeID).ToJobType();
        }

        public AlysJob GetJob(int jobID)
        {
            return TableWrap.GetJob(jobID);
        }

        public AlysJob GetJobAsserted(int jobID, bool asserted)
        {
            return TableWrap.GetJobAsserted(jobID, asserted);
        }

        public Cube GetJobCube(int jobID)
        {
            return TableWrap.GetJobCube(jobID);
        }

        /// <summary>
        /// A job that is gone counts as deleted.
        /// </summary>
        public bool IsDeleted(int jobID)
        {
            var job = TableWrap.GetJob(jobID);
            return job == null || job.IsDeleted;
        }

        private JobTypeRepository CreateJobTypeRepository(JobTypeCode code)
        {
            switch (code)
            {
                case JobTypeCode.Angiogenesis: return new AngJobRepository(RepositorySet, Locks);
                case JobTypeCode.BasicAnalyzer: return new BaJobRepository(RepositorySet, Locks);
                case JobTypeCode.ChemotaxisTop: return new ChemoTopJobRepository(RepositorySet, Locks);
                case JobTypeCode.ChemotaxisTopBot: return new ChemoDualPlaneJobRepository(RepositorySet, Locks);
                case JobTypeCode.NeuroTrack: return new NtJobRepository(RepositorySet, Locks);
                case JobTypeCode.ScratchWound: return new SwJobRepository(RepositorySet, Locks);
                case JobTypeCode.Spheroid: return new SphJobRepository(RepositorySet, Locks);
                case JobTypeCode.Ssa: return new SsaJobRepository(RepositorySet, Locks);
                case JobTypeCode.SubPopulation: return new SubPopJobRepository(RepositorySet, Locks);
                case JobTypeCode.SubPopGating: return new SubPopGatingJobRepository(RepositorySet, Locks);
                case JobTypeCode.Atp: return new AtpRepository(RepositorySet, Locks);
                case JobTypeCode.AdherentSubPopulation: return new AdherentSubPopJobRepository(RepositorySet, Locks);
                case JobTypeCode.SpheroidInvasion: return new SphInvJobRepository(RepositorySet, Locks);
                case JobTypeCode.OrganoidQC: return new OqcJobRepository(RepositorySet, Locks);
                default: throw new UnexpectedCaseException("No job repository for job type {0}.", code);
            }
        }

        public static class ExposedForTest
        {
            /// <summary>
            /// An image analysis task names its swell and site; other task kinds (histograms) do not.
            /// </summary>
            public static void AssertImageAnalysisJobTaskTask(JobTasks task)
            {
                SnAssert.NotNull(task);
                if (task.AlysJobTaskTypeID != DbEnumTypeConverter.ToAlysJobTaskTypeCodeValue(AlysJobTaskTypeCode.ImageAnalysis)
                    || !task.SwellRow0.HasValue || !task.SwellColumn0.HasValue || !task.SwellSite0.HasValue)
                {
                    throw new UnexpectedCaseException("Job task {0} is not an image analysis task with a swell and site.", task.JobTaskID);
                }
            }

            public static ImageStackIdentifierState CreateImageAnalysisTaskIdentifier(IncuCyteDbTypeConverter converter, AlysJob job, JobTasks task)
            {
                AssertImageAnalysisJobTaskTask(task);
                return new ImageStackIdentifierState
                {
                    JobID = job.AlysJobID,
                    ScanVesselIdentifier = new ScanVesselImageStackIdentifierState
                    {
                        VesselID = job.VesselID,
                        ScanDateTime = task.ScanDateTime,
                        Swell = new SwellState(task.SwellRow0.Value, task.SwellColumn0.Value),
                        SwellSite = new SwellSiteState(task.SwellSite0.Value),
                    },
                };
            }
        }
    }
}
