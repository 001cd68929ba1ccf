using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The backstage page: shows the connection, tools or help sub-menu in its frame, exits the
    /// program, and in developer builds reports undisposed images.
    /// </summary>
    public class BackstageViewModel : IcViewModelBase
    {
        /// <summary>
        /// Key of the document manager service that hosts the sub-menus.
        /// </summary>
        public const string BackstageSubViewKey = "BackstageSubView";

        public virtual bool IsDebugAvailable { get; set; }

        [BindableProperty(false)]
        public IncuCyteSession CurrentSession { get; set; }

        [ServiceProperty(false)]
        protected virtual IMainFormService MainFormService => this.GetRequiredService<IMainFormService>();

        /// <summary>
        /// Opens on the connection sub-menu, the entry the view selects first.
        /// </summary>
        [Command(false)]
        public void Initialize()
        {
            ShowConnectionSubMenu();
        }

        public void ShowConnectionSubMenu() => ShowSubMenu("Main.Backstage.Connection");

        public void ShowToolsSubMenu() => ShowSubMenu("Main.Backstage.Tools");

        public void ShowHelpSubMenu() => ShowSubMenu("Main.Backstage.Help");

        public void ExitApplication()
        {
            MainFormService.ExitApplication(false);
        }

        public void Debug()
        {
            FiDebugger.NotDisposedMessage((msg, caption) => GeneralMessageService.ShowMessage_FiDebugger_NotDisposed(ViewService.GetView(), msg, caption));
        }

        private void ShowSubMenu(string viewIdentifier)
        {
            GetDocumentService(BackstageSubViewKey).CreateDocument(viewIdentifier, null, null, this).Show();
        }
    }
}
