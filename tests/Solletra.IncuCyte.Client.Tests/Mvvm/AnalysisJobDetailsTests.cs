/*
 * Builds a ViewSearchViewModel over mocked APIs, a demo API and mocked job and message services.
 * The scanned-vessels API returns one vessel with analysis jobs 10 and 11. Job details are read
 * from the demo API when View Details runs: job 10 returns a JobDetails object and job 11 throws.
 * Success passes the grid's details API and the loaded details to the job service. Failure goes to
 * the message service instead, and the job service is not called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Jobs;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// View Analysis Details on the View list shows the selected analysis's details, read when
    /// the analysis is selected; an analysis whose details do not load is reported instead.
    /// </summary>
    public class AnalysisJobDetailsTests
    {
        [Fact]
        public void SelectedAnalysisShowsItsDetailsAndAnUnreadableOneIsReported()
        {
            // Both jobs belong to vessel 1 and have creator 7, the same ID as the user the control
            // API returns.
            var state = new VesselJobSearchState
            {
                SearchVesselJobs = new List<SearchVesselJob>
                {
                    new SearchVesselJob { VesselID = 1, Channels = new ImageChannelOnStateSet(), Jobs = new List<SearchJob>
                    {
                        new SearchJob { JobID = 10, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer },
                        new SearchJob { JobID = 11, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer },
                    } },
                }
            };
            var scanned = new Mock<IScannedVesselsApi>();
            scanned.Setup(s => s.GetAllScannedVesselsWithLastScanAndJobs()).Returns(Task.FromResult(state));
            var detailsApi = new Mock<IAlysJobDetailsApi>();
            var grid = new Mock<IAlysJobGridApi>();
            grid.Setup(g => g.AlysJobDetailsApi()).Returns(detailsApi.Object);
            var api = new Mock<ISearchViewControlApi>();
            api.Setup(a => a.ScannedVesselsApi()).Returns(scanned.Object);
            api.Setup(a => a.AlysJobGridApi()).Returns(grid.Object);
            api.Setup(a => a.User()).Returns(new User(7, "lab", "", UserPermissionLevelTypeCode.StandardUser, true, false));
            api.Setup(a => a.SessionType()).Returns(new DeviceSessionType());
            // The JobDetails is created without a constructor because only its identity matters.
            // Verify matches this exact instance.
            var details = (JobDetails)FormatterServices.GetUninitializedObject(typeof(JobDetails));
            var demo = new Mock<IDeepViewDemoApi>();
            demo.Setup(d => d.GetJobDetails(10)).Returns(details);
            demo.Setup(d => d.GetJobDetails(11)).Throws(new InvalidOperationException("job database unreadable"));
            var jobs = new Mock<IAnalysisJobService>();
            var messages = new Mock<IAnalysisJobMessageService>();

            var vm = ViewModelSource.Create<ViewSearchViewModel>();
            var services = ((ISupportServices)vm).ServiceContainer;
            services.RegisterService(new Mock<IViewSearchService>().Object);
            services.RegisterService(jobs.Object);
            services.RegisterService(messages.Object);
            // The demo API is the only source of job details here; the other Initialize arguments
            // are null.
            vm.Initialize(api.Object, null, demo.Object, null);

            // GetSearchJobs(1) lists the jobs of vessel 1 from the search state loaded above.
            vm.SelectedJob = vm.GetSearchJobs(1).First(j => j.JobID == 10);
            Assert.True(vm.CanViewJobDetails());
            vm.ViewJobDetails();
            // The details API passed on is the one the grid API returns, so the view model must
            // have gone through AlysJobGridApi.
            jobs.Verify(j => j.ViewJobDetails(detailsApi.Object, details), Times.Once);

            vm.SelectedJob = vm.GetSearchJobs(1).First(j => j.JobID == 11);
            // The exception from GetJobDetails(11) does not reach the test. ViewJobDetails catches
            // it and reports it.
            vm.ViewJobDetails();
            messages.Verify(m => m.JobLoadFailed(It.IsAny<object>(), true), Times.Once);
            // The call count is still one in total, so the failed job never reached the job
            // service.
            jobs.Verify(j => j.ViewJobDetails(It.IsAny<IAlysJobDetailsApi>(), It.IsAny<JobDetails>()), Times.Once);
        }
    }
}
