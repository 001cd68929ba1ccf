using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win {
    /// <summary>
    /// The shared services registered in the default service container at start, by the role
    /// the UI helpers ask for.
    /// </summary>
    public static class SolletraMvvmServices {
        public static IWaitService WaitService => ServiceContainer.Default.GetRequiredService<IWaitService>();

        public static IAnalysisJobMessageService AnalysisJobMessageService => ServiceContainer.Default.GetRequiredService<IAnalysisJobMessageService>();

        public static IGeneralMessageService GeneralMessageService => ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
    }
}
