/*
 * Task processor configuration for spheroid growth. Every argument is forwarded unchanged to the
 * base. The constructor only accepts an SphProcDef, which keeps the ProcDef downcast valid.
 * EngineDef gives direct access to the spheroid engine definition, including bright-field
 * settings.
 */
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Tasks
{
	public class SphTaskProcessorConfig : BaseSphTaskProcessorConfig
	{
		public SphTaskProcessorConfig(IJobVersion aVersion, SphProcDef aProcDef, bool aWellMasked, ImageSize imageSize, ColorSegmentChannelConfig aColor1, ColorSegmentChannelConfig aColor2, JobEngineThreadCounts aJobEngineThreadCounts, int aSleepAfterLoadException_ms, string aControllerSerialNumber, string aSystemIdentifier, string aProcDefExportXml) : base(aVersion, aProcDef, aWellMasked, imageSize, aColor1, aColor2, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
		{
		}

        public new SphProcDef ProcDef
		{
			get
			{
				return (SphProcDef)base.ProcDef;
			}
		}
		/// <summary>
		/// Reads through ProcDef each time, so it always reflects the current definition.
		/// </summary>
		public SphEngDef EngineDef
		{
			get
			{
				return ProcDef.EngineDef;
			}
		}
	}
}
