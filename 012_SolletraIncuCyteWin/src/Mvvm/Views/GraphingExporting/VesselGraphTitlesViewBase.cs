/*
 * Declares a non-generic view base that fixes IcControlViewBase to VesselGraphTitlesViewModel.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting {
  public class VesselGraphTitlesViewBase : IcControlViewBase<VesselGraphTitlesViewModel> {

    public VesselGraphTitlesViewBase() { } }
}
