using System;
using System.Threading.Tasks;
using Solletra.FlowControl;

namespace Solletra.Mvvm.Services
{
    /// <summary>
    /// Lets a view model show that work is going on: an indicator, a progress display for an
    /// <see cref="IIncrementalProcess"/>, or a locked screen.
    /// </summary>
    public interface IWaitService
    {
        void ShowIndicator(string description);
        void ShowCancelableIndicator(string description, Action onCancel);
        /// <summary>True when the process finished, false when it was aborted.</summary>
        Task<bool> ShowProgress(IIncrementalProcess process, string description, bool showTimeEstimate);
        void HideIndicator();
        void LockScreen();
        void UnlockScreen();
    }
}
