/*
 * Groups the search-view control, plate-map services and DeepView demo APIs.
 */
namespace Solletra.IncuCyte.Apis {
  using Solletra.IncuCyte.Models.Domain.PlateMaps;

  public interface IViewSearchApi {
    ISearchViewControlApi SearchMainViewApi();
    IPlateMapServices PlateMapServices();
    IDeepViewDemoApi DeepViewDemoApi();
  }
}
