/*
 * Holds the job-wide spec for non-adherent sub-population jobs and turns it into a task processor
 * config.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs
{
	public class SubPopJobWideSpec : StandardAlysJobWideSpec
	{
		public SubPopJobWideSpec(SubPopJobWideSpecState aState, IScanVesselImageFactory aFactory)
			: base(aState, aFactory) { }

		//
		// PROPS
		//

		new public SubPopProcDef ProcDef { get { return (SubPopProcDef) base.ProcDef; } }

		public override TaskProcessorConfig ToTaskProcessorConfig(JobEngineThreadCounts counts, int sleepAfterLoadException_ms)
		{
			// A colour channel config is built, using the vessel objective, only when the proc def
			// analyzes that channel. Otherwise it is null.
			ColorSegmentChannelConfig color1cfg = ProcDef.AnalyzesColor1 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color1SinglePlane) : null;
			ColorSegmentChannelConfig color2cfg = ProcDef.AnalyzesColor2 ? GetColorConfig(Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color2SinglePlane) : null;

			// The config also carries the vessel image size, the thread counts, the load-exception
			// sleep, the instrument identifiers and the proc def export XML.
			return new SubPopTaskProcessorConfig(Version, ProcDef, Vessel.ImageSize, color1cfg, color2cfg, counts, sleepAfterLoadException_ms, ControllerSerialNumber, SystemIdentifier, ProcDefExportXml);
		}
	}
}
