using System;
using System.Threading.Tasks;
using Solletra.FlowControl;

namespace Solletra.Mvvm.Services
{
    /// <summary>Shows that work is going on: a wait indicator (optionally cancelable), progress of a process, a locked screen.</summary>
    public interface IWaitService
    {
        void ShowIndicator(string description);

        void ShowCancelableIndicator(string description, Action onCancel);

        /// <summary>Shows the process's progress until it ends; true when it finished, false when it was aborted.</summary>
        Task<bool> ShowProgress(IIncrementalProcess process, string description, bool showTimeEstimate);

        void HideIndicator();

        void LockScreen();

        void UnlockScreen();
    }
}
