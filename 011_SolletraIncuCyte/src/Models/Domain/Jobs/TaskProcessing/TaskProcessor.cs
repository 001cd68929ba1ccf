using System;
using System.Threading;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;

namespace Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing
{
    /// <summary>
    /// Base of the task processors of one job type: Configure loads the job type's engine for the
    /// configuration, Process gives each task a fresh result and has the subclass fill it; a task
    /// whose images do not load, or whose processing throws, fails with the matching status and
    /// event instead of stopping the job.
    /// </summary>
    public abstract class TaskProcessor : DisposableBase, ITaskProcessor
    {
        protected TaskProcessor(JobType jobType, TaskProcessorMode aMode)
        {
            SnAssert.NotNull(jobType, aMode);
            JobType = jobType;
            Mode = aMode;
        }

        public event EventHandler<IncuCyteImageLoadExceptionEventArgs> ImageLoadException;
        public event EventHandler<JobTaskExceptionArgs> ProcessingException;
        public event Action<string> ProcessingProgressChanged;

        public JobType JobType { get; private set; }

        public TaskProcessorMode Mode { get; private set; }

        public TaskProcessorConfig Config { get; set; }

        protected IJobEngine Engine { get; set; }

        /// <summary>
        /// The engine for the current Config.
        /// </summary>
        protected abstract IJobEngine LoadJobEngine();

        /// <summary>
        /// Runs the engine on the task's loaded images and stores what it found in task.Result.
        /// </summary>
        protected abstract void ProcessTask(JobTask task, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig);

        public void Configure(TaskProcessorConfig aConfig)
        {
            SnAssert.NotNull(aConfig);
            ClearEngine();
            Config = aConfig;
            Engine = LoadJobEngine();
            var counts = Config.EngineThreadCounts;
            if (counts.IppThreadCounts.HasValue && counts.MklThreadCounts.HasValue && counts.OmpThreadCounts.HasValue)
            {
                Engine.SetNumThreads(counts.IppThreadCounts.Value, counts.MklThreadCounts.Value, counts.OmpThreadCounts.Value);
            }
        }

        public void ClearEngine()
        {
            Engine?.Dispose();
            Engine = null;
        }

        public void Process(JobTask task, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(task);
            // Previews pass no tag spec: their images carry no job's tags.
            tagsSpec = tagsSpec ?? new JobImageTagsSpec();
            task.Result = task.CreateNewTaskResult();
            try
            {
                ProcessingProgressChanged?.Invoke("Processing " + task.Identifier);
                ProcessTask(task, tagsSpec, opticsConfig);
                task.Result.Status = new CompleteTaskStatus();
            }
            catch (TaskImageLoadException ex)
            {
                SnTrace.WriteLine(ex);
                task.Result.Status = new FailedImageNotFoundTaskStatus { Description = ex.GetFullReport() };
                ImageLoadException?.Invoke(this, new IncuCyteImageLoadExceptionEventArgs(task.Identifier, ex.ImageType, ex.InnerException ?? ex));
                Thread.Sleep(Math.Max(0, Config.SleepAfterLoadException_ms));
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                task.Result.Status = new FailedProcessingTaskStatus { Description = ex.GetFullReport() };
                ProcessingException?.Invoke(this, new JobTaskExceptionArgs(ex, task.Identifier));
            }
        }

        /// <summary>
        /// Loads the image when it is not loaded yet; an image that does not load fails its task.
        /// </summary>
        protected static void LoadImage(IScanVesselImage image)
        {
            if (image != null && !image.LoadImage())
            {
                throw new TaskImageLoadException(image.ImageType, image.LoadException);
            }
        }

        /// <summary>
        /// The tags a job's labels image carries: the job, the source image and the image type, the
        /// job type, its analysis definition and engine version.
        /// </summary>
        protected JobImageTags MakeJobLabelsTypicalTags(int jobID, IScanVesselImage source, JobImageType labelsType)
        {
            var guid = new JobImageTypicalGuid(jobID, new ScanVesselImageGuid(Config.ControllerSerialNumber, source.Info), labelsType, ImageFileTypeCode.TiffLabeled32);
            return new JobImageTags(guid, JobType, Config.ProcDefExportXml, Config.Version.ID);
        }

        /// <summary>
        /// The labels pyramid the engine fills for one channel, tagged for the job when the spec asks.
        /// </summary>
        protected Fi32ImageList GetLabels(Action<ILockingImage32uC1List> fill, JobImageTagsSpec tagsSpec, IScanVesselImage source, JobImageType labelsType)
        {
            var labels = new Fi32ImageList();
            fill(labels);
            if (tagsSpec.AddTags)
            {
                MakeJobLabelsTypicalTags(tagsSpec.JobID, source, labelsType).ApplyTo(labels);
            }
            return labels;
        }

        /// <summary>
        /// The background pyramid the engine fills for a colour channel that subtracts its background,
        /// tagged alike; a channel that does not subtract it has none.
        /// </summary>
        protected Fi16ImageList GetBackground(bool backSubOn, Action<ILockingImage16uC1List> fill, JobImageTagsSpec tagsSpec, IScanVesselImage source, ColorBackgroundImageType backgroundType)
        {
            if (!backSubOn)
            {
                return null;
            }
            var background = new Fi16ImageList();
            fill(background);
            if (tagsSpec.AddTags)
            {
                var guid = new BackgroundImageGuid(tagsSpec.JobID, new ScanVesselImageGuid(Config.ControllerSerialNumber, source.Info), ImageFileTypeCode.TiffGray16, backgroundType);
                new JobImageTags(guid, JobType, Config.ProcDefExportXml, Config.Version.ID).ApplyTo(background);
            }
            return background;
        }

        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed && userCalled)
            {
                ClearEngine();
            }
            base.Dispose(userCalled);
        }

        protected class TaskImageLoadException : Exception
        {
            public TaskImageLoadException(ImageType imageType, Exception inner)
                : base("The image " + imageType + " could not be loaded.", inner)
            {
                ImageType = imageType;
            }

            public ImageType ImageType { get; private set; }
        }
    }
}
