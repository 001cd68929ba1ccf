using System;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Shows an error with the program's registered general message service, owned by the given
    /// view or view model.
    /// </summary>
    public static class GeneralMessageServiceExtensions
    {
        public static void ShowError(this object owner, Exception ex, string caption)
        {
            ServiceContainer.Default.GetService<IGeneralMessageService>()?.ShowError(owner, ex, caption);
        }
    }
}
