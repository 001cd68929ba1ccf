/*
 * Processes one angiogenesis task: it loads the tube image, and also the nucleus image when the
 * definition turns nuclei on, runs the engine once, and writes the tube result, the skeleton
 * result and the optional nucleus result into the task's channel results. LoadJobEngine creates
 * the engine from the config's angiogenesis engine definition, image size and version.
 */
using MivoVio.Angio;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Angiogenesis
{
    /// <summary>
    /// Angiogenesis processor: the tube and nucleus images go to the angiogenesis engine once; the
    /// tubes with their labels and skeleton, and the nuclei, each with their background, come from it.
    /// </summary>
    public class AngTaskProcessor : TaskProcessor
    {
        public AngTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.Angiogenesis.ToJobType(), aMode) { }

        public new AngTaskProcessorConfig Config => (AngTaskProcessorConfig)base.Config;

        protected new IAngEngine Engine => (IAngEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => AngioFactory.create(Config.AngEngDef, Config.ImageSize, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (AngTask)jobTask;
            var tube = task.TubeSourceImage;
            var nucleus = Config.ProcDef.NucleusOn ? task.NucleusSourceImage : null;
            LoadImage(tube);
            LoadImage(nucleus);
            // A disabled nucleus channel reaches the engine as null, not as an empty wrapper.
            Engine.process(ScanVesselImage.CreateWrapper(tube), nucleus == null ? null : ScanVesselImage.CreateWrapper(nucleus));

            bool failed = Mode.IncludeFailedObjects;
            var results = task.Result.ChannelTaskResults;
            // The tube metrics are fetched once and shared by the tube and skeleton results, while
            // getTubes is called once for each result, so each result gets its own object list.
            var tubeMetrics = Engine.getTubeMetrics();
            // Background subtraction for tubes follows the tube segmentation type, and the tube
            // background image type is derived from the tube image's own channel type.
            bool tubeBackSub = Config.AngEngDef.SegmentationDef.SegmentationType.BackSubOn;
            results.Tube = new AlysChannelTaskResult<IAngTubeObject, IAngTubeMetrics>(AlysChannelTypeCode.AngTube.ToAngAlysChannelType(),
                Engine.getTubes(failed), tubeMetrics,
                GetLabels(Engine.getTubeLabelsPyramid, tagsSpec, tube, JobImageTypeCode.AngTubeMask.ToJobImageType()),
                GetBackground(tubeBackSub, Engine.getTubeBackgroundImagePyramid, tagsSpec, tube, tube.ImageType.ChannelType.CreateBackgroundSinglePlaneImageType()),
                tubeBackSub ? Engine.getTubeBackgroundSubHistogram() : null);
            // The skeleton result carries only the labels from the skeleton mask, with no
            // background and no histogram.
            results.Skeleton = new AlysChannelTaskResult<IAngTubeObject, IAngTubeMetrics>(AlysChannelTypeCode.AngSkeleton.ToAngAlysChannelType(),
                Engine.getTubes(failed), tubeMetrics,
                GetLabels(Engine.getSkeletonLabelsPyramid, tagsSpec, tube, JobImageTypeCode.AngSkeletonMask.ToJobImageType()));
            if (nucleus != null)
            {
                // The nucleus channel has its own background flag, separate from the tube flag, so
                // one background can be subtracted without the other.
                bool backSub = Config.AngEngDef.Nucleus.SegmentationDef.SegmentationType.BackSubOn;
                results.Nucleus = new AlysChannelTaskResult<IBasicColorObject, IAngNucleusMetrics>(AlysChannelTypeCode.AngNucleus.ToAngAlysChannelType(),
                    Engine.getNuclei(failed), Engine.getNucleusMetrics(),
                    GetLabels(Engine.getNucleusLabelsPyramid, tagsSpec, nucleus, JobImageTypeCode.AngNucleusMask.ToJobImageType()),
                    GetBackground(backSub, Engine.getNucleusBackgroundImagePyramid, tagsSpec, nucleus, nucleus.ImageType.ChannelType.CreateBackgroundSinglePlaneImageType()),
                    backSub ? Engine.getNucleusBackgroundSubHistogram() : null);
            }
        }
    }
}
