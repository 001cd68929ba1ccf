/*
 * Closes IcControlViewBase over BackstageConnectionSubViewModel as the connection sub-view's base.
 */
using DevExpress.Utils.MVVM;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    public class BackstageConnectionSubViewBase : IcControlViewBase<Client.Mvvm.ViewModels.Main.BackstageConnectionSubViewModel>
    {
    }
}
