/*
 * Runs gating jobs through the shared job processor. The constructor registers the SubPopGating
 * job type with the base class, and CreateNextTask turns each task spec into a gating task. The
 * parent-task lookup is handed over as a delegate, so the services call that uses this job's ID
 * runs only when the task supplies a scan time and image site.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using static System.Array;
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    public class SubPopGatingJobProcessor : JobProcessor
    {
        public SubPopGatingJobProcessor(ISubPopGatingJobProcessorServices aServices, ITaskProcessorFactory aProcessorFactory,
            Int32 aJobID, User aUser, JobProcessorSettings aSettings)
            : base(JobTypeCode.SubPopGating.ToJobType(), aJobID, aServices, aProcessorFactory, aUser, aSettings)
        {
        }
        protected ISubPopGatingJobProcessorServices Services
        {
            get { return (ISubPopGatingJobProcessorServices)base.Services; }
        }
        protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            // The cast throws InvalidCastException when the spec is any other JobTaskSpec type.
            var spec = (SubPopGatingJobTaskSpec)taskSpec;
            Func<ScanDateTime, ImageSite, SubPopGatingParentTaskInfo> funcGetParentTaskInfo =
                (scanDateTime, imageSite) => Services.GetSubPopGatingParentTaskInfo(this.Spec.JobID, scanDateTime, imageSite);

            return spec.GetProcessingTask(Spec.Vessel.OpticsConfig.Cube, funcGetParentTaskInfo);
        }
        /// <summary>
        /// Returns null for every vessel ID, so this processor gives the base class no scan optics
        /// configuration.
        /// </summary>
        protected override ScanOpticsConfig GetScanOpticsConfig(int vesselId)
        {
            return null;
        }

    }
}
