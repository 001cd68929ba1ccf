/*
 * Turns the job-wide settings of a Basic Analyzer job into the configuration its task processor
 * runs with. The constructor hands state and image factory to the base. ToTaskProcessorConfig
 * reads the typed ProcDef, the vessel's objective, acquisition type and image size, and base-class
 * identifiers, and bundles them with the caller's thread counts and retry delay into a
 * BaTaskProcessorConfig.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs
{
    /// <summary>
    /// Job-wide spec for a Basic Analyzer job.
    /// </summary>
    public class BaJobWideSpec : StandardAlysJobWideSpec
    {
        #region Construction

        public BaJobWideSpec(BaJobWideSpecState aState
                           , IScanVesselImageFactory aFactory)
            // call base constructor
            : base(aState, aFactory)
        {
        }

        #endregion Construction

        #region Public properties

        public BaProcDef ProcDef
        {
            get { return (BaProcDef) base.ProcDef; }
        }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// The thread counts and sleepAfterLoadException_ms come from the caller and are passed
        /// through unchanged.
        /// </summary>
        public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts
                                                                , int sleepAfterLoadException_ms)
        {
            // A color channel gets a segmentation config only when the processing definition
            // analyzes it; otherwise null is passed, so a job analyzing only Color1 yields
            // color2Config null. Each lookup is keyed on the vessel's objective plus that
            // channel's single-plane image type.
            ColorSegmentChannelConfig color1Config = !ProcDef.AnalyzesColor1
                                                         ? null
                                                         : GetColorConfig(Vessel.OpticsConfig.Objective
                                                                        , ScanVesselImageTypeCode.Color1SinglePlane);
            ColorSegmentChannelConfig color2Config = !ProcDef.AnalyzesColor2
                                                         ? null
                                                         : GetColorConfig(Vessel.OpticsConfig.Objective
                                                                        , ScanVesselImageTypeCode.Color2SinglePlane);

            // Arguments are positional, so their order must follow the BaTaskProcessorConfig
            // constructor signature.
            return new BaTaskProcessorConfig(Version
                                           , ProcDef
                                           , Vessel.AcquisitionType.AllWell
                                           , Vessel.ImageSize
                                           , color1Config
                                           , color2Config
                                           , counts
                                           , sleepAfterLoadException_ms
                                           , ControllerSerialNumber
                                           , SystemIdentifier
                                           , ProcDefExportXml);
        }

        #endregion Public methods
    }
}
