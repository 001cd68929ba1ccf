/*
 * Drives the add-vessel wizard's view models without a UI, using DevExpress POCO view models whose
 * services are Moq mocks. Vessel builds a vessel on a six-well plate type: a NewScheduleVessel
 * when id is null, otherwise a scheduled vessel with that ID. Schedule loads a one-tray, one-group
 * repeating schedule built around the given cutouts into a ScheduleViewModel. Wizard makes the
 * manager the wizard's parameter and registers the window service the wizard closes through. In
 * each test the manager is loaded first, then pages are given their parents and shown, and
 * Complete is called last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    /// <summary>
    /// The add-vessel wizard opened on a scheduled vessel edits a copy; completing it puts the
    /// copy, with the same vessel ID, in the vessel's place as an unsaved schedule change.
    /// </summary>
    public class AddVesselWizardTests
    {
        private static ScheduleVessel Vessel(int? id = 42)
        {
            // The plate is 3 × 2 swells with two valid swells. Its magnification matches the scan
            // pattern and the objective.
            var vesselType = new VesselTypeState
            {
                ID = 7, Name = "Plate 6", TypeCode = VesselTypeCategoryCode.Plate, Available = true,
                ValidSwells = new List<SwellState> { new SwellState(0, 0), new SwellState(0, 1) },
                SizeInSwells = new Size(3, 2), SwellSize = new SizeF(30, 30), SwellSeparation = new SizeF(39, 39),
                OuterVertices = new VertexList(new PointF[0]), InnerVertices = new VertexList(new PointF[0]), CatalogEntries = new List<string>(),
                ManufacturerName = "Maker", WellShape = WellShapeTypeCode.Round, PlateWellDepth = 10, ValidVesselScanTypesCodes = new List<AcquisitionTypeCode> { AcquisitionTypeCode.Standard },
                Magnification = ObjectiveMagnificationCode.x10,
            };
            var state = new ScheduleVesselState
            {
                ID = id,
                VesselType = vesselType,
                AcquisitionType = AcquisitionTypeCode.Standard,
                ScanPattern = new ScanPatternState
                {
                    ID = 3, ImagesPerSwell = 4, Magnification = ObjectiveMagnificationCode.x10, Name = "Pattern", VesselTypeID = 7,
                    Swells = new List<SwellState> { new SwellState(0, 0) },
                },
                Documentation = new VesselDocumentationState { ID = 9, Label = "Before", UserID = 3, UserName = "owner" },
                ImageSize = new ImageSizeState(1408, 1040, 1.24f),
                ColorUnmixes = new VesselUnmixPairState[0],
                FocusOffsets = new FocusOffsetSetState(),
                OpticsConfig = new OpticsConfigState
                {
                    Objective = new ObjectiveState { ID = 1, Name = "10x", MagnificationCode = ObjectiveMagnificationCode.x10, MagnificationFactor = 10, CorrectedFov_mm = new SnSizeFState(1.7f, 1.3f) },
                    Cube = new CubeState { ID = 2, Name = "Phase only", Colors = new CubeColorStateSet() },
                },
            };
            return id == null ? new NewScheduleVessel(state) : ScheduleVessel.CreateScheduleVessel(state);
        }

        private static ScheduleViewModel Schedule(params ScheduleCutout[] cutouts)
        {
            var tray = new ScheduleTray(5, "Tray", 1, new SizeF(127, 85), new ScheduleCutoutList(cutouts));
            var group = new RepeatingScheduleGroup(1, new ScheduleLayout(0, new List<ScheduleTray> { tray }), new List<ScanDateTime>());
            // GetUninitializedObject skips the constructor, and only EditableSched is set. The
            // optics config and user passed to the schedule are uninitialized too and serve only
            // to fill the arguments.
            var arg = (RepeatingScheduleManagerArg)FormatterServices.GetUninitializedObject(typeof(RepeatingScheduleManagerArg));
            arg.EditableSched = new RepeatingSchedule(1, (ScheduleOpticsConfig)FormatterServices.GetUninitializedObject(typeof(ScheduleOpticsConfig)),
                (User)FormatterServices.GetUninitializedObject(typeof(User)), new SnDateTime(DateTime.Now), new List<RepeatingScheduleGroup> { group });
            // The message service is registered before Initialize and LoadSchedule, so the
            // schedule has it without a UI.
            var schedule = ViewModelSource.Create<ScheduleViewModel>();
            ((ISupportServices)schedule).ServiceContainer.RegisterService(new Mock<IScheduleMessageService>().Object);
            schedule.Initialize(new Mock<IUpcomingScansControlApi>().Object, new DateTime(2024, 5, 6, 7, 30, 0));
            schedule.LoadSchedule(new RepeatingScheduleManager(arg));
            return schedule;
        }

        /// <summary>
        /// The wizard reaches the manager through its Parameter. The window service mock is what
        /// the wizard's Close call is checked against.
        /// </summary>
        private static WizardViewModel Wizard(AddVesselWizardManagerViewModel manager, Mock<IWindowingService> windows)
        {
            var wizard = ViewModelSource.Create<WizardViewModel>();
            ((ISupportServices)wizard).ServiceContainer.RegisterService(windows.Object);
            ((ISupportParameter)wizard).Parameter = manager;
            return wizard;
        }

        [Fact]
        public void Editing_a_vessel_replaces_it_with_the_edited_copy_under_the_same_id_as_an_unsaved_change()
        {
            var vessel = Vessel();
            var cutout = new ScheduleCutout("A1", new VertexList(new PointF[0]), 0, new List<ScheduleCutoutVesselType>(), vessel, null);
            var schedule = Schedule(cutout);
            var windows = new Mock<IWindowingService>();

            var manager = ViewModelSource.Create<AddVesselWizardManagerViewModel>();
            // Loading with an existing vessel gives the manager a copy to edit: a different
            // instance with the same ID, 42.
            manager.LoadContext(schedule, vessel);
            Assert.NotSame(vessel, manager.UpdatedVessel);
            Assert.Equal(42, manager.UpdatedVessel.ID());

            var wizard = Wizard(manager, windows);
            var notebook = ViewModelSource.Create<VesselNotebookWizardPageViewModel>();
            ((ISupportParentViewModel)notebook).ParentViewModel = wizard;
            wizard.GoToPage(notebook);
            Assert.Equal("Before", notebook.Name);

            // A blank name keeps the wizard open; a named vessel completes it.
            notebook.Name = " ";
            // The blank name fails, so the cutout still holds the original vessel.
            wizard.Complete();
            Assert.Same(vessel, cutout.Vessel);
            notebook.Name = "After";
            wizard.Complete();

            // Completion put the edited copy itself into the cutout. It kept ID 42 and the new
            // label, while the original still reads "Before".
            Assert.Same(manager.UpdatedVessel, cutout.Vessel);
            Assert.Equal(42, cutout.Vessel.ID());
            Assert.Equal("After", cutout.Vessel.Documentation().Label);
            Assert.Equal("Before", vessel.Documentation().Label);
            // The change is only marked dirty and the vessel selected, not saved. The wizard
            // reports OK and closes its window exactly once, which also shows the failed first
            // attempt did not close it.
            Assert.True(schedule.IsScheduleDirty);
            Assert.Same(cutout.Vessel, schedule.SelectedVessel.Vessel);
            Assert.Equal(MessageResult.OK, wizard.Result);
            windows.Verify(w => w.Close(wizard.UniqueId), Times.Once);
        }

        [Fact]
        public void A_vessel_added_in_a_new_scan_group_gets_that_group_with_a_scan_every_chosen_interval()
        {
            // Cutout 0 holds a scheduled vessel and cutout 1 is free, so the new vessel is placed
            // at index 1.
            var scheduled = new ScheduleCutout("A1", new VertexList(new PointF[0]), 0, new List<ScheduleCutoutVesselType>(), Vessel(), null);
            var free = new ScheduleCutout("A2", new VertexList(new PointF[0]), 0, new List<ScheduleCutoutVesselType>(), null, null);
            var schedule = Schedule(scheduled, free);
            var manager = ViewModelSource.Create<AddVesselWizardManagerViewModel>();
            // Loading with no vessel starts the manager in add mode. The test then supplies the
            // new vessel and the target cutout itself.
            manager.LoadContext(schedule, null);
            var added = Vessel(null);
            manager.UpdatedVessel = added;
            manager.CutoutIndex = 1;
            var wizard = Wizard(manager, new Mock<IWindowingService>());
            var timeline = ViewModelSource.Create<TimelineWizardPageViewModel>();
            ((ISupportParentViewModel)timeline).ParentViewModel = wizard;
            var duration = ViewModelSource.Create<VesselScheduleAndDurationViewModel>();
            ((ISupportParentViewModel)duration).ParentViewModel = timeline;
            wizard.GoToPage(timeline);
            // When the timeline page is shown, the duration view model starts out creating a new
            // scan group.
            Assert.Equal(VesselScheduleAndDurationViewModel.ScanGroupAddType.CreateNewContinue, duration.AddType);

            // The scan times asserted below are six hours apart, so this interval is in minutes.
            duration.ScanInterval = new TimelineInterval(6 * 60);
            duration.DurationModeCode = ScheduleDurationModeCode.NumberOfScans;
            duration.NumberOfScans = 5;
            wizard.Complete();

            // The new group is given the next ID, 2, next to the existing group 1.
            var groups = schedule.RepeatingSchedule.UpcomingScan.ScheduleGroups;
            Assert.Equal(new[] { 1, 2 }, groups.Select(g => g.ID));
            Assert.Same(added, groups[1].Layout.Trays[0].CutoutAt(1).Vessel);
            // The vessel is placed only in the new group's layout. The same cutout in group 1
            // stays empty.
            Assert.Null(groups[0].Layout.Trays[0].CutoutAt(1).Vessel);
            // Four times six hours apart make one day of scans at this interval. The count of five
            // is stored separately on the vessel.
            Assert.Equal(new[] { "02:00", "08:00", "14:00", "20:00" }, groups[1].ScanTimes.Select(t => t.ToDateTime().ToString("HH:mm")));
            Assert.Equal(5, added.StopAfterScanCount);
            // The new group becomes the active one, and the schedule is left as an unsaved change.
            Assert.Equal(2, schedule.ActiveScheduleGroupId);
            Assert.True(schedule.IsScheduleDirty);
        }
    }
}
