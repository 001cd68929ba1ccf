using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Mvvm.UserControls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    /// <summary>
    /// Binds derived wizard screens to WizardViewModel via the generic base.
    /// </summary>
    public class WizardViewBase : IcControlViewBase<WizardViewModel>
    {
    }
}
