/*
 * Processor configuration for spheroid tasks. It adds the well-masking flag, the image size and
 * the segment settings for both color channels to the standard configuration; every other argument
 * goes to the base. ProcDef and EngineDef expose the procedure definition as its spheroid type.
 * CreateProcessingModel hands this configuration to the factory.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcessingModels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks
{
	public class SphTaskProcessorConfig : StandardAlysTaskProcessorConfig
	{
		public SphTaskProcessorConfig(IJobVersion aVersion,
		                              SphProcDef aProcDef,
		                              bool aWellMasked,
		                              ImageSize imageSize,
		                              ColorSegmentChannelConfig aColor1,
		                              ColorSegmentChannelConfig aColor2,
			JobEngineThreadCounts aJobEngineThreadCounts,
			int aSleepAfterLoadException_ms,
			string aControllerSerialNumber,
			string aSystemIdentifier,
			string aProcDefExportXml)
			: base(aVersion, aProcDef, aJobEngineThreadCounts, aSleepAfterLoadException_ms, aControllerSerialNumber, aSystemIdentifier, aProcDefExportXml)
		{
			WellMasked = aWellMasked;
			ImageSize = imageSize;
			Color1 = aColor1;
			Color2 = aColor2;
		}

		/// <summary>
		/// Casts the base ProcDef. The constructor passes a SphProcDef to the base, and EngineDef
		/// reads through this property.
		/// </summary>
		public new SphProcDef ProcDef
		{
			get { return (SphProcDef) base.ProcDef; }
		}

		public SphEngDef EngineDef
		{
			get { return ProcDef.EngineDef; }
		}

		public bool WellMasked { get; private set; }
		public ImageSize ImageSize { get; private set; }
		public ColorSegmentChannelConfig Color1 { get; private set; }
		public ColorSegmentChannelConfig Color2 { get; private set; }

		/// <summary>
		/// Overload resolution uses the compile-time type SphTaskProcessorConfig to choose which
		/// factory Create overload receives this configuration.
		/// </summary>
		public override IProcessingModel CreateProcessingModel(IProcessingModelFactory factory)
		{
			return factory.Create(this);
		}
	}
}
