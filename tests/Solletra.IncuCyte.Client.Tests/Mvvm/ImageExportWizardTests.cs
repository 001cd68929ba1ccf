using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// D11: the export wizard's page views read the export context as they are shown (the scan list of
    /// the chosen sites) and write their choices into it as they are left (the sites, the blender).
    /// </summary>
    public class ImageExportWizardTests
    {
        [Fact]
        public void A_page_left_is_deactivated_and_the_page_shown_is_activated()
        {
            var wizard = ViewModelSource.Create<WizardViewModel>();
            var sites = Page(wizard);
            var scans = Page(wizard);

            wizard.GoToPage(sites.Item1);
            wizard.GoToPage(scans.Item1);

            sites.Item2.Verify(v => v.Activate(), Times.Once);
            sites.Item2.Verify(v => v.Deactivate(), Times.Once);
            scans.Item2.Verify(v => v.Activate(), Times.Once);
            scans.Item2.Verify(v => v.Deactivate(), Times.Never);
        }

        private static System.Tuple<WizardPageViewModel, Mock<IViewService>> Page(WizardViewModel wizard)
        {
            var page = ViewModelSource.Create<WizardPageViewModel>();
            var view = new Mock<IViewService>();
            ((ISupportServices)page).ServiceContainer.RegisterService(view.Object);
            ((ISupportParentViewModel)page).ParentViewModel = wizard;
            return System.Tuple.Create(page, view);
        }
    }
}
