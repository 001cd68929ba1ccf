/*
 * Turns an adherent sub-population job-wide spec into the task processor configuration. For each
 * of three colors, it looks up a segmentation config by the vessel's objective and that color's
 * single-plane image type, but only if the procedure definition analyzes that color.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.NonAdherent.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Tasks;
using System;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Adherent.Jobs {
  public class AdherentSubPopJobWideSpec : StandardAlysJobWideSpec {

    public AdherentSubPopJobWideSpec( AdherentSubPopJobWideSpecState aState, IScanVesselImageFactory aFactory ) : base(aState, aFactory) {

    }

    /// <summary>
    /// Typed view of the base ProcDef; the cast throws if the base holds another definition type.
    /// </summary>
    public new AdherentSubPopProcDef ProcDef {
      get { return (AdherentSubPopProcDef)base.ProcDef; }
    }

    public override TaskProcessorConfig ToTaskProcessorConfig( JobEngineThreadCounts counts, int sleepAfterLoadException_ms ) {
      // A null config stands for a color the procedure does not analyze.
      ColorSegmentChannelConfig lInBotFlConfig = this.ProcDef.AnalyzesColor1 ?
      this.GetColorConfig( this.Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color1SinglePlane ) : null;
      ColorSegmentChannelConfig lInTopFlConfig = this.ProcDef.AnalyzesColor2 ?
        this.GetColorConfig( this.Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color2SinglePlane ) : null;
      // Color 3 uses the same rule, applied inline; the thread counts, sleep and identifiers pass
      // through unchanged.
      return new AdherentSubPopTaskProcessorConfig(
        this.Version, this.ProcDef, this.Vessel.ImageSize, lInBotFlConfig, lInTopFlConfig,
        this.ProcDef.AnalyzesColor3 ? this.GetColorConfig( this.Vessel.OpticsConfig.Objective, ScanVesselImageTypeCode.Color3SinglePlane ) : null,
        counts, sleepAfterLoadException_ms, this.ControllerSerialNumber, this.SystemIdentifier, this.ProcDefExportXml
      );
    }

  }
}
