
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    /// <summary>
    /// Base view class for ChangeUserPasswordView.
    /// Base class is hosted inside Solletra.IncuCyte.Win. This base class will
    /// do all framework-specific things for us.
    /// </summary>
    public class ChangeUserPasswordViewBase : IcControlViewBase<ChangeUserPasswordViewModel>
    {
        #region Creation and cleanup

        #endregion
    }
}
