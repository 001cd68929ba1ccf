/*
 * Drives the subpopulation gating wizard end to end with mocked APIs. The constructor builds the
 * state that the wizard manager receives through LoadContext: a parent gating definition, a job
 * and a vessel. The job and vessel are made without constructors and filled through private
 * fields, and the manager is then handed to the wizard as its parameter. Pages join the wizard by
 * being created and given the wizard as parent. The first test fills the pages and completes the
 * wizard, checking the saved definition and the launched job. The second checks the metrics page
 * validation that blocks Next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>The gating wizard, from the deep view's LoadContext to Apply on its last page.</summary>
    public class SubpopulationWizardTests
    {
        /// <summary>
        /// Makes an instance without running any constructor, so every field starts at its default;
        /// it is used where a constructor needs more than the test can supply.
        /// </summary>
        private static T Bare<T>() => (T)FormatterServices.GetUninitializedObject(typeof(T));

        /// <summary>
        /// Writes a private instance field on the given type. The type must be the one that
        /// declares the field, because GetField with these flags does not find private fields of
        /// base classes.
        /// </summary>
        private static void Set(object target, Type type, string field, object value) =>
            type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);

        /// <summary>
        /// Creates a page and attaches it to the wizard. Pages are added in the order these calls
        /// run, and the Next test depends on that order.
        /// </summary>
        private static T Page<T>(WizardViewModel wizard) where T : WizardPageViewModel
        {
            var page = ViewModelSource.Create<T>();
            page.SetParentViewModel(wizard);
            return page;
        }

        /// <summary>
        /// One user instance serves both as the owner of the parent definition and as the gating
        /// API's current user.
        /// </summary>
        private readonly User _user = Bare<User>();
        private readonly Mock<ISubPopGatingAnalysisWizardApi> _gating = new Mock<ISubPopGatingAnalysisWizardApi>();
        private readonly Mock<ISubPopWizardMessageService> _messages = new Mock<ISubPopWizardMessageService>();
        private readonly Mock<IWindowingService> _windowing = new Mock<IWindowingService>();
        private readonly WizardViewModel _wizard = ViewModelSource.Create<WizardViewModel>();

        /// <summary>The wizard as the deep view opens it on job 7 (nuclei, green) of vessel 11.</summary>
        public SubpopulationWizardTests()
        {
            _gating.Setup(a => a.User()).Returns(_user);
            var api = new Mock<IDeepViewDemoApi>();
            api.Setup(a => a.SubPopGatingAnalysisWizardApi()).Returns(_gating.Object);
            // This PhaseObjectName is what the saved child definition must report as its parent
            // phase object name.
            var parentDef = new SubPopGatingProcDef(3, "Parent", new Cube(1, new CubeColorSet(null, null, null, null), "Cube"), 1.2f, null,
                null, null, _user, false, ProcDefUsageTypeCode.Standard, DateTime.Now, "", true, true, false, false, false, false, false, null, null)
            { PhaseObjectName = "Nuclei" };
            var job = Bare<SubPopGatingJob>();
            // The ID and definition are set on Job, which declares these fields, giving job 7 with
            // the parent definition.
            Set(job, typeof(Job), "<ID>k__BackingField", 7);
            Set(job, typeof(Job), "_ProcDef", parentDef);
            var vessel = Bare<ScanVessel>();
            Set(vessel, typeof(ScanVessel), "_ID", 11);

            var manager = ViewModelSource.Create<SubpopulationWizardManagerViewModel>();
            manager.LoadContext(api.Object, vessel, job, "", null);
            ((ISupportServices)_wizard).ServiceContainer.RegisterService(_windowing.Object);
            ((ISupportServices)manager).ServiceContainer.RegisterService(_messages.Object);
            ((ISupportParameter)_wizard).Parameter = manager;
        }

        [Fact]
        public void Apply_saves_the_new_definition_and_launches_the_gating_job_under_the_viewed_job()
        {
            ProcDef saved = null;
            // Each callback captures the argument passed to the API, so the test can inspect it
            // after Complete.
            _gating.Setup(a => a.SaveProcDef(It.IsAny<ProcDef>())).Callback<ProcDef>(p => saved = p);
            NewJob launched = null;
            _gating.Setup(a => a.AddNewJob(It.IsAny<NewJob>())).Callback<NewJob>(j => launched = j).Returns(42);
            var choice = Page<NewOrExistingViewModel>(_wizard);
            Page<SelectExistingGatingDefViewModel>(_wizard);
            var metrics = Page<SelectMetricsViewModel>(_wizard);
            // GateValueX set at creation is the 250 that the saved X gate carries.
            Page<ConfigureSingleGatingViewModel>(_wizard).GateValueX = 250;
            Page<ConfigureDoubleGatingViewModel>(_wizard);
            var area = Page<SelectTimeAndAreaViewModel>(_wizard);
            var save = Page<SaveAndApplyViewModel>(_wizard);

            _wizard.GoToPage(choice);
            // An empty Guid is enough here, since only the metric type and the class names reach
            // the assertions.
            metrics.SelectedMetricX = new GatingMetric(Guid.Empty, GatingMetricType.Area, "Area", "Nuclei Area (µm²)");
            metrics.LowClassX = "Small";
            metrics.HighClassX = "Large";
            // Two wells and one scan time give the launched job's scope two space entries and one
            // time entry.
            area.SelectedSwells = new List<Swell> { new Swell(1, 1), new Swell(1, 2) };
            area.SelectedScanDateTimes = new List<ScanDateTime> { new ScanDateTime(new DateTime(2026, 1, 2, 3, 0, 0)) };
            save.SaveDefName = "Large nuclei";
            save.JobNotes = "split at 250";

            // With no Y metric selected, the double-gating page is skipped, so the saved
            // definition has no Y gate.
            Assert.True(_wizard.Pages.OfType<ConfigureDoubleGatingViewModel>().Single().IsSkipped);
            _wizard.GoToPage(save);
            // Going straight to the save page makes it the completion page, so Complete can run.
            Assert.True(_wizard.IsCompletionPage);
            _wizard.Complete();

            var def = Assert.IsType<SubPopGatingProcDef>(saved);
            Assert.Equal("Large nuclei", def.Name);
            Assert.Equal(GatingMetricType.Area, def.XGate.GateMetricType);
            Assert.Equal(250, def.XGate.Gate);
            Assert.Equal("Small", def.XGate.GatingLowThresholdName);
            Assert.Equal("Large", def.XGate.GatingHighThresholdName);
            Assert.Null(def.YGate);
            Assert.Equal("Nuclei", def.ParentPhaseObjName);
            Assert.NotNull(launched);
            Assert.Equal(JobTypeCode.SubPopGating, launched.JobType);
            // The launched job is parented to the viewed job 7 and placed on vessel 11, both set
            // up in the constructor.
            Assert.Equal(7, launched.ParentJobID);
            Assert.Equal(11, launched.VesselID);
            Assert.Equal("split at 250", launched.Notes);
            Assert.Equal(2, launched.Scope.SpaceScope.Count);
            Assert.Single(launched.Scope.TimeScope.ScanTimes);
            // Completion sets OK and closes the wizard's own window through the windowing service.
            Assert.Equal(MessageResult.OK, _wizard.Result);
            _windowing.Verify(w => w.Close(_wizard.UniqueId), Times.Once);
        }

        [Fact]
        public void Next_stays_on_the_metrics_page_while_a_needed_class_name_is_blank_or_repeated()
        {
            var metrics = Page<SelectMetricsViewModel>(_wizard);
            var next = Page<SaveAndApplyViewModel>(_wizard);
            _wizard.GoToPage(metrics);
            // The X list offers exactly these three metric types, in this order.
            Assert.Equal(new[] { GatingMetricType.Area, GatingMetricType.Eccentricity, GatingMetricType.FLR1MeanIntensity },
                metrics.MetricsX.Select(m => m.GatingMetricType).ToArray());

            // Choosing a Y metric makes the Y class names required as well.
            metrics.SelectedMetricY = metrics.MetricsY.Last();
            metrics.LowClassX = "Small";
            metrics.HighClassX = "Large";
            metrics.LowClassY = "Dim";
            // HighClassY is still blank, so Next stays on this page and the blank-name message is
            // shown with the page as owner.
            _wizard.GoToNextPage();
            Assert.Same(metrics, _wizard.CurrentPage);
            _messages.Verify(m => m.ClassificationsCantBeBlank(metrics), Times.Once);

            // Reusing an X class name for Y counts as a repeat across both axes.
            metrics.HighClassY = "Large";
            _wizard.GoToNextPage();
            Assert.Same(metrics, _wizard.CurrentPage);
            _messages.Verify(m => m.ClassificationNamesNotUnique(metrics), Times.Once);

            metrics.HighClassY = "Bright";
            _wizard.GoToNextPage();
            // Four distinct names, none blank, let Next move on to the next attached page.
            Assert.Same(next, _wizard.CurrentPage);
        }
    }
}
