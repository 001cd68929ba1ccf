/*
 * Runs a sub-population analysis job on the shared JobProcessor flow. Task specs are rebuilt from
 * saved state, and each task is built from its spec with the vessel's cube, both unmixing settings
 * and the analysis definition. The task is then handed to the sub-population task processor. A
 * failed task gets a result that holds only its status. Before a task is saved, its phase labels
 * and both colour backgrounds are flipped vertically.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs
{   
    public class SubPopJobProcessor : JobProcessor
    {    
        /// <summary>
        /// The task processor is made here, before the base constructor runs; its mode comes from
        /// the settings' multi-threaded image-set load flag.
        /// </summary>
        public SubPopJobProcessor(IJobProcessorServices aServices, 
                            ISubPopTaskProcessorFactory aProcessorFactory,                                                   
                            int aJobID, User aUser,             
                            JobProcessorSettings aSettings)
            : base(JobTypeCode.SubPopulation.ToJobType(), 
                   aJobID, 
                   aServices, 
                   aProcessorFactory.CreateSubPopTaskProcessor(CreateTaskProcessorMode(JobProcessorSettings.GetMultiThreadImageSetLoad(aSettings))), 
                   aUser, 
                   aSettings)
        {   }
    
        protected ISubPopTaskProcessor ImageAnalysisTaskProcessor
        {
            // The cast holds because the constructor passes the base a processor from
            // CreateSubPopTaskProcessor.
            get { return (ISubPopTaskProcessor) base.ImageAnalysisTaskProcessor; }
        }

        protected SubPopJobWideSpec Spec
        {
            get { return (SubPopJobWideSpec) base.Spec; }
        }

        protected override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory  vesselImageFactory,
                                                      IJobImageFactory         jobImageFactory,
                                                      ImageAnalysisJobTaskSpecState state,
                                                      bool rejectInjectedImages)
        {
            return new SubPopJobTaskSpec(vesselImageFactory, 
                                   (ImageAnalysisJobTaskSpecState) state, 
                                   rejectInjectedImages);
        }
    
        protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            // Every task takes the same vessel-wide cube, unmixing and definition; only the spec
            // differs from task to task.
            return ((SubPopJobTaskSpec)taskSpec).GetProcessingTask(
                Spec.Vessel.OpticsConfig.Cube,
                Spec.Vessel.C1Unmix,
                Spec.Vessel.C2Unmix,
                Spec.ProcDef);
        }
    
        protected override void ProcessTask(JobTask task)
        {
            SubPopTask t = (SubPopTask)task;
            // The optics configuration is looked up for each task by that task's vessel ID.
            ImageAnalysisTaskProcessor.Process(t, new JobImageTagsSpec(JobID), Services.GetScanOpticsConfig(t.Identifier.VesselID));
        }
    
        protected override void FailTask(JobTask jt, JobTaskStatus s)
        {
            ((SubPopTask)jt).Result = new SubPopTaskResult{ Status = s };
        }
    
        protected override void SaveTaskResults(JobTask jt)
        {
            SubPopTask spt = (SubPopTask)jt;
            // Objects that failed the filters are separated out before any flipping or saving.
            ImageAnalysisTaskProcessor.SeparateFailFilterObjects(spt);
            
            // A missing phase result, labels context or image set skips the flip rather than
            // throwing.
            if (spt.Result.Phase?.LabelsContext?.Images != null)
            {
                spt.Result.Phase.LabelsContext.Images.FlipVertical();
            }
            SubPopColorChannelTaskResult color1 = spt.Result.Color1;
            PrepareToSave(color1);

            SubPopColorChannelTaskResult color2 = spt.Result.Color2;
            PrepareToSave(color2);

            // Saved under the spec's job ID for the job's user.
            this.Services.SaveTaskResult(Spec.JobID, spt, User);
        }

        private void PrepareToSave(SubPopColorChannelTaskResult res)
        {
            // A null channel result (for example, no second colour) or a missing background leaves
            // nothing to flip.
            if (res?.Background?.Images != null)
            {
                res.Background.Images.FlipVertical();
            }
        }
    }
}
