/*
 * Runs one NeuroTrack task and can also train a phase model. ProcessTask loads whichever of the
 * phase neurite, colour neurite and nucleus images the definition turns on, and passes them to one
 * engine Process call. It then reads back each enabled channel's cells or nuclei, metrics, labels,
 * masks and background data into the task's results. Train and TerminateTraining share a volatile
 * flag, so training can be stopped from another thread while PhaseModelTraining.Train checks it.
 */
using MivoVio.Neurite;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Tasks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.NeuroTrack
{
    /// <summary>
    /// NeuroTrack processor: the phase neurite image and the colour neurite and nucleus images go to
    /// the neurite engine once; each channel's cells (or nuclei), neurite mask, metrics and
    /// background come from it. It also trains the phase model for previews.
    /// </summary>
    public class NtTaskProcessor : TaskProcessor, ITaskProcessorWithTraining
    {
        /// <summary>
        /// Set by TerminateTraining and read through the callback given to
        /// PhaseModelTraining.Train; it is volatile so that a write from another thread is seen by
        /// the training thread.
        /// </summary>
        private volatile bool _trainingTerminated;

        public NtTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.NeuroTrack.ToJobType(), aMode) { }

        public new NtTaskProcessorConfig Config => (NtTaskProcessorConfig)base.Config;

        protected new INtEngine Engine => (INtEngine)base.Engine;

        protected override IJobEngine LoadJobEngine() => NeuriteFactory.create(Config.ProcDef.EngineDef, Config.ImageSize, Config.Version);

        public PhaseModelValues Train(ProcDefImageStackSet set)
            => PhaseModelTraining.Train(set, () => _trainingTerminated, images => Engine.Train(images).GetPhaseModel());

        public void TerminateTraining()
        {
            _trainingTerminated = true;
            // The flag is set first, so it holds even when Engine is null and the engine call is
            // skipped.
            Engine?.terminateTraining();
        }

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (NtTask)jobTask;
            var procDef = Config.ProcDef;
            // Each channel is null when its flag is off; the engine then receives null in that
            // slot and the matching result is not written.
            var phase = procDef.PhaseNeuritesOn ? task.PhaseNeuriteImage : null;
            var colorNeurite = procDef.ColorNeuritesOn ? task.ColorNeuriteImage : null;
            var nucleus = procDef.NucleusOn ? task.NucleusImage : null;
            LoadImage(phase);
            LoadImage(colorNeurite);
            LoadImage(nucleus);
            // Only the colour images are wrapped for the engine; the phase image goes in as its
            // raw Image.
            Engine.Process(phase?.Image,
                colorNeurite == null ? null : ScanVesselImage.CreateWrapper(colorNeurite),
                nucleus == null ? null : ScanVesselImage.CreateWrapper(nucleus));

            bool failed = Mode.IncludeFailedObjects;
            // One metrics object from the last Process call holds the metrics of all three
            // channels, and each channel reads its own part below.
            var metrics = Engine.GetMetrics();
            var results = task.Result.ChannelTaskResults;
            if (phase != null)
            {
                // A fresh list for each channel, which the engine fills with the neurite mask
                // pyramid; it is stored as the result's mask images beside the cell labels.
                var neuriteMask = new Fi8ImageList();
                Engine.GetPhaseNeuriteMaskPyramid(neuriteMask);
                results.PhaseNeurite = new AlysChannelTaskResult<IPhaseObject, INtNeuriteMetrics>(AlysChannelTypeCode.PhaseNeurite.ToNtAlysChannelType(),
                    Engine.GetPhaseCells(failed), metrics.PhaseNeuriteMetrics,
                    GetLabels(Engine.GetPhaseCellsLabelsPyramid, tagsSpec, phase, JobImageTypeCode.NogPhaseCellMask.ToJobImageType()), maskImages: neuriteMask);
            }
            if (colorNeurite != null)
            {
                // Background subtraction follows the colour neurite segmentation definition; when
                // it is off, no histogram is fetched and null is stored.
                bool backSub = procDef.EngineDef.ColorNeurites.SegmentationDef.SegmentationType.BackSubOn;
                var neuriteMask = new Fi8ImageList();
                Engine.GetColorNeuriteMaskPyramid(neuriteMask);
                results.ColorNeurite = new AlysChannelTaskResult<IBasicColorObject, INtNeuriteMetrics>(AlysChannelTypeCode.ColorNeurite.ToNtAlysChannelType(),
                    Engine.GetColorCells(failed), metrics.ColorNeuriteMetrics,
                    GetLabels(Engine.GetColorCellsLabelsPyramid, tagsSpec, colorNeurite, JobImageTypeCode.NogColorCellMask.ToJobImageType()),
                    GetBackground(backSub, Engine.getColorNeuriteBackgroundImagePyramid, tagsSpec, colorNeurite, colorNeurite.ImageType.ChannelType.CreateBackgroundSinglePlaneImageType()),
                    backSub ? Engine.getColorNeuritesBackgroundSubHistogram() : null, neuriteMask);
            }
            if (nucleus != null)
            {
                // The nucleus channel follows the same rule and has labels and background but no
                // neurite mask.
                bool backSub = procDef.EngineDef.Nucleus.SegmentationDef.SegmentationType.BackSubOn;
                results.Nucleus = new AlysChannelTaskResult<IBasicColorObject, INtNucleusMetrics>(AlysChannelTypeCode.NtNucleus.ToNtAlysChannelType(),
                    Engine.GetNuclei(failed), metrics.NucleusMetrics,
                    GetLabels(Engine.GetNucleusLabelsPyramid, tagsSpec, nucleus, JobImageTypeCode.NogNucleusMask.ToJobImageType()),
                    GetBackground(backSub, Engine.getNucleusBackgroundImagePyramid, tagsSpec, nucleus, nucleus.ImageType.ChannelType.CreateBackgroundSinglePlaneImageType()),
                    backSub ? Engine.getNucleusBackgroundSubHistogram() : null);
            }
        }
    }
}
