/*
 * Tests that the vessel information view model saves edited analysis notes to the job through the
 * job details API and guards closing. The notes start from the search job's last argument.
 * ConfirmClose passes while the notes match that value, asks the discard question once they
 * differ, and passes again after a successful save. Save does nothing while the definition has
 * pre-validation issues.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class VesselInformationViewModelTests
    {
        [Fact]
        public void Analysis_notes_are_saved_to_the_job_and_an_unsaved_edit_is_confirmed_before_closing()
        {
            var windowing = new Mock<IWindowingService>();
            var messages = new Mock<IAnalysisJobMessageService>();
            var details = new Mock<IAlysJobDetailsApi>();
            var vm = ViewModelSource.Create<VesselInformationViewModel>();
            var services = ((ISupportServices)vm).ServiceContainer;
            services.RegisterService(windowing.Object);
            services.RegisterService(messages.Object);
            services.RegisterService(new Mock<IViewService>().Object);

            vm.AnalysisJobDetailApi = details.Object;
            // Job ID 7 and the closing notes argument are the values that the save and the
            // unchanged check compare against.
            vm.SearchJobInfo = new SearchJob(7, "job", "bob", 2, DateTime.Today, null, "label", "cells", JobTypeCode.Angiogenesis, 3,
                null, null, "plate", 1, false, true, false, false, false, null, null, JobStatusTypeCode.Incomplete, false,
                "cube", "10x", AcquisitionTypeCode.Standard, "definition", "first notes");
            Assert.True(vm.ConfirmClose());

            vm.AnalysisNotes = "second notes";
            // The user refuses to discard the edit, so closing is stopped.
            messages.Setup(m => m.AreYouSureToDiscardUnsavedAlysJobChanges(It.IsAny<object>(), true, false)).Returns(false);
            Assert.False(vm.ConfirmClose());

            vm.DoesProcDefHavePreValidationIssues = true;
            vm.Save();
            // Pre-validation issues block the notes update.
            details.Verify(d => d.UpdateJobNotes(It.IsAny<int>(), It.IsAny<string>()), Times.Never);

            vm.DoesProcDefHavePreValidationIssues = false;
            vm.Save();
            details.Verify(d => d.UpdateJobNotes(7, "second notes"), Times.Once);
            // A good save writes the notes for job 7 and closes the window, and the saved notes
            // become the new baseline for ConfirmClose.
            windowing.Verify(w => w.Close(vm.UniqueId), Times.Once);
            Assert.True(vm.ConfirmClose());
        }
    }
}
