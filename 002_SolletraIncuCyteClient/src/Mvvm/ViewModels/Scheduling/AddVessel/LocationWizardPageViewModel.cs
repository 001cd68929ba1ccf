/*
 * Picks where the new vessel goes in the drawer and whether its tray must be swapped. OnShown
 * copies the manager's scan-on-demand flag and parent repeating schedule, and flags the first
 * group's front tray; it must run before Validate, which reads RepeatingSchedule. Every change of
 * tray or cutout reruns UpdateRemoval, which decides on a tray swap, lists the vessels that go
 * with it and clears the acknowledgement. Validate checks the choice and only then writes the
 * replacement tray, tray index and cutout index to the manager and the location to the vessel.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel
{
    /// <summary>
    /// Where the new vessel goes in the drawer: an empty position whose tray holds the vessel's
    /// type, or any position of a tray that must be replaced by one that does; the vessels on a
    /// replaced tray are listed, and their removal must be acknowledged.
    /// </summary>
    public class LocationWizardPageViewModel : AddVesselWizardPageViewModel
    {
        public LocationWizardPageViewModel()
        {
            Title = "Location";
            Description = "Select the vessel's position in the drawer.";
        }

        public virtual RepeatingScheduleManager RepeatingSchedule { get; protected set; }

        public virtual bool IsScanOnDemand { get; protected set; }

        /// <summary>
        /// -1 means no tray; UpdateRemoval lists no vessels for a negative index.
        /// </summary>
        [BindableProperty(false)]
        public int SelectedTrayIndex { get; set; } = -1;

        public virtual ScheduleTray SelectedTray { get; set; }

        public virtual ScheduleCutout SelectedCutout { get; set; }

        public virtual bool TrayRemovalRequired { get; protected set; }

        public virtual bool VesselRemovalRequired { get; protected set; }

        /// <summary>
        /// UpdateRemoval sets this back to false, so every new selection needs a new
        /// acknowledgement.
        /// </summary>
        public virtual bool RemovalAcknowledged { get; set; }

        public virtual List<GridSearchVessel> RemovalVessels { get; protected set; }

        public virtual bool IsCurrentLayoutTripleWide { get; protected set; }

        public virtual bool IsSelectedTrayTripleWide { get; protected set; }

        [ServiceProperty(false)]
        public virtual IScheduleMessageService ScheduleMessageService => this.GetRequiredService<IScheduleMessageService>();

        public override void OnShown()
        {
            IsScanOnDemand = Manager.IsScanOnDemand;
            if (RepeatingSchedule != Manager.ParentSchedule.RepeatingSchedule)
                RepeatingSchedule = Manager.ParentSchedule.RepeatingSchedule;
            var front = RepeatingSchedule?.UpcomingScan?.ScheduleGroups.FirstOrDefault()?.Layout.Trays.FirstOrDefault();
            // A missing front tray, or one with ID 0, gives false; otherwise the flag is true when
            // a drawer fits any number but three of that tray, such as one.
            IsCurrentLayoutTripleWide = front != null && front.ID != 0 && new Drawer().FitsHowMany(front) != 3;
            UpdateRemoval();
        }

        public override bool Validate()
        {
            if (SelectedTray == null || Manager.UpdatedVessel == null || (SelectedCutout == null && !TrayRemovalRequired))
                return false;
            // Scan-on-demand skips the acknowledgement even when vessels would be removed.
            if (VesselRemovalRequired && !IsScanOnDemand && !RemovalAcknowledged)
                return false;
            var vesselType = Manager.UpdatedVessel.VesselType();
            var replacement = TrayRemovalRequired ? Manager.VesselWare?.GetTrayForVesselType(vesselType) : null;
            // A tray swap with no tray for the vessel type in the vessel ware fails.
            if (TrayRemovalRequired && replacement == null)
                return false;
            // A replaced tray (an empty position has no cutout to pick) takes the vessel at the same
            // position when it has one, else at its first.
            int cutoutIndex = SelectedCutout == null ? 0 : SelectedTray.IndexOf(SelectedCutout);
            var newTray = replacement == null ? null : new ScheduleTray(replacement);
            // For example, cutout 5 of the old tray on a replacement with four cutouts falls back
            // to 0, as does an index of -1 from IndexOf.
            if (newTray != null && (cutoutIndex < 0 || cutoutIndex >= newTray.Cutouts.Count()))
                cutoutIndex = 0;
            // The manager is written only after every check passed, so a failed Validate leaves it
            // unchanged.
            Manager.ReplacementTray = replacement;
            Manager.TrayIndex = SelectedTrayIndex;
            Manager.CutoutIndex = cutoutIndex;
            // The tray count passed on comes from the first group's layout only.
            var trays = RepeatingSchedule.UpcomingScan.ScheduleGroups.First().Layout.Trays;
            // On a swap the name is that of the replacement tray's cutout at the chosen index.
            var cutout = newTray == null ? SelectedCutout : newTray.CutoutAt(cutoutIndex);
            (Manager.UpdatedVessel as ScheduleVesselLocationSettable)?.SetLocationInfo(trays.Count, SelectedTrayIndex, cutoutIndex, cutout?.Name);
            return true;
        }

        protected void OnSelectedCutoutChanged() => UpdateRemoval();

        protected void OnSelectedTrayChanged() => UpdateRemoval();

        /// <summary>
        /// A tray that has no empty position for the vessel's type is replaced, with every vessel
        /// it holds in any scan group.
        /// </summary>
        private void UpdateRemoval()
        {
            var vesselType = Manager?.UpdatedVessel?.VesselType();
            // Only an empty selected cutout that accepts the vessel's type avoids a swap; an
            // occupied or unsuited cutout, or none picked, requires one.
            TrayRemovalRequired = SelectedTray != null && vesselType != null
                && !(SelectedCutout != null && SelectedCutout.Vessel == null && SelectedCutout.CutoutVesselTypes.ContainsVesselType(vesselType.ID));
            var neededTray = TrayRemovalRequired ? Manager.VesselWare?.GetTrayForVesselType(vesselType) : null;
            IsSelectedTrayTripleWide = neededTray != null && new Drawer().FitsHowMany(neededTray) != 3;
            var removed = new List<GridSearchVessel>();
            if (TrayRemovalRequired && SelectedTrayIndex >= 0)
            {
                // The same tray index is read in every group's layout, so each layout needs at
                // least that many trays.
                foreach (var group in RepeatingSchedule.UpcomingScan.ScheduleGroups)
                    removed.AddRange(group.Layout.Trays[SelectedTrayIndex].Vessels.Select(v => new GridSearchVessel(v.ToSearchVessel())));
            }
            RemovalVessels = removed;
            VesselRemovalRequired = removed.Count > 0;
            RemovalAcknowledged = false;
        }
    }
}
