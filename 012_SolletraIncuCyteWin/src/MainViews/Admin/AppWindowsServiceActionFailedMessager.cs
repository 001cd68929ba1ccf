using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    /// <summary>
    /// Provides a method to display a message to the user when the AppWindowsService
    /// fails to run the command they initiated.
    /// </summary>
    public static class AppWindowsServiceActionFailedMessager 
    {
        /// <summary>
        /// Called to show a message that IC AppWindowsService failed to complete the action.
        /// </summary>
        /// <param name="owner">Message box owner.  May be null.</param>
        /// <param name="actionName">Resource key to the action that was being performed when
        /// it failed.</param>
        public static void HandleActionFailed(IWin32Window owner, string actionName)
        {
            // GetRequiredService never returns null: the message service must be registered in the
            // default container, or this call throws before any message is shown.
            IManagementMessageService managementMessageService = ServiceContainer.Default.GetRequiredService<IManagementMessageService>();
            managementMessageService.ShutdownRestartSetTimeSetTimeZoneFailed(owner, actionName);
        }
    }
}
