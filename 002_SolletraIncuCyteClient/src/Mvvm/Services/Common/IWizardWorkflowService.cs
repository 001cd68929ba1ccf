/*
 * Asks a wizard workflow to refresh its steps, passing and returning nothing.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services.Common
{
    public interface IWizardWorkflowService
    {
        void RefreshSteps();
    }
}
