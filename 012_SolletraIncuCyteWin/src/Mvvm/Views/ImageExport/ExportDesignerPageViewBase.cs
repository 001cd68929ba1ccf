/*
 * Closes the generic control view base over the export designer's view model.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    public class ExportDesignerPageViewBase : IcControlViewBase<ExportDesignerPageViewModel>
    {
    }
}
