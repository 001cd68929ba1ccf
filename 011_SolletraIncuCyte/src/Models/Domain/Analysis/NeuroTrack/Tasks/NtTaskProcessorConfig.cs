/*
 * Holds the per-task settings for NeuroTrack processing. The shared settings (version, proc def,
 * thread counts, retry sleep, identifiers, export XML) go to the standard analysis base. The image
 * size and the two color segment configs are kept here. Other properties read live from the typed
 * proc def rather than copying its values.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks
{
    /// <summary>
    /// Built by NtFactory.CreateTaskProcessorConfig, which passes null for a color config whose
    /// channel is turned off.
    /// </summary>
    public class NtTaskProcessorConfig : StandardAlysTaskProcessorConfig
    {
        #region Constructors
        public NtTaskProcessorConfig(IJobVersion aVersion,
                                     NtProcDef aProcDef,
                                     ImageSize imageSize,
                                     ColorSegmentChannelConfig aNucleusChannelConfig,
                                     ColorSegmentChannelConfig aColorNeuriteChannelConfig,
                                     JobEngineThreadCounts aJobEngineThreadCounts,
                                     int aSleepAfterLoadException_ms,
                                     string aControllerSerialNumber,
                                     string aSystemIdentifier,
                                     string aProcDefExportXml)
            : base(aVersion,
                   aProcDef,
                   aJobEngineThreadCounts,
                   aSleepAfterLoadException_ms,
                   aControllerSerialNumber,
                   aSystemIdentifier,
                   aProcDefExportXml)
        {
            this.ImageSize = imageSize;
            this.NucleusChannelConfig = aNucleusChannelConfig;
            this.ColorNeuriteChannelConfig = aColorNeuriteChannelConfig;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Casts the base ProcDef back to NtProcDef; the constructor only takes an NtProcDef, so
        /// the cast matches what was stored.
        /// </summary>
        public NtProcDef ProcDef { get { return (NtProcDef)base.ProcDef; } }

        public NtEngDef EngineDef { get { return this.ProcDef.EngineDef; } }

        #region colors
        /// <summary>
        /// Null when NucleusOn is false in the config built by NtFactory, so check NucleusOn before
        /// using it.
        /// </summary>
        public ColorSegmentChannelConfig NucleusChannelConfig { get; private set; }

        /// <summary>
        /// Filled from the neurite cube color and null when ColorNeuritesOn is false.
        /// </summary>
        public ColorSegmentChannelConfig ColorNeuriteChannelConfig { get; private set; }
        
        #endregion

        public ImageSize ImageSize { get; private set; }

        /// <summary>
        /// These switches are read from the proc def on every access, so they always match the
        /// definition this config wraps.
        /// </summary>
        public bool PhaseNeuritesOn { get { return this.ProcDef.PhaseNeuritesOn; } }

        public bool ColorNeuritesOn { get { return this.ProcDef.ColorNeuritesOn; } }

        public bool NucleusOn { get { return this.ProcDef.NucleusOn; } }

        #endregion
    }
}
