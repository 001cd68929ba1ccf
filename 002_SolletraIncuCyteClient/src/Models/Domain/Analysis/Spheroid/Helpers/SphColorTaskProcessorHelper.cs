/*
 * Collects one fluorescence channel's spheroid result after the engine has run, and leaves every
 * engine call to a subclass. Each subclass supplies the getters for labels, objects, metrics,
 * background and histogram, plus the channel's definitions, and CreateTaskResult calls them in a
 * fixed order. The engine, config and task are given once at construction and shared by every
 * getter. CreateTaskResult first fills the label pyramid. Only for a channel with background
 * subtraction does it then get the background pyramid and histogram. It tags the images for the
 * job when asked, and last reads the objects and metrics into the result.
 */
using System.Collections.Generic;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid.Helpers
{
    /// <summary>
    /// What a spheroid processor does for each fluorescence channel, the channel's engine getters
    /// and definitions coming from the subclass: the channel's labels, objects and metrics after
    /// the engine ran, with its background image and histogram when the channel subtracts its
    /// background.
    /// </summary>
    public abstract class SphColorTaskProcessorHelper
    {
        protected SphColorTaskProcessorHelper(IBaseSpheroidEngine aEngine, BaseSphTaskProcessorConfig aConfig, BaseSphTask aTask)
        {
            // The three properties are set only here, so every getter a subclass implements works
            // on the engine, config and task this helper was built with.
            SnAssert.NotNull(aEngine, aConfig, aTask);
            Engine = aEngine;
            Config = aConfig;
            Task = aTask;
        }

        protected IBaseSpheroidEngine Engine { get; private set; }

        protected BaseSphTaskProcessorConfig Config { get; private set; }

        protected BaseSphTask Task { get; private set; }

        /// <summary>
        /// Read through Config on each access rather than stored, so it always matches the config
        /// given at construction.
        /// </summary>
        protected SphBaseProcDef ProcDef => Config.ProcDef;

        public abstract ColorAlysChannelType AlysChannelType { get; }

        protected abstract void GetPyramidsInto(ILockingImage32uC1List i);

        public abstract List<BasicColorObject> GetObjects(bool includeFailedObjects);

        public abstract SphColorMetrics GetMetrics();

        public abstract void GetBackgroundImagePyramidInto(ILockingImage16uC1List sink);

        public abstract bool GetAnalyzesColor();

        public abstract bool GetAnalyzesColorMakesMask();

        public abstract IColorImage GetSourceImage();

        public abstract JobImageType GetJobImageType();

        public abstract ColorEngDef GetColorEngDef();

        public abstract List<uint> GetBackgroundSubHistogram();

        public abstract ColorBackgroundImageType CreateBackgroundImageType();

        /// <summary>
        /// The channel's result after the engine ran, tagged for the job when the spec asks.
        /// </summary>
        public ColorAlysChannelTaskResult<IBasicColorObject, ISphColorMetrics> CreateTaskResult(JobType jobType, JobImageTagsSpec tagsSpec, bool includeFailedObjects)
        {
            var labels = new Fi32ImageList();
            GetPyramidsInto(labels);

            Fi16ImageList background = null;
            List<uint> histogram = null;
            // Whether the background is collected follows the colour engine definition's
            // segmentation type; when background subtraction is off, both stay null and the result
            // carries no background image or histogram.
            if (GetColorEngDef().SegmentationDef.SegmentationType.BackSubOn)
            {
                background = new Fi16ImageList();
                GetBackgroundImagePyramidInto(background);
                histogram = GetBackgroundSubHistogram();
            }

            if (tagsSpec.AddTags)
            {
                // The labels and the background share one source identity, built from the
                // controller serial number and the source image's info, so both tags point at the
                // same scanned image.
                var source = new ScanVesselImageGuid(Config.ControllerSerialNumber, GetSourceImage().Info);
                new JobImageTags(new JobImageTypicalGuid(tagsSpec.JobID, source, GetJobImageType(), ImageFileTypeCode.TiffLabeled32),
                    jobType, Config.ProcDefExportXml, Config.Version.ID).ApplyTo(labels);
                // Background is non-null exactly when background subtraction is on, so a channel
                // without it gets only the label tag.
                if (background != null)
                {
                    new JobImageTags(new BackgroundImageGuid(tagsSpec.JobID, source, ImageFileTypeCode.TiffGray16, CreateBackgroundImageType()),
                        jobType, Config.ProcDefExportXml, Config.Version.ID).ApplyTo(background);
                }
            }

            // includeFailedObjects goes straight to the subclass's GetObjects; background and
            // histogram may be null here.
            return new ColorAlysChannelTaskResult<IBasicColorObject, ISphColorMetrics>(
                AlysChannelType, GetObjects(includeFailedObjects), GetMetrics(), labels, background, histogram);
        }
    }
}
