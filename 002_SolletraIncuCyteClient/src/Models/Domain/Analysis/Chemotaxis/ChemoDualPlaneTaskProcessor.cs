/*
 * Processes one chemotaxis task with top and bottom planes. It loads the pore mask, the phase
 * images and their strength masks when phase is analysed, and each enabled fluorescence image,
 * then runs the analyzer once. It then writes phase results for both planes and one colour result
 * for each enabled plane. A table of Plane records binds each of the six colour planes to its
 * channel, image, image types and analyzer calls, so one loop handles them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MivoVio.ChemoAnalysis;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Jobs.TaskProcessing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Chemotaxis
{
    /// <summary>
    /// Chemotaxis top and bottom processor: the pore mask, the phase strength masks of both planes and
    /// the fluorescence images of both planes go to the dual-plane analyzer once; each plane's phase
    /// and colour results, the colours with their pre-processed images, come from it.
    /// </summary>
    public class ChemoDualPlaneTaskProcessor : TaskProcessor
    {
        public ChemoDualPlaneTaskProcessor(TaskProcessorMode aMode) : base(JobTypeCode.ChemotaxisTopBot.ToJobType(), aMode) { }

        public new ChemoTaskProcessorConfig Config => (ChemoTaskProcessorConfig)base.Config;

        protected new IChemoAnalyzer Engine => (IChemoAnalyzer)base.Engine;

        protected override IJobEngine LoadJobEngine() => ChemoAnalyzerFactory.create((ChemoDualPlaneEngDef)Config.EngineDef, Config.ImageSize, Config.Version);

        /// <summary>
        /// A Plane pairs one colour and plane with the engine calls that return its labels,
        /// pre-processed images, objects and metrics, so each plane's results are read without
        /// naming its methods.
        /// </summary>
        private class Plane
        {
            public AlysChannelTypeCode Type;
            public bool On;
            public IColorImage Image;
            public JobImageTypeCode Mask, PreProc;
            public Action<ILockingImage32uC1List> Labels;
            public Action<ILockingImage16uC1List> PreProcessed;
            public Func<bool, List<BasicColorObject>> Objects;
            public Func<BasicColorMetrics> Metrics;
        }

        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (ChemoTask)jobTask;
            var procDef = Config.ProcDef;
            // The method groups below bind to this engine instance when the table is built, and
            // they are called only after Process has run.
            var e = Engine;
            // The table order is colour 1 top then bottom, then colours 2 and 3 the same way, and
            // this order sets the analyzer argument positions flr[0] to flr[5]. A colour's top and
            // bottom planes share one On flag.
            var colors = new[]
            {
                new Plane { Type = AlysChannelTypeCode.C1, On = procDef.AnalyzesColor1, Image = task.Color1Top, Mask = JobImageTypeCode.ChemoColor1TopMask, PreProc = JobImageTypeCode.ChemoColor1TopPreProc,
                    Labels = e.GetFlr1TopLabelsPyramid, PreProcessed = e.GetFlr1TopProcessedImagePyramid, Objects = e.GetFlr1TopObjects, Metrics = e.GetFlr1TopImageMetrics },
                new Plane { Type = AlysChannelTypeCode.C1Bottom, On = procDef.AnalyzesColor1, Image = task.Color1Bottom, Mask = JobImageTypeCode.ChemoColor1BottomMask, PreProc = JobImageTypeCode.ChemoColor1BottomPreProc,
                    Labels = e.GetFlr1BottomLabelsPyramid, PreProcessed = e.GetFlr1BottomProcessedImagePyramid, Objects = e.GetFlr1BottomObjects, Metrics = e.GetFlr1BottomImageMetrics },
                new Plane { Type = AlysChannelTypeCode.C2, On = procDef.AnalyzesColor2, Image = task.Color2Top, Mask = JobImageTypeCode.ChemoColor2TopMask, PreProc = JobImageTypeCode.ChemoColor2TopPreProc,
                    Labels = e.GetFlr2TopLabelsPyramid, PreProcessed = e.GetFlr2TopProcessedImagePyramid, Objects = e.GetFlr2TopObjects, Metrics = e.GetFlr2TopImageMetrics },
                new Plane { Type = AlysChannelTypeCode.C2Bottom, On = procDef.AnalyzesColor2, Image = task.Color2Bottom, Mask = JobImageTypeCode.ChemoColor2BottomMask, PreProc = JobImageTypeCode.ChemoColor2BottomPreProc,
                    Labels = e.GetFlr2BottomLabelsPyramid, PreProcessed = e.GetFlr2BottomProcessedImagePyramid, Objects = e.GetFlr2BottomObjects, Metrics = e.GetFlr2BottomImageMetrics },
                new Plane { Type = AlysChannelTypeCode.C3, On = procDef.AnalyzesColor3, Image = task.Color3Top, Mask = JobImageTypeCode.ChemoColor3TopMask, PreProc = JobImageTypeCode.ChemoColor3TopPreProc,
                    Labels = e.GetFlr3TopLabelsPyramid, PreProcessed = e.GetFlr3TopProcessedImagePyramid, Objects = e.GetFlr3TopObjects, Metrics = e.GetFlr3TopImageMetrics },
                new Plane { Type = AlysChannelTypeCode.C3Bottom, On = procDef.AnalyzesColor3, Image = task.Color3Bottom, Mask = JobImageTypeCode.ChemoColor3BottomMask, PreProc = JobImageTypeCode.ChemoColor3BottomPreProc,
                    Labels = e.GetFlr3BottomLabelsPyramid, PreProcessed = e.GetFlr3BottomProcessedImagePyramid, Objects = e.GetFlr3BottomObjects, Metrics = e.GetFlr3BottomImageMetrics },
            };

            // The pore mask is loaded whether or not any channel is analysed.
            LoadImage(task.PoreMask);
            bool phase = procDef.AnalyzesPhase;
            if (phase)
            {
                LoadImage(task.PhaseTop);
                LoadImage(task.PhaseBottom);
                // Each strength mask loads through its own LoadImage, which reports failure by
                // returning false. That failure becomes an InvalidOperationException with the load
                // exception as its inner exception, so processing stops before the analyzer runs.
                foreach (var strength in new ChemoPhaseStrengthImage[] { task.PhaseTopStrengthImage, task.PhaseBottomStrengthImage })
                {
                    if (!strength.LoadImage())
                    {
                        throw new InvalidOperationException("The phase strength mask could not be loaded.", strength.LoadException);
                    }
                }
            }
            // Each disabled plane leaves a null in its slot, so the positions never shift.
            var flr = colors.Select(c =>
            {
                if (!c.On) return null;
                LoadImage(c.Image);
                return (IFlrImageData)ScanVesselImage.CreateWrapper(c.Image);
            }).ToArray();
            // Without phase, both strength masks go to the analyzer as null. The phase images
            // themselves are not passed here, and are used below only as the sources for the phase
            // label images.
            e.Process(task.PoreMask.Image, phase ? task.PhaseTopStrengthImage.Image : null, phase ? task.PhaseBottomStrengthImage.Image : null,
                flr[0], flr[1], flr[2], flr[3], flr[4], flr[5]);

            bool failed = Mode.IncludeFailedObjects;
            var results = task.Result.ChannelTaskResults;
            if (phase)
            {
                // The two phase results differ in channel type, Phase for the top plane and
                // PhaseBottom for the bottom plane, and each takes its labels from its own plane's
                // mask.
                results.PhaseTop = new AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>(AlysChannelTypeCode.Phase.ToAlysChannelType(),
                    e.GetPhaseTopObjects(failed), e.GetPhaseTopImageMetrics(),
                    GetLabels(e.GetPhaseTopLabelsPyramid, tagsSpec, task.PhaseTop, JobImageTypeCode.ChemoPhaseTopMask.ToJobImageType()));
                results.PhaseBottom = new AlysChannelTaskResult<IPhaseObject, IPhaseMetrics>(AlysChannelTypeCode.PhaseBottom.ToAlysChannelType(),
                    e.GetPhaseBottomObjects(failed), e.GetPhaseBottomImageMetrics(),
                    GetLabels(e.GetPhaseBottomLabelsPyramid, tagsSpec, task.PhaseBottom, JobImageTypeCode.ChemoPhaseBottomMask.ToJobImageType()));
            }
            foreach (var c in colors.Where(c => c.On))
            {
                // The plane's channel code becomes its colour channel type, which is also the key
                // of the result collection.
                var type = c.Type.ToColorAlysChannelType();
                // A new list for each plane receives that plane's pre-processed pyramid, which is
                // stored as the result's pre-processed images. The colour planes here carry no
                // background.
                var preProcessed = new Fi16ImageList();
                c.PreProcessed(preProcessed);
                results[type] = new ColorAlysChannelTaskResult<IBasicColorObject, IBasicColorMetrics>(type, c.Objects(failed), c.Metrics(),
                    GetLabels(c.Labels, tagsSpec, c.Image, c.Mask.ToJobImageType()), preProcImages: preProcessed);
            }
        }
    }
}
