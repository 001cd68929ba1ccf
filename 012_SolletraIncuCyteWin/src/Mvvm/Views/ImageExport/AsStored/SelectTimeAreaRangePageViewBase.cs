using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsStored;
using DevExpress.Utils.MVVM.UI;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport.AsStored
{
    /// <summary>
    /// <see cref="SelectTimeAreaRangePageViewModel" />'s default IView implementation. Use this class to create a view class through which an Xtra MVVM framework user can communicate with <see cref="SelectTimeAreaRangePageViewModel" />.
    /// </summary>
    public class SelectTimeAreaRangePageViewBase : IcControlViewBase<SelectTimeAreaRangePageViewModel> { }
}
