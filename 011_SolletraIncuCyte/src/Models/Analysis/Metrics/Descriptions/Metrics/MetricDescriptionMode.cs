using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics
{
  /// <summary>
  /// Various Acquisition "types" can affect how the units are described in the final analysis.  For example,
  /// 3x3 acquisition types have wells instead of individual "images.
  /// </summary>
  public abstract class MetricDescriptionMode
  {
    /// <summary>
    /// This fills the "Per {x}" and "/{x}" slots in metric labels. Only AllWellMetricMode returns
    /// "Well".
    /// </summary>
    public abstract string ImageOrWellTerm { get; }

    public abstract bool IncludeScaledPerWellValue { get; }

    /// <summary>
    /// Only SwellTypeCode Well and Sector are mapped, and only when the acquisition is not AllWell.
    /// Any other code throws.
    /// </summary>
    public static MetricDescriptionMode CreateMode(SwellTypeCode code, AcquisitionType acqType)
    {
      // AllWell wins out since ImageBin, wherein AllWell was is specified as an analysis settings, is frequently used
      // without specifying a vessel or vesseltype
      if (acqType.AllWell)
        return new AllWellMetricMode(); 
      if (code == SwellTypeCode.Well)
        return new TypicalWellVesselTypeMetricMode();
      if (code == SwellTypeCode.Sector)
        return new TypicalSectorVesselTypeMetricMode();
      // A new swell type code must get a case above, or every label request for it fails here.
      throw new UnexpectedCaseException();
    }

    public static MetricDescriptionMode CreateMode(Job j)
    {
      // This is the key bit... if, for some reason, you're trying to generate units for this and there's no vessel... default to no displaying..
      if (j?.Vessel == null)
        return new DefaultMetricMode();
      // Only a job with a vessel reaches this point, so the vessel's swell type and acquisition
      // type decide the mode.
      return MetricDescriptionMode.CreateMode(j.Vessel.VesselType().SwellType, j.Vessel.AcquisitionType());
    }

    public static MetricDescriptionMode CreateMode(bool usePerWell)
    {
      if (usePerWell)
        return new AllWellMetricMode();
      return new DefaultMetricMode();
    }
  }

  public class TypicalSectorVesselTypeMetricMode : MetricDescriptionMode
  {
    public override string ImageOrWellTerm => "Image";

    public override bool IncludeScaledPerWellValue => false;
  }

  public class DefaultMetricMode : MetricDescriptionMode
  {
    public override string ImageOrWellTerm => "Image";

    public override bool IncludeScaledPerWellValue => false;
  }

  /// <summary>
  /// This is the only mode that asks for an extra scaled per-well value, while its labels still
  /// read per image.
  /// </summary>
  public class TypicalWellVesselTypeMetricMode : MetricDescriptionMode
  {
    public override string ImageOrWellTerm => "Image";

    public override bool IncludeScaledPerWellValue => true;
  }

  public class AllWellMetricMode : MetricDescriptionMode
  {
    public override string ImageOrWellTerm => "Well";

    public override bool IncludeScaledPerWellValue => false;
  }
}
