/*
 * Runs spheroid analysis jobs task by task on top of JobProcessor. Each task spec becomes a
 * SphTask holding the images its procedure definition needs, and that task is processed with its
 * vessel's optics config. Results then have fail-filter objects separated, label images flipped
 * vertically, and are saved; a failed task gets a result carrying only its status. Spec and
 * ImageAnalysisTaskProcessor re-expose base members cast to spheroid types.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Interfaces;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
    /// <summary>
    /// Processes spheroid jobs.
    /// </summary>
    public class SphJobProcessor : JobProcessor
    {




        #region Constructors and overrides

        /// <summary>
        /// The task processor is created before the base constructor runs, with its mode derived
        /// from the multi-thread image set load setting.
        /// </summary>
        public SphJobProcessor(IJobProcessorServices aServices,
                               ISphTaskProcessorFactory aProcessorFactory,
                               int aJobID, User aUser,
                               JobProcessorSettings aSettings)
            : base(JobTypeCode.Spheroid.ToJobType(), aJobID, aServices,
                   aProcessorFactory.CreateSphTaskProcessor(CreateTaskProcessorMode(JobProcessorSettings.GetMultiThreadImageSetLoad(aSettings))),
                   aUser,
                   aSettings)
        {


        }

        /// <summary>
        /// Cast view of the base task processor; it must be the ISphTaskProcessor passed in by the
        /// constructor.
        /// </summary>
        protected new ISphTaskProcessor ImageAnalysisTaskProcessor
        {
            get { return (ISphTaskProcessor)base.ImageAnalysisTaskProcessor; }
        }

        protected new SphJobWideSpec Spec
        {
            get { return (SphJobWideSpec)base.Spec; }
        }


        /// <summary>
        /// The job image factory argument is not used; only the vessel image factory and state
        /// reach the spec.
        /// </summary>
        protected override JobTaskSpec CreateTaskSpec( IScanVesselImageFactory vesselImageFactory,
            IJobImageFactory jobImageFactory, ImageAnalysisJobTaskSpecState state, bool rejectInjectedImages )
        {
            return new SphJobTaskSpec(vesselImageFactory, state, rejectInjectedImages);
        }

        /// <summary>
        /// Cube, unmixing coefficients and acquisition type all come from the job-wide spec's
        /// vessel and decide which images the task loads.
        /// </summary>
        protected override JobTask CreateNextTask(JobTaskSpec taskSpec)
        {
            SphJobTaskSpec sphTaskSpec = (SphJobTaskSpec)taskSpec;

            ScanVesselOpticsConfig cfg = Spec.Vessel.OpticsConfig;
            return sphTaskSpec.GetProcessingTask(cfg.Cube, Spec.Vessel.C1Unmix, Spec.Vessel.C2Unmix, Spec.ProcDef, Spec.Vessel.AcquisitionType);
        }
        /// <summary>
        /// Optics config is looked up per task by the task identifier's vessel ID.
        /// </summary>
        protected override void ProcessTask(JobTask task)
        {
            SphTask sphTask = (SphTask)task;

            ImageAnalysisTaskProcessor.Process(sphTask,
                                               new JobImageTagsSpec(JobID), this.Services.GetScanOpticsConfig(sphTask.Identifier.VesselID));

        }

        /// <summary>
        /// Replaces any partial result with a fresh one holding only the failure status.
        /// </summary>
        protected override void FailTask(JobTask jt, JobTaskStatus s)
        {
            ((SphTask)jt).Result = new SphTaskResult() { Status = s };
        }

        protected override void SaveTaskResults(JobTask jt)
        {

            SphTask sphTask = (SphTask)jt;

            // Fail-filter objects are separated before images are flipped and saved, so the saved
            // result already reflects that split.
            ImageAnalysisTaskProcessor.SeparateFailFilterObjects(sphTask);

            //Preparing to save
            SphBrightFieldChannelTaskResult brightFieldResult = sphTask.Result.BrightField;
            // A missing result, labels context or image set skips the flip without error.
            if (brightFieldResult != null && brightFieldResult.LabelsContext != null 
                && brightFieldResult.LabelsContext.Images != null)
            {
                brightFieldResult.LabelsContext.Images.FlipVertical();
            }

            //Preparing to save
            SphColorChannelTaskResult color1Result = sphTask.Result.Color1;
            PrepareToSave(color1Result);

            SphColorChannelTaskResult color2Result = sphTask.Result.Color2;
            PrepareToSave(color2Result);

           


            // Saving comes last, so the stored label and background images are the flipped ones.
            Services.SaveTaskResult(Spec.JobID, sphTask, this.User);
        }
        #endregion

        /// <summary>
        /// The background is flipped only when the labels context images exist; a background
        /// alongside missing labels is left as is.
        /// </summary>
        private void PrepareToSave(SphColorChannelTaskResult res)
        {
            if (res != null && res.LabelsContext != null && res.LabelsContext.Images != null)
            {
                res.LabelsContext.Images.FlipVertical();

                if (res.Background != null)
                {
                    res.Background.Images.FlipVertical();
                }




            }
        }   // PrepareToSave()
    }

}
