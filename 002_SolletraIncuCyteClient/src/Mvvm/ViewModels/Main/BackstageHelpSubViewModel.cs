using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The backstage help sub-menu: supported vessel types (only with an open session, which
    /// holds them), about, and the user manual.
    /// </summary>
    public class BackstageHelpSubViewModel : IcViewModelBase
    {
        [ServiceProperty(false)]
        protected virtual IMainFormService MainFormService => this.GetRequiredService<IMainFormService>();

        [ServiceProperty(false)]
        protected virtual IHelpService HelpService => this.GetRequiredService<IHelpService>();

        public bool IsSupportedVesselsAvailable => MainFormService.GetSession() != null;

        public void ShowSupportedVessels()
        {
            HelpService.ShowSupportedVessels();
        }

        public void ShowAbout()
        {
            HelpService.ShowAbout();
        }

        public void ShowUserManual()
        {
            HelpService.ShowUserManual();
        }
    }
}
