using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.ObjectDataCommon;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// D13: the object data export wizard's format page loads its view as it is shown, and the
    /// folder, prefix and format chosen there make the wizard check its Finish again.
    /// </summary>
    public class ObjectDataExportWizardTests
    {
        [Fact]
        public void AShownPageActivatesItsViewAndTheLastPagesChoicesRequeryFinish()
        {
            var page = ViewModelSource.Create<SelectExportFormatPageViewModel>();
            var view = new Mock<IViewService>();
            ((ISupportServices)page).ServiceContainer.RegisterService(view.Object);
            page.OnShown();
            view.Verify(v => v.Activate(), Times.Once);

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
