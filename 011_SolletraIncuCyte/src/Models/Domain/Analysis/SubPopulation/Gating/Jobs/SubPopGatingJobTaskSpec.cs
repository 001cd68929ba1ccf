/*
 * Holds what one gating task needs beyond the base task spec: the image services and the parent
 * job's ID. GetProcessingTask builds a phase mask keyed by this task's vessel, scan time, well and
 * site but under the parent job's ID. It passes that mask and the caller's parent-info delegate to
 * a new SubPopGatingTask. The base-class overload, which takes a vessel spec and a processing
 * definition, throws instead.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs
{
    public class SubPopGatingJobTaskSpec : JobTaskSpec
    {
        IJobImageServices ImageServices;
        int ParentJobID;
        public SubPopGatingJobTaskSpec(IJobImageServices imgServices,
             ImageAnalysisJobTaskSpecState aState,
             bool aRejectsInjectedImages,
             int parentJobID)
            : base(aState, aState.Identifier, aRejectsInjectedImages)
        {
            SnAssert.NotNull(imgServices);
            this.ImageServices = imgServices;
            this.ParentJobID = parentJobID;
        }

        public SubPopGatingTask GetProcessingTask(Cube c,
          Func<ScanDateTime, ImageSite, SubPopGatingParentTaskInfo> funcGetParentInfo)
        {
            var retrySpec = IncuCyteConstants.PatientIORetrySpec;
            // Every key part comes from this task except the job ID, which is ParentJobID. The
            // mask is therefore looked up under the parent job for the same vessel, scan, well and
            // site.
            var subPopPhaseMask = new SubPopPhaseMask(ImageServices, new JobTaskIdentifier(Identifier.VesselID,
                                                                                            Identifier.ScanDateTime,
                                                                                            Identifier.Swell,
                                                                                            Identifier.SwellSite,
                                                                                            ParentJobID
                                                                                            ));
            return new SubPopGatingTask(Identifier, subPopPhaseMask, funcGetParentInfo, this.RejectsInjectedImages);
        }

        /// <summary>
        /// Throws on every call, so callers must use the overload that takes a cube and a
        /// parent-info delegate.
        /// </summary>
        public override JobTask GetProcessingTask(JobWideVesselSpec v, ProcDef pd)
        {
            throw new SubPopGatingNotImplementedException("Other SubPopGatingJobTaskSpec.GetProcessingTask() method should be used.");
        }


    }
}
