/*
 * Closes the generic control view base over UserAdminViewModel, adding nothing else.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;

using Solletra.IncuCyte.Win.Mvvm.Views;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    public class UserAdminViewBase : IcControlViewBase<UserAdminViewModel>
    {
    }
}
