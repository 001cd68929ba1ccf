/*
 * Checks the export wizard's page switching and the checks two pages make before letting the user
 * move on. It uses DevExpress POCO view models with Moq services. Page creates a plain wizard page
 * whose IViewService mock records Activate and Deactivate calls. The export tests create
 * DvImageExportContext without a constructor and set only the member the page uses. They load the
 * context into ImageExportWizardManagerViewModel, which is the wizard's Parameter, so pages read
 * and write it through the wizard.
 */
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Exports;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.DeepViews;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// The export wizard's page views read the export context as they are shown (the scan list of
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

            // Going from sites to scans must deactivate the sites page once and activate the scans
            // page once. The scans page is not deactivated because it is still showing.
            wizard.GoToPage(sites.Item1);
            wizard.GoToPage(scans.Item1);

            sites.Item2.Verify(v => v.Activate(), Times.Once);
            sites.Item2.Verify(v => v.Deactivate(), Times.Once);
            scans.Item2.Verify(v => v.Activate(), Times.Once);
            scans.Item2.Verify(v => v.Deactivate(), Times.Never);
        }

        /// <summary>
        /// Finish on the file page with the folder box still at its directive text (the box
        /// never reads empty) asks for a folder and exports nothing; with a folder it exports.
        /// </summary>
        [Fact]
        public void FinishWithoutAChosenFolderAsksForOneAndExportsNothing()
        {
            // The same string becomes the page's directive text below. The page can only tell that
            // no folder was chosen by comparing the box with this text.
            const string directive = "Click Browse button to set";
            var info = new SequenceExportFileInfo { Directory = directive, Exporter = Mock.Of<IExportFormatProviderDescription>() };
            var context = (DvImageExportContext)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DvImageExportContext));
            context.SequenceExportFileInfo = info;
            var manager = ViewModelSource.Create<ImageExportWizardManagerViewModel>();
            manager.LoadContext(null, null, context, null, null);
            var export = new Mock<IImageExportService>();
            // The export service is the manager's parent, which is how the manager reaches
            // LaunchExport. It returns true only for this info and manager.
            export.Setup(e => e.LaunchExport(info, manager)).Returns(true);
            ((ISupportParentViewModel)manager).ParentViewModel = export.Object;
            var wizard = ViewModelSource.Create<WizardViewModel>();
            ((ISupportParameter)wizard).Parameter = manager;
            ((ISupportServices)wizard).ServiceContainer.RegisterService(new Mock<IWindowingService>().Object);
            var page = ViewModelSource.Create<SpecifyFileInfoPageViewModel>();
            var messages = new Mock<IImageExportMessageService>();
            ((ISupportServices)page).ServiceContainer.RegisterService(messages.Object);
            ((ISupportServices)page).ServiceContainer.RegisterService(new Mock<IViewService>().Object);
            page.InitialBrowseFolderUserDirectiveText = directive;
            // The page is marked valid so that the folder check is the only thing that can stop
            // Complete.
            page.IsValid = true;
            ((ISupportParentViewModel)page).ParentViewModel = wizard;
            wizard.GoToPage(page);

            // Complete asks once for a folder, never launches an export, and leaves the wizard
            // with Cancel.
            wizard.Complete();
            messages.Verify(m => m.SelectTargetFolder(It.IsAny<object>()), Times.Once);
            export.Verify(e => e.LaunchExport(It.IsAny<SequenceExportFileInfo>(), It.IsAny<ImageExportWizardManagerViewModel>()), Times.Never);
            Assert.Equal(MessageResult.Cancel, wizard.Result);

            // With a real folder in place, the same wizard exports exactly once with this info and
            // manager and ends with OK.
            info.Directory = System.IO.Path.GetTempPath();
            wizard.Complete();
            export.Verify(e => e.LaunchExport(info, manager), Times.Once);
            Assert.Equal(MessageResult.OK, wizard.Result);
        }

        /// <summary>
        /// Next on the sites page with no well chosen says so and stays; with A1 it goes on.
        /// </summary>
        [Fact]
        public void NextWithoutASiteAsksForOneAndStays()
        {
            // This list is the same instance as context.ExportSites. Adding to it later changes
            // what the page sees without going through the page.
            var sites = new System.Collections.Generic.List<Solletra.IncuCyte.Models.Domain.Vessels.ImageSite>();
            var context = (DvImageExportContext)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(DvImageExportContext));
            context.ExportSites = sites;
            var manager = ViewModelSource.Create<ImageExportWizardManagerViewModel>();
            manager.LoadContext(null, null, context, null, null);
            var wizard = ViewModelSource.Create<WizardViewModel>();
            ((ISupportParameter)wizard).Parameter = manager;
            var page = ViewModelSource.Create<Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed.SelectImageSitePageViewModel>();
            var messages = new Mock<IImageExportMessageService>();
            ((ISupportServices)page).ServiceContainer.RegisterService(messages.Object);
            ((ISupportServices)page).ServiceContainer.RegisterService(new Mock<IViewService>().Object);
            page.IsValid = true;
            ((ISupportParentViewModel)page).ParentViewModel = wizard;
            // This page is created after the sites page is attached. It is the page GoToNextPage
            // reaches once a site exists.
            var next = Page(wizard).Item1;
            wizard.GoToPage(page);

            wizard.GoToNextPage();
            // With no site chosen, the page reports it once and the wizard stays on the sites
            // page.
            messages.Verify(m => m.MustSelectAtLeastOneImageSite(It.IsAny<object>(), false), Times.Once);
            Assert.Same(page, wizard.CurrentPage);

            // One site is added to the shared list, so the next attempt passes.
            sites.Add(new Solletra.IncuCyte.Models.Domain.Vessels.ImageSite(0, 0, 0));
            wizard.GoToNextPage();
            Assert.Same(next, wizard.CurrentPage);
        }

        /// <summary>
        /// Returns the page together with its view mock, so tests can check the Activate and
        /// Deactivate calls.
        /// </summary>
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
