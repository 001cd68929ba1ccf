using System;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.SSA
{
  /// <summary>
  /// This trick allows us to request the images needed for the mean background using
  /// the generic scheme without creating another table.
  /// </summary>
  public class SsaColor1MeanBackgroundImageType : C1BackgroundSinglePlaneImageType
  {
    public SsaColor1MeanBackgroundImageType(string aCubeColorName)
      : base(aCubeColorName)
    {
    }

    /// <summary>
    /// Requests Color1 activity source images while keeping its own type code and preference
    /// prefix. This lets the mean background reuse the generic request scheme.
    /// </summary>
    public override ScanVesselImageTypeCode MySourceImageTypeCode
    {
      get { return ScanVesselImageTypeCode.Color1ActivitySinglePlane; }
    }

    public override JobImageTypeCode TypeCode
    {
      get { return JobImageTypeCode.SsaColor1MeanBackground; }
    }

    public override string UserPrefPrefix
    {
      // The prefix differs from other C1 backgrounds so preferences are stored separately.
      get { return "C1-MeanBackground-{0}".FormatSafe(UserPrefPrefixSuffix); }
    }
  }
}
