using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// The folder, prefix and format chosen on the object data export wizard's format page
    /// make the wizard check its Finish again (the wizard activating a shown page's view is
    /// ImageExportWizardTests').
    /// </summary>
    public class ObjectDataExportWizardTests
    {
        [Fact]
        public void TheLastPagesChoicesRequeryFinish()
        {
            var manager = new SubPopExportWizardManagerViewModel();
            var wizard = ViewModelSource.Create<WizardViewModel>();
            ((ISupportParameter)wizard).Parameter = manager;
            int requeries = 0;
            wizard.GetCommand(w => w.Complete()).CanExecuteChanged += (s, e) => requeries++;

            manager.ExportDirectory = "/tmp";
            manager.ExportPrefix = "objects";
            manager.ExportType = null;

            Assert.Equal(3, requeries);
        }
    }
}
