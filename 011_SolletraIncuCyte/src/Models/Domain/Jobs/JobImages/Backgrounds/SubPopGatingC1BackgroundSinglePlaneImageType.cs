using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds
{
  /// <summary>
  /// There is no separate processing for SubPop gating, so just get the background from the parent job
  /// and re-transmit it here.
  /// </summary>
  public class SubPopGatingC1BackgroundSinglePlaneImageType : C1BackgroundSinglePlaneImageType
  {
    public SubPopGatingC1BackgroundSinglePlaneImageType(string aCubeColorName)
      : base(aCubeColorName)
    {
    }

    public override DvImageRequestSpec CreateImageRequestSpec(
      DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, IDvJob job, DvDataRequestType dataRequestType)
    {
      // Gating has no background of its own. The request is redirected to the parent of the
      // SubPopGatingJob, so the parent's background images are used.
      SubPopGatingJob sub = job as SubPopGatingJob;
      return base.CreateImageRequestSpec(dataSpec, identifier, sub.ParentJob, dataRequestType);
    }

    /// <summary>
    /// Histograms are requested under the parent job's ID for the same reason.
    /// </summary>
    public override int GetJobIdForHistogramRequestSpec(IDvJob job)
    {
      SubPopGatingJob sub = job as SubPopGatingJob;
      return base.GetJobIdForHistogramRequestSpec(sub.ParentJob);
    }
  }
}
