/*
 * Builds the search view model over mocked APIs and checks its vessel-and-analysis tree, its
 * selection rules and what a selection loads. Every test goes through Create, which returns a
 * fixed tree from a mocked scanned-vessels API, registers the mocked view and analysis-job
 * services in the view model's service container, and then calls Initialize. Loading therefore
 * runs before any assertion. The tests then read the tree through the view model's lookup methods
 * and move the selection between vessels and analyses. They check which deletions are allowed and
 * which calls reach the mocked deep-view API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Jobs;
using Solletra.IncuCyte.Client.Mvvm.Services.Search;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Search;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class ViewSearchViewModelTests
    {
        /// <summary>
        /// Builds a vessel holding the given analyses. The channel set and last scan time only
        /// complete the object; no test here checks them.
        /// </summary>
        private static SearchVesselJob Vessel(int id, params SearchJob[] jobs) =>
            new SearchVesselJob { VesselID = id, Channels = new ImageChannelOnStateSet(), LastScanDateTime = new DateTime(2024, 5, 1), Jobs = jobs.ToList() };

        /// <summary>
        /// Builds a BasicAnalyzer analysis. A non-null parentId makes it a sub-analysis of that
        /// job, as Create does with job 11 under job 10.
        /// </summary>
        private static SearchJob Job(int id, int vesselId, int creatorId, int? parentId = null) =>
            new SearchJob { JobID = id, VesselID = vesselId, CreatorID = creatorId, ParentJobID = parentId, JobType = JobTypeCode.BasicAnalyzer };

        private static ViewSearchViewModel Create(User user, Mock<IViewSearchService> view, Mock<IAnalysisJobService> jobs, IDeepViewDemoApi deepView = null)
        {
            // The fixed tree: vessel 1 holds job 10, created by user 7, and its sub-analysis 11,
            // created by user 8; vessel 2 holds job 20, created by user 8. Every ownership check
            // below rests on these creator IDs.
            var state = new VesselJobSearchState
            {
                SearchVesselJobs = new List<SearchVesselJob>
                {
                    Vessel(1, Job(10, 1, 7), Job(11, 1, 8, 10)),
                    Vessel(2, Job(20, 2, 8)),
                }
            };
            var scanned = new Mock<IScannedVesselsApi>();
            scanned.Setup(s => s.GetAllScannedVesselsWithLastScanAndJobs()).Returns(Task.FromResult(state));
            var api = new Mock<ISearchViewControlApi>();
            api.Setup(a => a.ScannedVesselsApi()).Returns(scanned.Object);
            api.Setup(a => a.User()).Returns(user);
            api.Setup(a => a.SessionType()).Returns(new DeviceSessionType());

            // ViewModelSource.Create makes the generated view model, which implements
            // ISupportServices. The services must be registered before Initialize, because the
            // first test shows that loading calls the view service.
            var vm = ViewModelSource.Create<ViewSearchViewModel>();
            var services = ((ISupportServices)vm).ServiceContainer;
            services.RegisterService(view.Object);
            services.RegisterService(jobs.Object);
            // The mocked API returns an already completed task, and the tests assert directly
            // after Create, with IsLoading expected false.
            vm.Initialize(api.Object, null, deepView, null);
            return vm;
        }

        [Fact]
        public void Vessels_list_their_analyses_with_sub_analyses_one_level_down()
        {
            var view = new Mock<IViewSearchService>();
            var vm = Create(new User(7, "lab", "", UserPermissionLevelTypeCode.StandardUser, true, false), view, new Mock<IAnalysisJobService>());

            Assert.Equal(new[] { 1, 2 }, vm.SearchVessels.Select(v => v.VesselID));
            // Only top-level analyses are listed for a vessel. Job 11 has parent 10, so it is
            // reached through GetChildSearchJobs(10) instead.
            Assert.Equal(new[] { 10 }, vm.GetSearchJobs(1).Select(j => j.JobID));
            Assert.Equal(new[] { 11 }, vm.GetChildSearchJobs(10).Select(j => j.JobID));
            Assert.True(vm.DoesVesselHaveSubJobs(1));
            Assert.False(vm.DoesVesselHaveSubJobs(2));
            // An unknown vessel ID gives an empty list rather than an exception.
            Assert.Empty(vm.GetSearchJobs(3));
            // A load brackets itself with exactly one start and one completion call on the view
            // service.
            view.Verify(v => v.VesselRefreshStarting(), Times.Once);
            view.Verify(v => v.VesselRefreshCompleted(), Times.Once);
            Assert.False(vm.IsLoading);
        }

        [Fact]
        public void Only_the_creator_or_an_admin_may_delete_and_a_deleted_analysis_leaves_the_list()
        {
            var view = new Mock<IViewSearchService>();
            var jobs = new Mock<IAnalysisJobService>();
            // Makes the mocked job service call the completion callback at once when job 10 is
            // deleted. That callback is how the view model learns to drop the job from its lists.
            jobs.Setup(j => j.DeleteJob(It.IsAny<object>(), It.IsAny<IAlysJobGridApi>(), 10, It.IsAny<Action>()))
                .Callback<object, IAlysJobGridApi, int, Action>((o, a, id, onDeleted) => onDeleted());
            var vm = Create(new User(7, "lab", "", UserPermissionLevelTypeCode.StandardUser, true, false), view, jobs);

            // Job 20 was created by user 8 and the user here is 7, a standard user, so deleting it
            // stays forbidden.
            vm.SelectedJob = vm.GetSearchJobs(2).Single();
            Assert.True(vm.IsJobSelected);
            Assert.False(vm.IsVesselSelected);
            Assert.False(vm.AllowAnalysisDeletion);

            // Selecting a vessel clears the analysis selection. With no analysis selected,
            // deletion is not allowed.
            vm.SelectedVessel = vm.SearchVessels.First();
            Assert.Null(vm.SelectedJob);
            Assert.False(vm.AllowAnalysisDeletion);

            // Job 10 was created by user 7, so deletion is allowed. Selecting it clears the vessel
            // selection.
            vm.SelectedJob = vm.GetSearchJobs(1).Single();
            Assert.Null(vm.SelectedVessel);
            Assert.True(vm.AllowAnalysisDeletion);

            // Deleting job 10 also removes its sub-analysis 11 from the lookups, and the view is
            // notified once.
            vm.DeleteJob();
            Assert.Empty(vm.GetSearchJobs(1));
            Assert.Empty(vm.GetChildSearchJobs(10));
            view.Verify(v => v.OnJobDeleted(), Times.Once);
        }

        [Fact]
        public void A_selection_loads_its_vessel_and_analysis_once()
        {
            var deepView = new Mock<IDeepViewDemoApi>();
            var vm = Create(new User(7, "lab", "", UserPermissionLevelTypeCode.StandardUser, true, false), new Mock<IViewSearchService>(), new Mock<IAnalysisJobService>(), deepView.Object);
            vm.SelectedVessel = vm.SearchVessels.First();
            // Clears the calls made by the vessel selection, so the checks below count only what
            // the later selections trigger.
            deepView.Invocations.Clear();

            vm.SelectedJob = vm.GetSearchJobs(1).Single();
            Assert.Null(vm.SelectedVessel);
            // Selecting analysis 10 loads its vessel 1 and the job's details, once each.
            deepView.Verify(d => d.GetScanVessel(1, It.IsAny<ScanDateTime>()), Times.Once);
            deepView.Verify(d => d.GetJobDetails(10), Times.Once);

            vm.SelectedVessel = vm.SearchVessels.First();
            Assert.Null(vm.SelectedJob);
            // Selecting the vessel again loads vessel 1 a second time but fetches no further job
            // details.
            deepView.Verify(d => d.GetScanVessel(1, It.IsAny<ScanDateTime>()), Times.Exactly(2));
            deepView.Verify(d => d.GetJobDetails(It.IsAny<int>()), Times.Once);
        }
    }
}
