/*
 * Runs adherent sub-population analysis jobs by filling in the JobProcessor overrides. Each task
 * is built from the job-wide spec's vessel optics cube, the C1 and C2 unmix values and the proc
 * def. Each task then goes to the adherent task processor with this job's image tags and the scan
 * optics config for the task's vessel. Before a result is saved, its fail-filter objects are
 * separated, and its phase label images and colour background images are flipped vertically.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs
{   
    public class AdherentSubPopJobProcessor : JobProcessor
    {    
        /// <summary>
        /// The task processor is made by the factory before the base constructor runs, because it
        /// is a base argument. Its mode comes from the multi-thread image set load flag in the
        /// settings.
        /// </summary>
        public AdherentSubPopJobProcessor(IJobProcessorServices aServices, 
                                  IAdherentSubPopTaskProcessorFactory aProcessorFactory,                                                   
                                  int aJobID, User aUser,             
                                  JobProcessorSettings aSettings)
            : base(JobTypeCode.AdherentSubPopulation.ToJobType(), 
                   aJobID, 
                   aServices, 
                   aProcessorFactory.CreateAdherentSubPopTaskProcessor(CreateTaskProcessorMode(JobProcessorSettings.GetMultiThreadImageSetLoad(aSettings))), 
                   aUser, 
                   aSettings)
        {   }
    
        /// <summary>
        /// The cast holds because the constructor passed the processor from
        /// CreateAdherentSubPopTaskProcessor to the base class.
        /// </summary>
        protected IAdherentSubPopTaskProcessor ImageAnalysisTaskProcessor
        {
            get { return (IAdherentSubPopTaskProcessor) base.ImageAnalysisTaskProcessor; }
        }

        /// <summary>
        /// Throws InvalidCastException if the base spec is of any other type.
        /// </summary>
        protected AdherentSubPopJobWideSpec Spec
        {
            get { return (AdherentSubPopJobWideSpec) base.Spec; }
        }

        protected override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory  vesselImageFactory,
                                                      IJobImageFactory         jobImageFactory,
                                                      ImageAnalysisJobTaskSpecState state,
                                                      bool rejectInjectedImages)
        {
            return new AdherentSubPopJobTaskSpec(vesselImageFactory, 
                                   (ImageAnalysisJobTaskSpecState) state, 
                                   rejectInjectedImages);
        }
    
        protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            // Each task gets the vessel-level cube and unmix values plus the proc def, so every
            // task in the job shares the same inputs.
            return ((AdherentSubPopJobTaskSpec)taskSpec).GetProcessingTask(
                Spec.Vessel.OpticsConfig.Cube,
                Spec.Vessel.C1Unmix,
                Spec.Vessel.C2Unmix,
                Spec.ProcDef);
        }
    
        protected override void ProcessTask(JobTask task)
        {
            AdherentSubPopTask t = (AdherentSubPopTask)task;
            // The optics config is looked up per task by its vessel ID. The image tags carry this
            // job's ID.
            ImageAnalysisTaskProcessor.Process(t, new JobImageTagsSpec(JobID), Services.GetScanOpticsConfig(t.Identifier.VesselID));
        }
    
        /// <summary>
        /// The failed task gets a new result that carries only the status, so any partial result
        /// the task had is replaced.
        /// </summary>
        protected override void FailTask(JobTask jt, JobTaskStatus s)
        {
            ((AdherentSubPopTask)jt).Result = new SubPopTaskResult{ Status = s };
        }
    
        protected override void SaveTaskResults(JobTask jt)
        {
            AdherentSubPopTask spt = (AdherentSubPopTask)jt;
            // Fail-filter objects are split out first, before any image is flipped or the result
            // is saved.
            ImageAnalysisTaskProcessor.SeparateFailFilterObjects(spt);
            
            // If the phase result, its labels context or its images are null, the flip is skipped.
            if (spt.Result.Phase?.LabelsContext?.Images != null)
            {
                spt.Result.Phase.LabelsContext.Images.FlipVertical();
            }
            SubPopColorChannelTaskResult color1 = spt.Result.Color1;
            // Either colour result may be null. PrepareToSave then does nothing.
            PrepareToSave(color1);

            SubPopColorChannelTaskResult color2 = spt.Result.Color2;
            PrepareToSave(color2);

            // The result is saved under the spec's job ID for the current user.
            this.Services.SaveTaskResult(Spec.JobID, spt, User);
        }

        /// <summary>
        /// Only the background images of a colour channel are flipped. If the result, its
        /// background or its images are null, nothing changes.
        /// </summary>
        private void PrepareToSave(SubPopColorChannelTaskResult res)
        {
            if (res?.Background?.Images != null)
            {
                res.Background.Images.FlipVertical();
            }
        }
    }
}
