/*
 * Tracks each window it opens in a dictionary keyed by the view model's UniqueId, so windows can
 * later be activated, closed or searched by id or by a predicate on their view model. Opening runs
 * CreateView, then the optional creation callback, then CreateWindow and RegisterWindow, then
 * ShowEx; the sync and async variants differ only in how that callback runs. Closing a registered
 * window raises FormClosed, whose handler destroys the view model and removes the entry, so closed
 * windows leave the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
using Solletra.Win.Forms;
using Solletra.Win.Mvvm.Views;

namespace Solletra.Win.Mvvm.Services
{
    public partial class SnWindowingService : IWindowingService
    {
        /// <summary>
        /// Pairs a registered window with its view model typed as TViewModel, so the show methods
        /// can return the typed view model without casting the form's ViewModel.
        /// </summary>
        private class CreatedWindow<TViewModel> where TViewModel : SnViewModelBase
        {
            public SnWindowForm Window;

            #region ViewModel

            public TViewModel ViewModel;

            #endregion
        }

        /// <summary>
        /// The key is the view model's UniqueId; RegisterWindow adds entries and Window_FormClosed
        /// removes them, and Dictionary.Add throws for a duplicate id.
        /// </summary>
        private readonly Dictionary<Guid, SnWindowForm> _activeWindows
                             = new Dictionary<Guid, SnWindowForm>();

        #region Activate

        /// <summary>
        /// Returns false when no registered window has this id; otherwise it restores the window
        /// state and then activates the form.
        /// </summary>
        public bool Activate(Guid uniqueId)
        {
            if (_activeWindows.TryGetValue(uniqueId, out SnWindowForm xtraForm))
            {
                xtraForm.RestoreFormWindowState();
                xtraForm.Activate();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like Activate(Guid), but the window is picked by FindWindowForViewModel, and a
        /// null result returns false.
        /// </summary>
        public bool Activate<TViewModel>(Func<TViewModel, bool> matchPredicate)
                    where TViewModel : SnViewModelBase
        {
            SnWindowForm xtraForm = FindWindowForViewModel(matchPredicate);
            if (xtraForm != null)
            {
                xtraForm.RestoreFormWindowState();
                xtraForm.Activate();
                return true;
            }

            return false;
        }

        #endregion

        #region Close

        /// <summary>
        /// True means Close was called, not that the window actually closed; the entry leaves
        /// _activeWindows through the FormClosed handler.
        /// </summary>
        public bool Close(Guid uniqueId)
        {
            if (_activeWindows.TryGetValue(uniqueId, out SnWindowForm xtraForm))
            {
                xtraForm.Close();
                return true;
            }

            return false;
        }

        public bool Close<TViewModel>(Func<TViewModel, bool> matchPredicate)
                    where TViewModel : SnViewModelBase
        {
            SnWindowForm xtraForm = FindWindowForViewModel(matchPredicate);
            if (xtraForm != null)
            {
                xtraForm.Close();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Windows whose view model sets PreventClose stay open; ToList snapshots the values first
        /// because each Close can remove its entry from _activeWindows through Window_FormClosed
        /// while the loop runs.
        /// </summary>
        public void CloseAll()
            => _activeWindows.Values
                             .Where(p => !p.ViewModel.PreventClose)
                             .ToList()
                             .ForEach(delegate (SnWindowForm window) { window.Close(); });

        /// <summary>
        /// Same filtering and snapshot as CloseAll(), but ignoreChanges is written into each view
        /// model's IgnoreUnsavedChangesOnClose before that window's Close runs.
        /// </summary>
        public void CloseAll(bool ignoreChanges)
        {
            foreach (var vWindow in _activeWindows.Values.Where(p => !p.ViewModel.PreventClose).ToList())
            {
                SetIgnoreChanges(vWindow, ignoreChanges);
                vWindow.Close();
            }
        }

        /// <summary>
        /// Skipped when the window or its view model is null.
        /// </summary>
        private void SetIgnoreChanges(SnWindowForm item, bool value)
        {
            if (item?.ViewModel != null)
                item.ViewModel.IgnoreUnsavedChangesOnClose = value;
        }

        #endregion

        #region Find

        /// <summary>
        /// Lazy iterator: the dictionary is read only when the caller enumerates, and windows
        /// without a view model are passed over.
        /// </summary>
        public IEnumerable<SnViewModelBase> FindUnsavedChanges()
        {
            foreach (var vP in _activeWindows)
            {
                var vvm = vP.Value.ViewModel;
                if (vvm != null && vvm.HasUnsavedChanges())
                    yield return vvm;
            }
        }

        /// <summary>
        /// Also lazy; a window counts only when its view model is a TViewModel and the predicate
        /// accepts it, so the predicate never sees other view model types.
        /// </summary>
        public IEnumerable<TViewModel> Find<TViewModel>(Func<TViewModel, bool> matchPredicate)
                                       where TViewModel : SnViewModelBase
        {
            foreach (KeyValuePair<Guid, SnWindowForm> pair in _activeWindows)
            {
                TViewModel viewModel = pair.Value.ViewModel as TViewModel;

                if (viewModel != null && matchPredicate(viewModel))
                {
                    yield return viewModel;
                }
            }
        }

        #endregion

        #region Sync Show

        /// <summary>
        /// Modeless: ShowEx returns at once, and the returned view model belongs to a window that
        /// is already registered.
        /// </summary>
        public TViewModel Show<TViewModel>(object owner, string documentIdentifier, string caption,
                                   SnViewModelBase parentViewModel, object parameter,
                                   Action<TViewModel> onViewModelCreated) where TViewModel : SnViewModelBase
        {
            CreatedWindow<TViewModel> result = CreateWindow(documentIdentifier, caption, parentViewModel, parameter, onViewModelCreated);

            result.Window.ShowEx(owner, false);
            return result.ViewModel;
        }

        #endregion

        #region Async Show

        /// <summary>
        /// The creation callback is awaited before the window is built and registered, so no window
        /// exists if the callback throws.
        /// </summary>
        public async Task<TViewModel> ShowAsync<TViewModel>(object owner, string documentIdentifier, string caption,
                                   SnViewModelBase parentViewModel, object parameter,
                                   Func<TViewModel, Task> onViewModelCreated) where TViewModel : SnViewModelBase
        {
            CreatedWindow<TViewModel> result = await CreateWindowAsync(documentIdentifier, caption, parentViewModel, parameter, onViewModelCreated);

            result.Window.ShowEx(owner, false);
            return result.ViewModel;
        }

        #endregion

        #region ShowDialog

        /// <summary>
        /// Modal: ShowEx blocks in ShowDialog until the form closes, and only then is the view
        /// model's Result read.
        /// </summary>
        public MessageResult ShowDialog<TViewModel>(object owner, string documentIdentifier, string caption,
                                                    SnViewModelBase parentViewModel, object parameter,
                                                    Action<TViewModel> onViewModelCreated)
                                                    where TViewModel : SnViewModelBase, IDialogViewModel
        {
            CreatedWindow<TViewModel> result = CreateWindow(documentIdentifier, caption, parentViewModel, parameter, onViewModelCreated);

            result.Window.ShowEx(owner, true);
            return result.ViewModel.Result;
        }

        public async Task<MessageResult> ShowDialogAsync<TViewModel>(object owner, string documentIdentifier, string caption,
                                                             SnViewModelBase parentViewModel, object parameter,
                                                             Func<TViewModel, Task> onViewModelCreated)
                                                             where TViewModel : SnViewModelBase, IDialogViewModel
        {
            CreatedWindow<TViewModel> result = await CreateWindowAsync(documentIdentifier, caption, parentViewModel, parameter, onViewModelCreated);

            result.Window.ShowEx(owner, true);
            return result.ViewModel.Result;
        }

        #endregion

        #region CreateWindow

        /// <summary>
        /// The callback runs after CreateView, so it already sees ParentViewModel and Parameter
        /// set, and it runs before any window exists.
        /// </summary>
        private CreatedWindow<TViewModel> CreateWindow<TViewModel>(string documentIdentifier, string caption,
                                         SnViewModelBase parentViewModel, object parameter, Action<TViewModel> onViewModelCreated)
                                         where TViewModel : SnViewModelBase
        {
            SnControlViewBase<TViewModel> view = CreateView<TViewModel>(documentIdentifier, parentViewModel, parameter);
            onViewModelCreated?.Invoke(view.ViewModel);

            return CreateWindow(view, caption);
        }

        private async Task<CreatedWindow<TViewModel>> CreateWindowAsync<TViewModel>(string documentIdentifier, string caption,
                                         SnViewModelBase parentViewModel, object parameter, Func<TViewModel, Task> onViewModelCreated)
                                         where TViewModel : SnViewModelBase
        {
            SnControlViewBase<TViewModel> view = CreateView<TViewModel>(documentIdentifier, parentViewModel, parameter);
            if (onViewModelCreated != null)
                await onViewModelCreated(view.ViewModel);

            return CreateWindow(view, caption);
        }

        /// <summary>
        /// Resolves the view by documentIdentifier through the IViewLocator in
        /// ServiceContainer.Default; the as-cast yields null when the resolved view is not a
        /// SnControlViewBase&lt;TViewModel&gt;, and SnAssert.NotNull checks that result.
        /// </summary>
        private SnControlViewBase<TViewModel> CreateView<TViewModel>(string documentIdentifier,
                                                               SnViewModelBase parentViewModel, object parameter)
                                                               where TViewModel : SnViewModelBase
        {
            SnControlViewBase<TViewModel> view = ServiceContainer.Default.GetRequiredService<IViewLocator>()
                                         .Resolve(documentIdentifier) as SnControlViewBase<TViewModel>;
            SnAssert.NotNull(view);

            // The view supplies its own view model; the casts below throw InvalidCastException if
            // it lacks ISupportParentViewModel or ISupportParameter.
            TViewModel viewModel = view.ViewModel;
            SnAssert.NotNull(viewModel);

            ((ISupportParentViewModel)viewModel).ParentViewModel = parentViewModel;
            ((ISupportParameter)viewModel).Parameter = parameter;

            return view;
        }

        /// <summary>
        /// Views that implement IWindowView use the SnWindowForm constructor taking that interface;
        /// others go through the plain view overload.
        /// </summary>
        private CreatedWindow<TViewModel> CreateWindow<TViewModel>(SnControlViewBase<TViewModel> view, string caption)
                                              where TViewModel : SnViewModelBase
        {
            IWindowView windowView = view as IWindowView;

            SnWindowForm window;
            if (windowView != null)
            {
                window = new SnWindowForm(windowView, caption, view.ViewModel);
            }
            else
            {
                window = new SnWindowForm(view, caption, view.ViewModel);
            }

            return RegisterWindow(window, view.ViewModel);
        }

        /// <summary>
        /// FormClosed is subscribed right after the entry is added, so each window registered here
        /// unregisters itself when it closes.
        /// </summary>
        private CreatedWindow<TViewModel> RegisterWindow<TViewModel>(
                        SnWindowForm window, TViewModel viewModel)
                        where TViewModel : SnViewModelBase
        {
            _activeWindows.Add(viewModel.UniqueId, window);
            window.FormClosed += Window_FormClosed;

            return new CreatedWindow<TViewModel>
                       {
                           Window = window,
                           ViewModel = viewModel
                       };
        }

        /// <summary>
        /// Detaches the handler so the closed form no longer references this service; with a null
        /// view model the entry stays, because its key comes from the view model.
        /// </summary>
        private void UnregisterWindow<TViewModel>(SnWindowForm window, TViewModel viewModel)
                     where TViewModel : SnViewModelBase
        {
            window.FormClosed -= Window_FormClosed;

            if (viewModel != null)
            {
                viewModel.Destroy();
                _activeWindows.Remove(viewModel.UniqueId);
            }
        }

        /// <summary>
        /// The sender is the closed form, and its untyped ViewModel is enough here because
        /// UnregisterWindow only calls Destroy and reads UniqueId.
        /// </summary>
        private void Window_FormClosed(object sender, FormClosedEventArgs e)
        {
            SnWindowForm window = sender as SnWindowForm;
            SnViewModelBase vvm = window.ViewModel;
            UnregisterWindow(window, vvm);
        }

        #endregion
    }
}
