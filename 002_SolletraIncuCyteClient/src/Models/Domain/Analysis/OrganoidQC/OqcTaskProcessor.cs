/*
 * Runs one organoid QC task. The brightfield image and its z-max image are loaded and passed to a
 * single engine process call. The brightfield objects, metrics and labels are then read back into
 * the task's brightfield result, with the corrected brightfield pyramid stored as its mask images.
 */
using MivoVio.Spheroid;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.OrganoidQC
{
    /// <summary>
    /// Organoid QC processor: the brightfield image and its z-stack maximum go to the organoid engine
    /// once; the organoids with their labels and the corrected brightfield image come from it.
    /// </summary>
    public class OqcTaskProcessor : TaskProcessor
    {
        public OqcTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.OrganoidQC.ToJobType(), aMode) { }

        public new OqcTaskProcessorConfig Config => (OqcTaskProcessorConfig)base.Config;

        protected new IOrganoidEngine Engine => (IOrganoidEngine)base.Engine;

        /// <summary>
        /// The config's WellMasked setting is given to the factory together with the engine
        /// definition, image size and version.
        /// </summary>
        protected override IJobEngine LoadJobEngine() => OrganoidEngineFactoryInterop.create(Config.EngineDef, Config.ImageSize, Config.WellMasked, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (OqcTask)jobTask;
            LoadImage(task.BrightFieldImage);
            LoadImage(task.BrightFieldZMaxImage);
            // The z-max image may be absent, in which case ?.Image passes null; the brightfield
            // image itself is always dereferenced.
            Engine.process(task.BrightFieldImage.Image, task.BrightFieldZMaxImage?.Image);

            // Filled by the engine after process, so it holds this task's corrected image and is
            // passed as maskImages rather than as labels.
            var corrected = new Fi8ImageList();
            Engine.getBFCorrectedImagePyramid(corrected);
            task.Result.ChannelTaskResults.BrightField = new AlysChannelTaskResult<ISphBfObject, ISphBfMetrics>(AlysChannelTypeCode.Brightfield.ToBrightFieldAlysChannelType(),
                Engine.getObjects(Mode.IncludeFailedObjects), Engine.getImageMetrics(),
                GetLabels(Engine.getLabeledPyramid, tagsSpec, task.BrightFieldImage, JobImageTypeCode.OqcBrightFieldMask.ToJobImageType()), maskImages: corrected);
        }
    }
}
