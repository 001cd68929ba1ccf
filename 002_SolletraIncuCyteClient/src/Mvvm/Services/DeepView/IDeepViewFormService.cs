/*
 * Lets a caller ask a deep view form whether it holds unsaved changes.
 */
namespace Solletra.IncuCyte.Client.Mvvm.Services.DeepView
{
    public interface IDeepViewFormService
    {
        bool HasUnsavedChanges();
    }
}
