/*
 * Runs one chemotaxis top task through the top analyzer and stores the results on the task. The
 * pore mask, the top phase image when phase is analysed, and up to three fluorescence images are
 * loaded and passed to a single process call. The results are then read back through the
 * analyzer's getters: phase objects, metrics and labels, and for each colour its objects, metrics
 * and labels. When a colour's segmentation subtracts background, its background images and
 * histogram are read as well. The getters describe the last process call, so they are read only
 * after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoVio.ChemoAnalysis;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Chemotaxis
{
    /// <summary>
    /// Chemotaxis top processor: the pore mask, the top phase image and the top fluorescence images go
    /// to the top analyzer once; the phase and colour results, with each colour's background when it
    /// subtracts it, come from it.
    /// </summary>
    public class ChemoTopTaskProcessor : TaskProcessor
    {
        public ChemoTopTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.ChemotaxisTop.ToJobType(), aMode) { }

        public new ChemoTaskProcessorConfig Config => (ChemoTaskProcessorConfig)base.Config;

        protected new IChemoTopAnalyzer Engine => (IChemoTopAnalyzer)base.Engine;

        /// <summary>
        /// Built from the config's engine definition, image size and version; the base class then
        /// exposes it as Engine.
        /// </summary>
        protected override IJobEngine LoadJobEngine() => ChemoAnalyzerFactory.create((ChemoTopEngDef)Config.EngineDef, Config.ImageSize, Config.Version);

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (ChemoTask)jobTask;
            var procDef = Config.ProcDef;
            // Each entry ties a colour channel to its on flag, its top image, its mask and
            // background image types and the analyzer methods for that channel, so the load and
            // result steps below stay the same for C1 to C3. The delegates are bound to the Engine
            // instance that is current when ProcessTask runs.
            var colors = new[]
            {
                new { Type = AlysChannelTypeCode.C1, On = procDef.AnalyzesColor1, Image = (IColorImage)task.Color1Top, Mask = JobImageTypeCode.ChemoColor1TopMask,
                    Background = (ColorBackgroundImageType)new ChemoColor1TopBackgroundImageType(), Labels = (Action<ILockingImage32uC1List>)Engine.GetFlr1LabelsPyramid,
                    Backgrounds = (Action<ILockingImage16uC1List>)Engine.getFlr1BackgroundImagePyramid, Objects = (Func<bool, List<BasicColorObject>>)Engine.getFlr1Objects,
                    Metrics = (Func<BasicColorMetrics>)Engine.getFlr1ImageMetrics, Histogram = (Func<List<uint>>)Engine.getFLR1BackgroundSubHistogram },
                new { Type = AlysChannelTypeCode.C2, On = procDef.AnalyzesColor2, Image = (IColorImage)task.Color2Top, Mask = JobImageTypeCode.ChemoColor2TopMask,
                    Background = (ColorBackgroundImageType)new ChemoColor2TopBackgroundImageType(), Labels = (Action<ILockingImage32uC1List>)Engine.GetFlr2LabelsPyramid,
                    Backgrounds = (Action<ILockingImage16uC1List>)Engine.getFlr2BackgroundImagePyramid, Objects = (Func<bool, List<BasicColorObject>>)Engine.getFlr2Objects,
                    Metrics = (Func<BasicColorMetrics>)Engine.getFlr2ImageMetrics, Histogram = (Func<List<uint>>)Engine.getFLR2BackgroundSubHistogram },
                new { Type = AlysChannelTypeCode.C3, On = procDef.AnalyzesColor3, Image = (IColorImage)task.Color3Top, Mask = JobImageTypeCode.ChemoColor3TopMask,
                    Background = (ColorBackgroundImageType)new ChemoColor3TopBackgroundImageType(), Labels = (Action<ILockingImage32uC1List>)Engine.GetFlr3LabelsPyramid,
                    Backgrounds = (Action<ILockingImage16uC1List>)Engine.getFlr3BackgroundImagePyramid, Objects = (Func<bool, List<BasicColorObject>>)Engine.getFlr3Objects,
                    Metrics = (Func<BasicColorMetrics>)Engine.getFlr3ImageMetrics, Histogram = (Func<List<uint>>)Engine.getFLR3BackgroundSubHistogram },
            };

            // The pore mask goes to the analyzer on every task, so it is loaded unconditionally.
            LoadImage(task.PoreMask);
            // Null when phase is off; phase?.Image then passes null to the analyzer and no phase
            // result is written.
            var phase = procDef.AnalyzesPhase ? task.PhaseTop : null;
            LoadImage(phase);
            // The array always has three slots in C1, C2, C3 order, with null for a colour that is
            // off, so flr[0] to flr[2] line up with the analyzer's three fluorescence parameters.
            var flr = colors.Select(c =>
            {
                if (!c.On) return null;
                LoadImage(c.Image);
                return (IFlrImageData)ScanVesselImage.CreateWrapper(c.Image);
            }).ToArray();
            Engine.process(task.PoreMask.Image, phase?.Image, flr[0], flr[1], flr[2]);

            // Passed to every object getter; when true, the returned lists also include failed
            // objects.
            bool failed = Mode.IncludeFailedObjects;
            var results = task.Result.ChannelTaskResults;
            if (phase != null)
            {
                results.PhaseTop = new AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(),
                    Engine.getPhaseObjects(failed), Engine.getPhaseImageMetrics(),
                    GetLabels(Engine.GetPhaseLabelsPyramid, tagsSpec, phase, JobImageTypeCode.ChemoPhaseTopMask.ToJobImageType()));
            }
            // Indexed below by each enabled colour's channel type, so every enabled colour needs
            // an entry here.
            var colorEngDefs = procDef.EngineDef.ColorEngDefs;
            foreach (var c in colors.Where(c => c.On))
            {
                var type = c.Type.ToColorAlysChannelType();
                // Background subtraction is read from the colour's own segmentation definition.
                // When it is off, GetBackground is told so and no histogram is fetched, which
                // leaves null in the result.
                bool backSub = colorEngDefs[type].ColorEngDef.SegmentationDef.SegmentationType.BackSubOn;
                results[type] = new ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>(type, c.Objects(failed), c.Metrics(),
                    GetLabels(c.Labels, tagsSpec, c.Image, c.Mask.ToJobImageType()),
                    GetBackground(backSub, c.Backgrounds, tagsSpec, c.Image, c.Background),
                    backSub ? c.Histogram() : null);
            }
        }
    }
}
