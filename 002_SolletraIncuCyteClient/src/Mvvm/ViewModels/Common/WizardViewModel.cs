using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// The wizard window: shows its manager's pages one at a time in order, skipping skipped pages;
    /// Next asks the page to validate first, and Complete hands over to the manager.
    /// </summary>
    public class WizardViewModel : IcViewModelBase, IDialogViewModel
    {
        /// <summary>Key under which the wizard view registers its IWizardWorkflowService.</summary>
        [BindableProperty(false)]
        public string WizardServiceKey => "WizardWorkflowService";

        /// <summary>Key of the document manager that shows the pages.</summary>
        public const string PageViewKey = "WizardDocumentManager";

        private readonly Dictionary<WizardPageViewModel, IDocument> _documents = new Dictionary<WizardPageViewModel, IDocument>();

        /// <summary>
        /// The wizard whose pages are being created: a page's view binds to it (through the page's
        /// Wizard and Manager) while it is built, before the page joins the wizard.
        /// </summary>
        [ThreadStatic]
        private static WizardViewModel _loading;

        internal static WizardViewModel Loading => _loading;

        public WizardViewModel()
        {
            Pages = new BindingList<WizardPageViewModel>();
            SizeToWorkingArea = true;
            CanGoForward = true;
        }

        [BindableProperty(false)]
        public WizardManagerViewModel Manager { get; private set; }

        public virtual BindingList<WizardPageViewModel> Pages { get; protected set; }

        public virtual WizardPageViewModel CurrentPage { get; protected set; }

        /// <summary>Set by the pages: whether Next is offered on the current page.</summary>
        public virtual bool CanGoForward { get; set; }

        public virtual bool IsCompletionPage { get; protected set; }

        public virtual string PageTitle { get; protected set; }

        public virtual string PageDescription { get; protected set; }

        public virtual string CompletionText { get; protected set; }

        [BindableProperty(false)]
        public bool SizeToWorkingArea { get; set; }

        public MessageResult Result { get; private set; } = MessageResult.Cancel;

        /// <summary>
        /// Creates every page's view in order (each page joins Pages as it is created) and shows the
        /// first page that is not skipped.
        /// </summary>
        public void OnLoaded()
        {
            if (Manager == null || Pages.Count > 0)
                return;
            var documents = this.GetService<IDocumentManagerService>(PageViewKey);
            _loading = this;
            try
            {
                foreach (string view in Manager.GetPageViews())
                {
                    int count = Pages.Count;
                    var document = documents?.CreateDocument(view, null, null, this);
                    if (Pages.Count > count)
                        _documents[Pages[count]] = document;
                }
            }
            finally
            {
                _loading = null;
            }
            ShowPage(Pages.FirstOrDefault(p => !p.IsSkipped));
        }

        /// <summary>Called by a page when its parent becomes this wizard.</summary>
        [Command(false)]
        public void AddPage(WizardPageViewModel page)
        {
            if (!Pages.Contains(page))
                Pages.Add(page);
        }

        public void GoToNextPage()
        {
            if (!CanGoToNextPage() || !CurrentPage.Validate())
                return;
            ShowPage(NextPage());
        }

        public bool CanGoToNextPage() => CanGoForward && NextPage() != null;

        public void GoToPreviousPage()
        {
            if (CanGoToPreviousPage())
                ShowPage(PreviousPage());
        }

        public bool CanGoToPreviousPage() => PreviousPage() != null;

        /// <summary>Shows a page again, e.g. from a summary page.</summary>
        [Command(false)]
        public void GoToPage(WizardPageViewModel page)
        {
            if (page != null && Pages.Contains(page) && !page.IsSkipped)
                ShowPage(page);
        }

        public void Complete()
        {
            if (!CanComplete() || !CurrentPage.Validate() || !Manager.Complete())
                return;
            Result = MessageResult.OK;
            IgnoreUnsavedChangesOnClose = true;
            WindowingService.Close(UniqueId);
        }

        public bool CanComplete() => IsCompletionPage && Manager != null && Manager.CanComplete();

        [Command(false)]
        public bool ConfirmClose() => Manager?.ConfirmClose() ?? true;

        [Command(false)]
        public void OnClosed() => Manager?.OnClosed();

        /// <summary>Told by a page whose skipping changed.</summary>
        [Command(false)]
        public void RefreshSteps()
        {
            IsCompletionPage = CurrentPage != null && NextPage() == null;
            this.GetService<Services.Common.IWizardWorkflowService>(WizardServiceKey)?.RefreshSteps();
        }

        protected override void OnParameterChanged(object parameter)
        {
            base.OnParameterChanged(parameter);
            Manager = parameter as WizardManagerViewModel;
            if (Manager == null)
                return;
            Manager.Wizard = this;
            CompletionText = Manager.CompletionText;
        }

        private WizardPageViewModel NextPage()
        {
            int index = Pages.IndexOf(CurrentPage);
            return Pages.Skip(index + 1).FirstOrDefault(p => !p.IsSkipped);
        }

        private WizardPageViewModel PreviousPage()
        {
            int index = Pages.IndexOf(CurrentPage);
            return index <= 0 ? null : Pages.Take(index).LastOrDefault(p => !p.IsSkipped);
        }

        private void ShowPage(WizardPageViewModel page)
        {
            if (page == null)
                return;
            // A page's view takes its choices into the wizard as it is left and reads them back as it is shown.
            CurrentPage?.GetService<IViewService>(ServiceSearchMode.LocalOnly)?.Deactivate();
            CurrentPage = page;
            PageTitle = page.Title;
            PageDescription = page.Description;
            CanGoForward = true;
            IDocument document;
            if (_documents.TryGetValue(page, out document))
                document?.Show();
            page.OnShown();
            page.GetService<IViewService>(ServiceSearchMode.LocalOnly)?.Activate();
            RefreshSteps();
        }
    }
}
