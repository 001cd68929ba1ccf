/*
 * Processes one ATP job task: it loads the source images, runs the engine once over them, then
 * reads every result back from the engine and stores it in the task's channel results.
 * LoadJobEngine builds the engine from the config's engine definition, image size and version. The
 * typed Config and Engine properties only cast the base ones.
 */
using MivoVio.ATP;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.ATP
{
    /// <summary>
    /// ATP processor: the phase image and the FRET (colour 1) and acceptor (colour 2) images go to
    /// the ATP engine once; the phase result and the ATP objects with their ratio image and the two
    /// channels' backgrounds come from it.
    /// </summary>
    public class AtpTaskProcessor : TaskProcessor
    {
        public AtpTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.Atp.ToJobType(), aMode) { }

        public new AtpTaskProcessorConfig Config => (AtpTaskProcessorConfig)base.Config;

        protected new IAtpAnalysisEngine Engine => (IAtpAnalysisEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => ATPEngineFactory.create(Config.EngineDef, Config.ImageSize, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (AtpTask)jobTask;
            // When the definition does not analyse phase, phase stays null, the engine receives a
            // null phase image and no phase result is written.
            var phase = Config.ProcDef.AnalyzesPhase ? task.Phase : null;
            LoadImage(phase);
            LoadImage(task.Color1);
            LoadImage(task.Color2);
            // All the getter calls below read the outcome of this process call, so they must come
            // after it.
            Engine.process(phase?.Image, ScanVesselImage.CreateWrapper(task.Color1), ScanVesselImage.CreateWrapper(task.Color2));

            // The same failed flag is passed to every object getter, so the phase objects and the
            // ATP objects follow one mode.
            bool failed = Mode.IncludeFailedObjects;
            var results = task.Result.ChannelTaskResults;
            if (phase != null)
            {
                results.Phase = new AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(),
                    Engine.getPhaseObjects(failed), Engine.getPhaseImageMetrics(),
                    GetLabels(Engine.getPhaseLabelsPyramid, tagsSpec, phase, JobImageTypeCode.AtpPhaseMask.ToJobImageType()));
            }

            var ratio = new Fi16ImageList();
            Engine.getATPRatioImagePyramid(ratio);
            // The ratio image is tagged only when tags are requested, and its GUID uses the colour
            // 1 image's info and a 16-bit grey TIFF file type.
            if (tagsSpec.AddTags)
            {
                var guid = new JobImageTypicalGuid(tagsSpec.JobID, new ScanVesselImageGuid(Config.ControllerSerialNumber, task.Color1.Info),
                    JobImageTypeCode.AtpRatioImage.ToJobImageType(), ImageFileTypeCode.TiffGray16);
                new JobImageTags(guid, JobType, Config.ProcDefExportXml, Config.Version.ID).ApplyTo(ratio);
            }
            // One flag, read from colour 2's segmentation type, governs both the FRET background
            // and the acceptor background. When it is off, both background histograms are null.
            bool backSub = Config.EngineDef.Color2.SegmentationDef.SegmentationType.BackSubOn;
            results.Color = new AtpColorTaskResult(
                GetLabels(Engine.getATPLabelsPyramid, tagsSpec, task.Color1, JobImageTypeCode.AtpColorMask.ToJobImageType()),
                ratio, Engine.getATPRatioImageHistogram(), Engine.getATPObjects(failed), Engine.getATPMetrics(),
                GetBackground(backSub, Engine.getFretBackgroundImagePyramid, tagsSpec, task.Color1, new C1BackgroundSinglePlaneImageType()),
                backSub ? Engine.getFretBackgroundSubHistogram() : null,
                GetBackground(backSub, Engine.getAcceptorBackgroundImagePyramid, tagsSpec, task.Color2, new C2BackgroundSinglePlaneImageType()),
                backSub ? Engine.getAcceptorBackgroundSubHistogram() : null,
                Engine.getATPRatioImageScale(), Engine.getATPRatioImageBias(), 0f);
        }
    }
}
