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

        public override void OnShown()
        {
            if (Timeline == null)
                this.GetService<IDocumentManagerService>(TimelineViewKey)?.CreateDocument("Scheduling.Timeline", null, null, this).Show();
            if (VesselSchedule == null)
                this.GetService<IDocumentManagerService>(VesselScheduleViewKey)?.CreateDocument("Scheduling.VesselScheduleAndDuration", null, null, this).Show();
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

        /// <summary>Told by the timeline page when it is shown in this page.</summary>
        [Command(false)]
        public void AttachTimeline(TimelineViewModel timeline) => Timeline = timeline;

        /// <summary>Told by the vessel's schedule page when it is shown in this page.</summary>
        [Command(false)]
        public void AttachVesselSchedule(VesselScheduleAndDurationViewModel vesselSchedule) => VesselSchedule = vesselSchedule;
    }
}
