/*
 * Runs one spontaneous synaptic activity task. The activity image, the movie and the range image
 * are loaded, and the movie bytes are decoded into FrameCount grey frames. All of them go to one
 * engine process call together with the key frame interval, and the frames are disposed as soon as
 * that call ends. The labels, objects, metrics and mean intensity trace are then read from the
 * engine into a single colour result.
 */
using System;
using System.IO;
using System.Linq;
using MivoVio.SSA;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.SSA
{
    /// <summary>
    /// Spontaneous synaptic activity processor: the frames of the movie, the fluorescence image and
    /// the activity range image go to the SSA engine once; the active cells with their intensity
    /// traces and the channel's mean intensity trace come from it.
    /// </summary>
    public class SsaTaskProcessor : TaskProcessor
    {
        public SsaTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.Ssa.ToJobType(), aMode) { }

        public new SsaTaskProcessorConfig Config => (SsaTaskProcessorConfig)base.Config;

        protected new ISsaEngine Engine => (ISsaEngine)base.Engine;

        /// <summary>
        /// The same Config.FrameCount sizes the engine here and the frame decoding in ProcessTask.
        /// </summary>
        protected override IJobEngine LoadJobEngine() => SSAAnalysisFactory.create(Config.EngineDef, Config.ImageSize, (uint)Config.FrameCount, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (SsaTask)jobTask;
            LoadImage(task.ColorActivityImage);
            // The movie is loaded directly so that a missing byte buffer is reported even when
            // LoadImage returns true.
            if (!task.MovieImage.LoadImage() || task.MovieImage.ImageBytes == null)
            {
                throw new InvalidOperationException("The movie could not be loaded.", task.MovieImage.LoadException);
            }
            if (!task.ColorRangeImage.LoadImage())
            {
                throw new InvalidOperationException("The colour range image could not be loaded.", task.ColorRangeImage.LoadException);
            }
            var range = task.ColorRangeImage.Image;
            using (var stream = new MemoryStream(task.MovieImage.ImageBytes))
            {
                // Decodes the requested number of pages from the in-memory TIFF; the stream is
                // closed once processing ends.
                var frames = Fi8Gray.FromMultipageTiff(stream, Config.FrameCount);
                try
                {
                    Engine.process(frames.Cast<IImage8uC1Data>().ToList(), IncuCyteConstants.AlysJobs.SSA.KeyFrameInterval, ScanVesselImage.CreateWrapper(task.ColorActivityImage),
                        ScanVesselImage.CreateWrapper(range, new ImageSizePixels(range.Width, range.Height), 1f, 0f));
                }
                finally
                {
                    // Runs whether process succeeds or throws, so every decoded frame is released.
                    frames.ForEach(f => f.Dispose());
                }
            }

            // The result uses the first analysed core colour channel; First throws
            // InvalidOperationException when there is none.
            var type = Config.ProcDef.AnalyzedCoreColorChannels.First();
            task.Result.ChannelTaskResults.Color = new SsaColorChannelTaskResult(type,
                GetLabels(Engine.getSSALabelsPyramid, tagsSpec, task.ColorActivityImage, type.CreateSsaMaskType()),
                Engine.getSSAObjects(Mode.IncludeFailedObjects), Engine.getSSAMetrics(), Engine.getMeanIntensityTrace());
        }
    }
}
