using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// When the vessel is scanned: the schedule's timeline, shown read-only above, and below it
    /// the vessel's scan group (new, existing or none) and how long it is scanned.
    /// </summary>
    public class TimelineWizardPageViewModel : AddVesselWizardPageViewModel
    {
        /// <summary>Keys of the document managers that show the timeline and the vessel's schedule.</summary>
        public const string TimelineViewKey = "TimelineView";
        public const string VesselScheduleViewKey = "VesselScheduleView";

        public TimelineWizardPageViewModel()
        {
            Title = "Schedule";
            Description = "Select when the vessel is scanned and for how long.";
        }

        [BindableProperty(false)]
        public TimelineViewModel Timeline { get; private set; }

        [BindableProperty(false)]
        public VesselScheduleAndDurationViewModel VesselSchedule { get; private set; }

        /// <summary>The advanced schedule, shown in place of the vessel's schedule when the user asks for it.</summary>
        [BindableProperty(false)]
        public VesselSchedulingViewModel VesselScheduling { get; private set; }

        private IDocument _vesselScheduleDocument;
        private IDocument _vesselSchedulingDocument;

        public override void OnShown()
        {
            if (Timeline == null)
                this.GetService<IDocumentManagerService>(TimelineViewKey)?.CreateDocument("Scheduling.Timeline", null, null, this).Show();
            if (VesselSchedule == null)
                _vesselScheduleDocument = this.GetService<IDocumentManagerService>(VesselScheduleViewKey)?.CreateDocument("Scheduling.VesselScheduleAndDuration", null, null, this);
            _vesselScheduleDocument?.Show();
            var parent = Manager.ParentSchedule;
            if (Timeline != null)
            {
                Timeline.AllowEdits = false;
                Timeline.AllowEditSchedule = false;
                Timeline.CurrentTime = parent.CurrentTime;
                Timeline.LoadSchedule(parent.RepeatingSchedule?.UpcomingScan, parent.UpcomingScansApi?.VesselScanDurationEstimator());
            }
            VesselSchedule?.Load();
        }

        public override bool Validate() => VesselSchedule?.Apply() ?? true;

        /// <summary>Shows the advanced schedule with the vessel in it.</summary>
        [Command(false)]
        public void ShowAdvancedSchedule()
        {
            if (VesselScheduling == null)
                _vesselSchedulingDocument = this.GetService<IDocumentManagerService>(VesselScheduleViewKey)?.CreateDocument("Scheduling.VesselScheduling", null, null, this);
            VesselScheduling?.Initialize(Manager.ParentSchedule.UpcomingScansApi?.UserPrefs(), Guid.Empty);
            _vesselSchedulingDocument?.Show();
        }

        /// <summary>The vessel's group and scan order from the advanced schedule.</summary>
        [Command(false)]
        public bool ApplyAdvancedSchedule() => VesselScheduling?.Apply() ?? false;

        [Command(false)]
        public void AttachVesselScheduling(VesselSchedulingViewModel vesselScheduling) => VesselScheduling = vesselScheduling;

        /// <summary>Told by the timeline page when it is shown in this page.</summary>
        [Command(false)]
        public void AttachTimeline(TimelineViewModel timeline) => Timeline = timeline;

        /// <summary>Told by the vessel's schedule page when it is shown in this page.</summary>
        [Command(false)]
        public void AttachVesselSchedule(VesselScheduleAndDurationViewModel vesselSchedule) => VesselSchedule = vesselSchedule;
    }
}
