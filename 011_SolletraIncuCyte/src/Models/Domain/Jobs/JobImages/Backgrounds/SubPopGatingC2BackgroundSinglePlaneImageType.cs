/*
 * Makes the color-2 background image type for SubPop gating jobs reuse the parent job's data. Both
 * overrides cast the job to SubPopGatingJob and hand its ParentJob to the base implementation.
 */
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds
{
  public class SubPopGatingC2BackgroundSinglePlaneImageType : C2BackgroundSinglePlaneImageType
  {
    public SubPopGatingC2BackgroundSinglePlaneImageType(string aCubeColorName)
      : base(aCubeColorName)
    {
    }

    public override DvImageRequestSpec CreateImageRequestSpec(
      DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, IDvJob job, DvDataRequestType dataRequestType)
    {
      // The job must be a SubPopGatingJob. Because of the as cast, any other job makes sub null
      // before ParentJob is read.
      SubPopGatingJob sub = job as SubPopGatingJob;
      return base.CreateImageRequestSpec(dataSpec, identifier, sub.ParentJob, dataRequestType);
    }

    public override int GetJobIdForHistogramRequestSpec(IDvJob job)
    {
      SubPopGatingJob sub = job as SubPopGatingJob;
      return base.GetJobIdForHistogramRequestSpec(sub.ParentJob);
    }
  }
}
