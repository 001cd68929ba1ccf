/*
 * Task processor settings for spheroid invasion: every constructor argument goes unchanged to the
 * spheroid base, and two typed accessors expose the stored definition as SphInvProcDef and its
 * engine as SphInvEngDef. SphInvFactory.CreateTaskProcessorConfig builds it and supplies the two
 * color-channel settings.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.Tasks
{
    public class SphInvTaskProcessorConfig : BaseSphTaskProcessorConfig
    {
        #region Constructor
        public SphInvTaskProcessorConfig(IJobVersion aVersion,
                                         SphInvProcDef aProcDef,
                                         bool aWellMasked,
                                         ImageSize imageSize,
                                         ColorSegmentChannelConfig aColor1,
                                         ColorSegmentChannelConfig aColor2,
                                         JobEngineThreadCounts aJobEngineThreadCounts,
                                         int aSleepAfterLoadException_ms,
                                         string aControllerSerialNumber,
                                         string aSystemIdentifier,
                                         string aProcDefExportXml) :
            
            base(aVersion,
                 aProcDef,
                 aWellMasked,
                 imageSize,
                 aColor1,
                 aColor2,
                 aJobEngineThreadCounts,
                 aSleepAfterLoadException_ms,
                 aControllerSerialNumber,
                 aSystemIdentifier,
                 aProcDefExportXml)
        {
        }
        #endregion Constructor

        /// <summary>
        /// The cast throws InvalidCastException unless the base holds a SphInvProcDef; the
        /// constructor accepts only that type.
        /// </summary>
        public new SphInvProcDef ProcDef { get { return (SphInvProcDef)base.ProcDef; } }
        /// <summary>
        /// This chains two casts: ProcDef casts the definition and its EngineDef casts the engine,
        /// so a setting such as EngineDef.BrightField.CoreThreshAboveBkg can be read without
        /// casting at the call site.
        /// </summary>
        public SphInvEngDef EngineDef { get { return ProcDef.EngineDef; } }
    }
}
