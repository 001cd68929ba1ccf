/*
 * Defines the abstract factory each job type supplies to build its task processor configuration,
 * its task spec and its channel metric providers, along with shared helpers. The three colour
 * helpers read whether the ProcDef analyzes colour 1, 2 or 3 and pass the matching single-plane
 * image type code to GetColorConfig. GetColorConfig returns null for a colour that is not
 * analyzed. Otherwise it wraps the mosaic config from a new ImageSiteEngine built from the
 * objective, the vessel type, the acquisition type code and wide mode.
 * CreateTaskDurationEstimatorSpec defaults to the non-NT estimator spec and can be overridden.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.TaskDurationEstimation;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Jobs {
    public abstract class JobTypeFactory {
        /// <summary>
        /// Receives every job-wide setting that JobWideSpec.ToTaskProcessorConfig gathers. That
        /// caller always passes false for wideMode and supplies the acquisition type's AllWell flag
        /// as wellMasked.
        /// </summary>
        public abstract TaskProcessorConfig CreateTaskProcessorConfig(ProcDef pd,
            Objective o,
            IImageSiteVesselType vt,
            AcquisitionType at,
            IJobVersion v,
            ImageSize size,
            bool wideMode,
            int frameCount,
            bool wellMasked,
            JobEngineThreadCounts counts,
            int sleepAfterLoadEx,
            string controllerSerialNum,
            string sysId,
            string pdExportXml);

        /// <summary>
        /// Builds the per-task spec from the two image factories and the saved task spec state. The
        /// parent job ID and the flag for rejecting injected images are passed through to the
        /// implementation.
        /// </summary>
        public abstract JobTaskSpec CreateTaskSpec(IScanVesselImageFactory sviFactory,
            IJobImageFactory jiFactory,
            ImageAnalysisJobTaskSpecState state,
            bool rejectInjectedImages,
            int parentJobId);

        public abstract IEnumerable<ChannelMetricProvider> CreateChannelMetricProviders(Job job,
            ProcDef pd,
            IncuCyteUserPreferences prefs);

        protected static ColorSegmentChannelConfig GetColor1Config(ProcDef pd, 
            Objective o, 
            IImageSiteVesselType vt, 
            AcquisitionType at,
            bool wideMode) {
            return GetColorConfig(pd.AnalyzesColor1, o, ScanVesselImageTypeCode.Color1SinglePlane, vt, at, wideMode);
        }

        protected static ColorSegmentChannelConfig GetColor2Config(ProcDef pd, 
            Objective o, 
            IImageSiteVesselType vt, 
            AcquisitionType at,
            bool wideMode) {
            return GetColorConfig(pd.AnalyzesColor2, o, ScanVesselImageTypeCode.Color2SinglePlane, vt, at, wideMode);
        }

        protected static ColorSegmentChannelConfig GetColor3Config(ProcDef pd, 
            Objective o, 
            IImageSiteVesselType vt, 
            AcquisitionType at,
            bool wideMode) {
            return GetColorConfig(pd.AnalyzesColor3, o, ScanVesselImageTypeCode.Color3SinglePlane, vt, at, wideMode);
        }

        /// <summary>
        /// A null result means the colour is not analyzed. For example, GetColor2Config with
        /// AnalyzesColor2 false returns null without creating an ImageSiteEngine.
        /// </summary>
        protected static ColorSegmentChannelConfig GetColorConfig(bool isColorAnalyzed,
                                                                  Objective o,
                                                                  ScanVesselImageTypeCode itc, 
                                                                  IImageSiteVesselType vt,
                                                                  AcquisitionType at, 
                                                                  bool wideMode
            ) {
            if (isColorAnalyzed == false) {
                return null;
            }
            return new ColorSegmentChannelConfig(GetMosaic(o, vt, at, itc, wideMode));
        }

        /// <summary>
        /// Each call creates its own ImageSiteEngine, so every colour config computes its mosaic
        /// independently. The engine is given the acquisition type's TypeCode, not the
        /// AcquisitionType itself.
        /// </summary>
        private static MosaicConfig GetMosaic(Objective o, 
            IImageSiteVesselType vt,
            AcquisitionType at,
            ScanVesselImageTypeCode itc, bool wideMode) {
            var ise = new ImageSiteEngine(o, vt, at.TypeCode, wideMode);
            return ise.GetMosiacConfig(itc);
        }

        /// <summary>
        /// The base version ignores procDef and derives the spec from image size alone. JobWideSpec
        /// calls this once and caches the result.
        /// </summary>
        public virtual TaskDurationEstimatorSpec CreateTaskDurationEstimatorSpec(ImageSize imageSize, ProcDef procDef) {
            var spec = TaskDurationEstimatorSpec.CreateNonNT(imageSize);
            return spec;
        }
    }
}
