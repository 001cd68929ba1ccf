/*
 * Defines the shared base for spheroid task processors. The constructor accepts only spheroid job
 * types. Config and Engine are narrowed to spheroid types by casting the base properties.
 * Subclasses implement ProcessImages to feed image planes to the engine, and SetBrightFieldResults
 * to store results built through CreateBfTaskResult. That helper fills a new label pyramid through
 * a callback, optionally tags it, and wraps it with objects, metrics and an optional corrected
 * image into one channel result.
 */
using System;
using System.Collections.Generic;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid
{
    public abstract partial class BaseSphTaskProcessor : TaskProcessor
    {
        /// <summary>
        /// Chosen by each subclass. SphTaskProcessor uses it to switch between the three-plane
        /// engine call and the fluorescence and chip path.
        /// </summary>
        protected abstract bool IsEmbedded { get; }

        /// <summary>
        /// When isChipped is false, the subclasses shown ignore chipData. They assert it is
        /// non-null when isChipped is true.
        /// </summary>
        protected abstract void ProcessImages(
            IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IImage8uC1Data zMaxImage,
            IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image,
            bool isChipped, ChipDescriptor chipData);

        /// <summary>
        /// A job type whose IsSpheroid is false fails the assertion at construction.
        /// </summary>
        protected BaseSphTaskProcessor(JobType jobType, TaskProcessorMode aMode) : base(jobType, aMode) => SnAssert.IsTrue(jobType.IsSpheroid);

        /// <summary>
        /// The getter is a hard cast, so a base config of another type throws InvalidCastException
        /// rather than returning null.
        /// </summary>
        public new BaseSphTaskProcessorConfig Config
        {
            get { return ( BaseSphTaskProcessorConfig )base.Config; }
            set { base.Config = value; }
        }

        /// <summary>
        /// Also a hard cast. Subclasses narrow it further to their own engine interface.
        /// </summary>
        protected new IBaseSpheroidEngine Engine { get { return ( IBaseSpheroidEngine )base.Engine; } set { base.Engine = value; } }

        /// <summary>
        /// Implementations cast the task to their concrete type, so a mismatched task throws.
        /// </summary>
        protected abstract void SetBrightFieldResults(BaseSphTask task, JobImageTagsSpec tagsSpec);

        /// <summary>
        /// The callback writes the engine's labels into a list created here. bfCorrectedImage stays
        /// null unless a caller passes one, as SphTaskProcessor does in embedded mode.
        /// </summary>
        protected AlysChannelTaskResult<ISphBfObject, ISphBfMetrics> CreateBfTaskResult(
            BrightFieldAlysChannelType act, JobImageTagsSpec tagsSpec,
            BrightFieldSinglePlaneImage source,
            List<SphBfObject> objects, SphBfMetrics metrics,
            Action<ILockingImage32uC1List> getPyramidsInto,
            Fi8ImageList bfCorrectedImage = null)
        {
            Fi32ImageList labelsPyramid = new Fi32ImageList();
            getPyramidsInto(labelsPyramid);
            // Tags are only applied when requested. The labels are always typed
            // SphBrightFieldMask, whatever the act argument is.
            if ( tagsSpec.AddTags )
            {
                var labelsType = JobImageTypeCode.SphBrightFieldMask.ToJobImageType();
                MakeJobLabelsTypicalTags(tagsSpec.JobID, source, labelsType).ApplyTo(labelsPyramid);
            }
            // The two null arguments sit before the corrected image, which is passed through
            // unchanged and may be null.
            var result = new AlysChannelTaskResult<ISphBfObject, ISphBfMetrics>(
                // ReSharper disable once RedundantCast
                (AlysChannelType)act, objects, metrics, labelsPyramid, null, null, bfCorrectedImage);
            return result;
        }
    }
}
