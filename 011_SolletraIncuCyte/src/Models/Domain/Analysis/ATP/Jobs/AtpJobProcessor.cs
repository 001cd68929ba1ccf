/*
 * Runs ATP analysis tasks on top of the shared job processor and narrows its generic task, spec
 * and processor members to their ATP types by casting. The overrides create a task spec from
 * stored state, draw tasks from it against the job's vessel and settings, and process each task
 * with the ATP task processor. Each result is then either marked failed or post-processed and
 * saved. Because of the casts, every task and spec reaching these overrides must be the ATP kind,
 * or an InvalidCastException is thrown.
 */
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Users;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs
{
    public class AtpJobProcessor : JobProcessor
    {
        /// <summary>
        /// The task processor is created before the base constructor runs, in a mode chosen from
        /// the settings' multi-thread image-set load flag, and is handed to the base.
        /// </summary>
        public AtpJobProcessor(
            IJobProcessorServices services,
            IAtpTaskProcessorFactory processorFactory,
            int jobID,
            User user,
            JobProcessorSettings processorSettings)
            : base(JobTypeCode.Atp.ToJobType(),
                   jobID,
                   services,
                   processorFactory.CreateAtpTaskProcessor(CreateTaskProcessorMode(
                                                                JobProcessorSettings.GetMultiThreadImageSetLoad(processorSettings))),
                   user,
                   processorSettings)
        {
        }

        /// <summary>
        /// Hides the base property with an ATP-typed view of the same object.
        /// </summary>
        protected new IAtpTaskProcessor ImageAnalysisTaskProcessor
        {
            get
            {
                return (IAtpTaskProcessor)base.ImageAnalysisTaskProcessor;
            }
        }

        protected new AtpJobWideSpec Spec
        {
            get
            {
                return (AtpJobWideSpec)base.Spec;
            }
        }

        protected override void ProcessTask(JobTask task)
        {
            // Pairs the task with an image tag spec for this job and with the scan optics
            // configuration of the task's own vessel.
            this.ImageAnalysisTaskProcessor.Process((AtpTask)task,
                                                    new JobImageTagsSpec(this.JobID),
                                                    this.Services.GetScanOpticsConfig(task.Identifier.VesselID));
        }

        protected override JobTaskSpec CreateTaskSpec(IScanVesselImageFactory vesselImageFactory,
                                                      IJobImageFactory jobImageFactory,
                                                      ImageAnalysisJobTaskSpecState state,
                                                      bool rejectInjectedImages)
        {
            // The job image factory is not passed on; only the vessel image factory, stored state
            // and injected-image flag reach the ATP spec.
            return new AtpJobTaskSpec(vesselImageFactory, state, rejectInjectedImages);
        }

        protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            return ((AtpJobTaskSpec)taskSpec).GetProcessingTask(this.Spec.Vessel,
                                                            this.Spec.ProcDef);
        }

        /// <summary>
        /// Replaces any existing result with a new one holding only the failure status.
        /// </summary>
        protected override void FailTask(JobTask task, JobTaskStatus status)
        {
            ((AtpTask)task).Result = new AtpTaskResult() { Status = status };
        }

        protected override void SaveTaskResults(JobTask task)
        {
            var concreteTask = (AtpTask)task;

            // Fail-filter objects are separated before the flips and the save, so the saved result
            // reflects the split.
            this.ImageAnalysisTaskProcessor.SeparateFailFilterObjects(concreteTask);

            // Flip these location images to the way the user expects
            concreteTask.Result.Phase?.LabelsContext?.Images.FlipVertical();
            // Result and Result.Color are dereferenced without null checks, so both must be set
            // when results are saved; only Phase and the individual images may be null.
            concreteTask.Result.Color.AtpColorLabelsContext?.Images.FlipVertical();
            concreteTask.Result.Color.FretBackground?.Images.FlipVertical();
            concreteTask.Result.Color.AcceptorBackground?.Images.FlipVertical();
            concreteTask.Result.Color.AtpRatioImage?.FlipVertical<Fi16Gray>();
            
            // Saving comes last so the flipped images are what gets stored.
            this.Services.SaveTaskResult(this.Spec.JobID, concreteTask, this.User);
        }
    }
}
