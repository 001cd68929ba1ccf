using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Mvvm.ViewModels;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Common
{
    /// <summary>
    /// Base of the client's view models: the Solletra view-model base plus the message services
    /// every client screen reports through.
    /// </summary>
    public class IcViewModelBase : SnViewModelBase
    {
        [ServiceProperty(false)]
        public virtual IGeneralMessageService GeneralMessageService => this.GetRequiredService<IGeneralMessageService>();

        [ServiceProperty(false)]
        public virtual IDemoMessageService DemoMessageService => this.GetRequiredService<IDemoMessageService>();
    }
}
