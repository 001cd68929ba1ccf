/*
 * Declares a pair of untyped range bounds and an empty view base tied to the graph view model.
 */
using DevExpress.Charts.Native;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Newtonsoft.Json.Linq;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
  /// <summary>
  /// Min and Max are plain objects kept exactly as set, with no type or ordering enforced between
  /// them.
  /// </summary>
  public class GraphRangeMinMax
  {
    public object Min { get; set; }
    public object Max { get; set; }
  }

  /// <summary>
  /// Adds no members and only fixes the generic base to GraphViewModel.
  /// </summary>
  public class GraphViewBase : IcControlViewBase<GraphViewModel>
  {
  }
}
