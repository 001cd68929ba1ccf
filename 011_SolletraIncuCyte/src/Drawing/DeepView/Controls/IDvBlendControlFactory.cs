namespace Solletra.IncuCyte.Drawing.DeepView.Controls {
  using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
  using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
  using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
  using Solletra.IncuCyte.Models.Domain.Images;
  using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
  using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
  using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;

  /// <summary>
  /// Builds one blend control per image type; the corrected variants take both the base type and
  /// the corrected type.
  /// </summary>
  public interface IDvBlendControlFactory {
    IDvBlendControl CreatePhaseControl(PhaseContrastImageType iType);
    IDvBlendControl CreateCorrectedBrightFieldControl(
      BrightFieldSinglePlaneImageType iType, CorrectedBrightFieldImageType cType);

    IDvBlendControl CreateColorControl(ColorImageType iType);
    IDvBlendControl CreateRatioControl(AtpRatioImageType iType);
    IDvBlendControl CreateCorrectedRatioControl(AtpRatioImageType iType, AtpRatioCorrectedImageType cType);

    /// <summary>
    /// Here we pass the job type so we know what color this is going to blend with, so we can establish
    /// the right primary controlType
    /// </summary>
    /// <param name="iType">actual color capture (e.g. green/red)</param>
    /// <param name="jType">job type/metric algo (segmentation/harvesting)</param>
    IDvBlendControl CreateColorImprovedControl(ColorImageType iType, JobImageType jType);

    /// <summary>
    /// The blend control group says which mask group the control belongs to, such as channel,
    /// overlap, keepout or wound masks.
    /// </summary>
    IDvBlendControl CreateMaskControl(
      IImageType iType, ProcDef pdef, DvBlendControlGroup blendControlGroup);

    /// <summary>
    /// Separate from CreateMaskControl because it is built from an all-wells keepout type and takes
    /// no ProcDef.
    /// </summary>
    IDvBlendControl CreateAllWellMaskControl(AllWellKeepoutMaskImageType allWellKeepoutMaskImageType);
    /// <summary>
    /// Takes only an image type, unlike CreateMaskControl.
    /// </summary>
    IDvBlendControl CreateOutlinedMaskControl(IImageType iType);
  }
}
