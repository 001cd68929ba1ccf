/*
 * Base view model for DevExpress MVVM. It looks up its dispatcher, windowing, view and "Main" wait
 * services on demand, closes a tracked modal window while unlocking a wait service, and offers
 * overridable hooks for unsaved changes and one-time destruction.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.Mvvm.Services;
using System;
using System.Threading.Tasks;

namespace Solletra.Mvvm.ViewModels
{
    public class SnViewModelBase : ViewModelBase
    {
        private IDocument? _activeModalWindow;
        [BindableProperty(false)]
        public bool IgnoreUnsavedChangesOnClose { get; set; } = false;
        [BindableProperty(false)]
        public bool PreventClose { get; set; } = false;

        /// <summary>
        /// Each access looks the service up again, and GetRequiredService throws when no such
        /// service is registered.
        /// </summary>
        [ServiceProperty(false)]
        public virtual IDispatcherService DispatcherService => this.GetRequiredService<IDispatcherService>();
        [ServiceProperty(false)]
        public virtual IWindowingService WindowingService => this.GetRequiredService<IWindowingService>();
        [ServiceProperty(false)]
        public virtual IViewService ViewService => this.GetRequiredService<IViewService>();
        [ServiceProperty(false)]
        public virtual IWaitService MainWaitService => this.GetRequiredService<IWaitService>("Main");

        [Command(false)]
        public void CloseActiveModalWindow(IWaitService? waitService = null)
        {
            (waitService ?? MainWaitService).UnlockScreen();
            if (_activeModalWindow != null)
            {
                var modalWindow = _activeModalWindow;
                // The field is cleared before Close runs, so a re-entrant call cannot close the
                // same window twice.
                _activeModalWindow = null;
                modalWindow.Close(true);
            }
            ViewService?.Focus();
        }
        
        protected IDocumentManagerService GetDocumentService(string key) => this.GetRequiredService<IDocumentManagerService>(key);
        
        // Unsaved changes management

        public virtual bool HasUnsavedChanges() => false;

        /// <summary>
        /// By default the changes are reported as handled with true; overrides decide what
        /// promptForSave means.
        /// </summary>
        public virtual async Task<bool> HandleUnsavedChanges(bool promptForSave)
        {
            return await Task.Run(() => { return true; });
        }
        
        public Guid UniqueId { get; } = Guid.NewGuid();

        private bool _destroyed = false;
        /// <summary>
        /// The flag is set only after OnDestroy returns, so OnDestroy runs at most once unless it
        /// throws, in which case a later Destroy call tries again.
        /// </summary>
        public void Destroy()
        {
            if (_destroyed)
                return;

            OnDestroy();
            _destroyed = true;
        }

        protected virtual void OnDestroy()
        {
            
        }
    }
}
