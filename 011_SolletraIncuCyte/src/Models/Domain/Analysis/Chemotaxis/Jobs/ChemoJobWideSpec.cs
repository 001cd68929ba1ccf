using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Int1 = System.Int32;


namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Jobs {

    ///<summary>
    /// Specifications for an Chemotaxis (Kinetic Chemotaxis) analysis job that will be given to a job engine for processing.  Specifications adhere to
    /// the <b>ABI</b> GENERIC ANALYSIS JOB STORAGE DATABASE REQUIREMENTS ver1.0 MASTER SPECIFICATION.
    ///</summary>
    ///<remarks>
    /// <h5>File Version Notes</h5>
    /// <list type="table">
    ///  <listheader><term>Version</term><description>Notes</description></listheader>
    ///  <item><term>1</term><description>Original</description></item>
    /// </list>
    ///</remarks>
    ///<UsedImplicitly/>
    public class ChemoJobWideSpec : StandardAlysJobWideSpec {


        #region  CONSTRUCT  ............................................................................................


        /// <summary>
        /// Create an Chemotaxis job specification from possibly-missing state.  This constructor is expected to be used by the
        /// database deserializer only.
        /// </summary>
        ///
        /// <param name="aState">
        /// Job candidate state record.
        /// </param>
        ///
        /// <param name="aFactory">
        /// Factory to use to create image metadata objects complying with ABI spec.
        /// </param>
        ///
        /// <seealso cref="Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs.ChemoProcDef" />
        /// <seealso cref="Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs.ChemoProcDefSpec" />
        public ChemoJobWideSpec ( ChemoJobWideSpecState aState, IScanVesselImageFactory aFactory )
                                                              : base(aState, aFactory) { }


        #endregion  (CONSTRUCT)


        #region  PROPERTIES  ..........................................................................................


        /// <summary>
        /// Procedure definition being used by this job object.
        /// </summary>
        ///
        /// <remarks>
        /// Type safe version of <see cref="StandardAlysJobWideSpec.ProcDef">base.ProcDef</see>.
        /// </remarks>
        public ChemoProcDef ProcDef { get { return ( (ChemoProcDef)base.ProcDef ); } }


        #endregion  (PROPERTIES)


        #region  GENERATE TASKS  ......................................................................................


        /// <summary>
        /// Create a configuration for a task processor to use when executing the tasks for this job.
        /// </summary>
        ///
        /// <param name="counts">
        /// Thread counts for the job engine.
        /// </param>
        ///
        /// <param name="sleepAfterLoadException_ms">
        /// Amount of time in milliseconds that loaders should sleep if they fail to load a job.
        /// </param>
        public override TaskProcessorConfig ToTaskProcessorConfig ( JobEngineThreadCounts counts, Int1 sleepAfterLoadException_ms ) {

            // This stays null when the procedure does not analyse colour 1. The null goes into the
            // processor config unchanged and marks the channel as not set up.
            ColorSegmentChannelConfig  lColor1Config = null;

            // The vessel's optics are only read when the channel is analysed. The config is built
            // for the vessel's objective and the colour 1 top image type.
            if ( ProcDef.AnalyzesColor1 )
              lColor1Config = GetColorConfig (
                                Vessel.OpticsConfig.Objective,
                                ScanVesselImageTypeCode.ChemoColor1Top
                              );

            // As with colour 1, this remains null unless the procedure analyses colour 2.
            ColorSegmentChannelConfig  lColor2Config  = null;

            // This check is independent of the colour 1 check, so both, one or neither channel may
            // end up configured. It uses the same objective but the colour 2 top image type.
            if ( ProcDef.AnalyzesColor2 )
              lColor2Config = GetColorConfig (
                                Vessel.OpticsConfig.Objective,
                                ScanVesselImageTypeCode.ChemoColor2Top
                              );

            // Both colour configs have the same type and are passed by position, so swapping them
            // here would silently swap the channels. Either one may be null when its channel is
            // not analysed.
            return (
              new ChemoTaskProcessorConfig (
                            Version,
                            ProcDef,
                            Vessel.ImageSize,
                            lColor1Config,
                            lColor2Config,
                            ProcDef.AnalyzesColor3 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.ChemoColor3Top) : null,
                            counts,
                            sleepAfterLoadException_ms,
                            ControllerSerialNumber,
                            SystemIdentifier,
                            ProcDefExportXml
                          )
            );

          }  //  ToTaskProcessorConfig (..)


        #endregion  (GENERATE TASKS)


    }  //  ChemoJobWideSpec
}
