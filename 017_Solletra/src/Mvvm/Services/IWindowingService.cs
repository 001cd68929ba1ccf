/*
 * Declares the window service that view models use to open other view models in windows. Show and
 * ShowAsync return the created view model, while ShowDialog and ShowDialogAsync return a
 * MessageResult. Open windows can be found, activated or closed by a Guid or by a predicate over
 * view models of one type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using Solletra.Mvvm.ViewModels;

namespace Solletra.Mvvm.Services
{
    /// <summary>
    /// Opens view models in their own windows (found by document identifier), and finds,
    /// activates and closes the open ones by view model.
    /// </summary>
    public interface IWindowingService
    {
        bool Activate(Guid uniqueId);

        bool Activate<TViewModel>(Func<TViewModel, bool> matchPredicate) where TViewModel : SnViewModelBase;

        bool Close(Guid uniqueId);

        bool Close<TViewModel>(Func<TViewModel, bool> matchPredicate) where TViewModel : SnViewModelBase;

        void CloseAll();

        void CloseAll(bool ignoreChanges);

        IEnumerable<SnViewModelBase> FindUnsavedChanges();

        IEnumerable<TViewModel> Find<TViewModel>(Func<TViewModel, bool> matchPredicate) where TViewModel : SnViewModelBase;

        /// <summary>
        /// Show takes all its set-up as optional arguments, with an Action run on the view model,
        /// while ShowAsync has no defaults and takes a callback returning a Task.
        /// </summary>
        TViewModel Show<TViewModel>(object owner, string documentIdentifier, string caption, SnViewModelBase setParent = null,
            object viewModel = null, Action<TViewModel> initializeViewModel = null) where TViewModel : SnViewModelBase;

        Task<TViewModel> ShowAsync<TViewModel>(object owner, string documentIdentifier, string caption, SnViewModelBase parentViewModel,
            object parameter, Func<TViewModel, Task> onViewModelCreated) where TViewModel : SnViewModelBase;

        /// <summary>
        /// Only view models that also implement IDialogViewModel are allowed here, and its Result
        /// has the same MessageResult type these methods return.
        /// </summary>
        MessageResult ShowDialog<TViewModel>(object owner, string documentIdentifier, string caption, SnViewModelBase parentViewModel = null,
            object parameter = null, Action<TViewModel> setup = null) where TViewModel : SnViewModelBase, IDialogViewModel;

        Task<MessageResult> ShowDialogAsync<TViewModel>(object owner, string documentIdentifier, string caption, SnViewModelBase parentViewModel,
            object parameter, Func<TViewModel, Task> onViewModelCreated) where TViewModel : SnViewModelBase, IDialogViewModel;
    }
}
