/*
 * Processing config for adherent subpopulation tasks. It passes version, proc def, thread counts,
 * sleep time and identifiers to the standard config, and stores the image size and three color
 * segmentation configs itself. It exposes the proc def and its engine definition in their
 * adherent-specific types.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;


namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks
{
	public class AdherentSubPopTaskProcessorConfig : 
		StandardAlysTaskProcessorConfig
	{
		public AdherentSubPopTaskProcessorConfig(
			IJobVersion aVersion, 
			AdherentSubPopProcDef aProcDef, 
			ImageSize imageSize, 
			ColorSegmentChannelConfig aColor1,
            ColorSegmentChannelConfig aColor2, 
            ColorSegmentChannelConfig aColor3, 
			JobEngineThreadCounts aJobEngineThreadCounts,
			int aSleepAfterLoadException_ms,
			String aControllerSerialNumber,
			String aSystemIdentifier,
			String aProcDefExportXml)
			:
			base(
				aVersion, 
				aProcDef, 
				aJobEngineThreadCounts,
				aSleepAfterLoadException_ms,
				aControllerSerialNumber,
				aSystemIdentifier,
				aProcDefExportXml)
		{
			this.ImageSize = imageSize;
			this.Color1 = aColor1;
			this.Color2 = aColor2;
            this.Color3 = aColor3;
		}

		/// <summary>
		/// The cast relies on the constructor having handed the base an AdherentSubPopProcDef.
		/// </summary>
		public new AdherentSubPopProcDef ProcDef
		{
			get 
            { 
                return (AdherentSubPopProcDef)base.ProcDef; 
            }
		}

		/// <summary>
		/// Read through the proc def on every access, so it reflects the proc def's current engine
		/// definition.
		/// </summary>
		public AdherentSubPopEngDef EngineDef
		{
			get { return this.ProcDef.EngineDef; }
		}

		public ImageSize ImageSize { get; private set; }

		public ColorSegmentChannelConfig Color1 { get; private set; }

		public ColorSegmentChannelConfig Color2 { get; private set; }

        public ColorSegmentChannelConfig Color3 { get; private set; }
	}
}
