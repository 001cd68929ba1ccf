/*
 * Checks the scan-once-now path of the add-vessel wizard. Helpers build a schedule vessel, a
 * repeating schedule shown in a schedule view model, and an upcoming-scan workload whose only set
 * part is an empty on-demand schedule. The mocked API serves that workload on every schedule read
 * and captures the on-demand schedule applied to the device. Completing the wizard must place the
 * new vessel in the chosen cutout of a tray copy and send it. It must also leave the repeating
 * schedule untouched and read the schedule again.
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
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using System.Reflection;
using System.Threading.Tasks;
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
    /// A vessel added to scan once now goes to the device's on-demand schedule, alone on a
    /// copy of its tray at the place chosen, and is sent to the device at once.
    /// </summary>
    public class ScanOnceNowTests
    {
        /// <summary>
        /// Builds a vessel on a 3 by 2 plate type with two valid wells, a one-well scan pattern and
        /// a 10x phase-only optics setup. A null id gives a new vessel that is not yet on the
        /// device.
        /// </summary>
        private static ScheduleVessel Vessel(int? id = 42)
        {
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

        private static ScheduleViewModel Schedule(IUpcomingScansControlApi api, params ScheduleCutout[] cutouts)
        {
            // One tray holds the given cutouts in order, so a cutout's index is its place in the
            // argument list.
            var tray = new ScheduleTray(5, "Tray", 1, new SizeF(127, 125), new ScheduleCutoutList(cutouts));
            var group = new RepeatingScheduleGroup(1, new ScheduleLayout(0, new List<ScheduleTray> { tray }), new List<ScanDateTime>());
            // The argument is made without a constructor, and only its editable schedule is set.
            var arg = (RepeatingScheduleManagerArg)FormatterServices.GetUninitializedObject(typeof(RepeatingScheduleManagerArg));
            arg.EditableSched = new RepeatingSchedule(1, (ScheduleOpticsConfig)FormatterServices.GetUninitializedObject(typeof(ScheduleOpticsConfig)),
                (User)FormatterServices.GetUninitializedObject(typeof(User)), new SnDateTime(DateTime.Now), new List<RepeatingScheduleGroup> { group });
            var schedule = ViewModelSource.Create<ScheduleViewModel>();
            ((ISupportServices)schedule).ServiceContainer.RegisterService(new Mock<IScheduleMessageService>().Object);
            // The message service is registered before Initialize, which is given a fixed current
            // time.
            schedule.Initialize(api, new DateTime(2024, 5, 6, 7, 30, 0));
            schedule.LoadSchedule(new RepeatingScheduleManager(arg));
            return schedule;
        }

        private static UpcomingScanWorkload OnDemandWorkload()
        {
            // Built like the repeating argument: only the editable schedule is set, here an
            // on-demand one with an empty layout.
            var arg = (OnDemandScheduleManagerArg)FormatterServices.GetUninitializedObject(typeof(OnDemandScheduleManagerArg));
            arg.EditableSched = new OnDemandSchedule(2, (ScheduleOpticsConfig)FormatterServices.GetUninitializedObject(typeof(ScheduleOpticsConfig)),
                (User)FormatterServices.GetUninitializedObject(typeof(User)), new SnDateTime(DateTime.Now),
                new OnDemandScheduleGroup(2, new ScheduleLayout(2, new List<ScheduleTray>()), null));
            // The on-demand manager's constructor is not public, so it is called through
            // reflection.
            var manager = (OnDemandScheduleManager)Activator.CreateInstance(typeof(OnDemandScheduleManager), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { arg }, null);
            // The workload is made without a constructor, and only its OnDemand property is set.
            var workload = (UpcomingScanWorkload)FormatterServices.GetUninitializedObject(typeof(UpcomingScanWorkload));
            typeof(UpcomingScanWorkload).GetProperty("OnDemand").SetValue(workload, manager);
            return workload;
        }

        [Fact]
        public void A_vessel_to_scan_once_now_is_sent_in_the_devices_on_demand_schedule()
        {
            var api = new Mock<IUpcomingScansControlApi>();
            OnDemandSchedule sent = null;
            var ok = new Mock<IApplyScheduleResult>();
            ok.Setup(r => r.ResultType).Returns(ApplyScheduleResultTypeCode.Ok);
            // Each read builds a fresh workload, so the schedule sent never carries state from an
            // earlier read.
            api.Setup(a => a.GetScheduleSet()).Returns(() => Task.FromResult(OnDemandWorkload()));
            // Only an apply called with true and false matches. The callback keeps the schedule
            // that was sent so its tray can be checked.
            api.Setup(a => a.ApplySchedule(It.IsAny<OnDemandSchedule>(), true, false))
                .Callback<OnDemandSchedule, bool, bool>((s, start, outdated) => sent = s).Returns(Task.FromResult(ok.Object));
            // A1 already holds a vessel in the repeating schedule, while A2 is free.
            var scheduled = new ScheduleCutout("A1", new VertexList(new PointF[0]), 0, new List<ScheduleCutoutVesselType>(), Vessel(), null);
            var free = new ScheduleCutout("A2", new VertexList(new PointF[0]), 0, new List<ScheduleCutoutVesselType>(), null, null);
            var schedule = Schedule(api.Object, scheduled, free);
            var manager = ViewModelSource.Create<AddVesselWizardManagerViewModel>();
            manager.LoadContext(schedule, null);
            var added = Vessel(null);
            // The wizard's state is set directly: the new vessel, the second cutout (A2), and scan
            // on demand.
            manager.UpdatedVessel = added;
            manager.CutoutIndex = 1;
            manager.IsScanOnDemand = true;

            // Complete returns true when the apply result is Ok.
            Assert.True(manager.Complete());

            // The tray in the sent schedule is a copy. Cutout 1 holds the new vessel and cutout 0
            // is empty, so A1's existing vessel is not sent.
            var tray = sent.ScheduleGroup.Layout.Trays[0];
            Assert.Same(added, tray.CutoutAt(1).Vessel);
            Assert.Null(tray.CutoutAt(0).Vessel);
            // The repeating schedule is left as it was, and the schedule is read again from the device.
            Assert.Null(free.Vessel);
            // The repeating schedule view is not marked as changed.
            Assert.False(schedule.IsScheduleDirty);
            // There are two reads in all: one to get the on-demand schedule before sending, and
            // one after.
            api.Verify(a => a.GetScheduleSet(), Times.Exactly(2));
        }
    }
}
