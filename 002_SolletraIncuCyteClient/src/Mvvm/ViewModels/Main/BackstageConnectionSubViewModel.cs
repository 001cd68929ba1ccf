using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Main
{
    /// <summary>
    /// The backstage connection sub-menu: open another session or close the current one.
    /// </summary>
    public class BackstageConnectionSubViewModel : IcViewModelBase
    {
        [ServiceProperty(false)]
        protected virtual IMainFormService MainFormService => this.GetRequiredService<IMainFormService>();

        public void OpenSession()
        {
            MainFormService.OpenSession();
        }

        public void CloseSession()
        {
            MainFormService.CloseSession();
        }
    }
}
