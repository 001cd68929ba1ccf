using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Repeating
{
    /// <summary>
    /// Builds the groups and then regroups expired vessels, so every instance starts with completed
    /// vessels split out.
    /// </summary>
    public class RepeatingSchedule : Schedule
    {
        public RepeatingSchedule(int aID, Devices.Optics.ScheduleOpticsConfig aOpticsConfig, User aApplyingUser, SnDateTime aAppliedAt, List<RepeatingScheduleGroup> scheduleGroups)
            : base(aID, aOpticsConfig, aApplyingUser, aAppliedAt)
        {
            SnAssert.NotNull(scheduleGroups);
            ScheduleGroups = scheduleGroups;
            // Must run after ScheduleGroups is assigned because it reads and replaces that list.
            SeparateCompletedVesselsIntoSeparateGroup();
        }

        public RepeatingSchedule(RepeatingScheduleState s)
            : this(s.ID,
                   new Devices.Optics.ScheduleOpticsConfig(s.OpticsConfig),
                   new User(s.User),
                   new SnDateTime(s.CreatedAt),
                   s.ScheduleGroups.Select((g) => new RepeatingScheduleGroup(g)).ToList())
        { }

        public List<RepeatingScheduleGroup> ScheduleGroups { get; private set; }

        /// <summary>
        /// Check to see if completed vessels are in a group by themselves.
        /// If there is only one group and all of its vessels are completed, then leave them alone.
        /// Otherwise, move the vessels whose schedule has expired into their own group.
        /// </summary>
        private void SeparateCompletedVesselsIntoSeparateGroup()
        {
            // If there are no scheduleGroups or no vessels, then there's nothing to do.
            if (!ScheduleGroups.Any() || GetVessels().Count() == 0) return;
            
            // If there is exactly one scheduleGroup and all of its vessels are completed, then there's nothing to do.
            if (ScheduleGroups.Count() == 1)
            {
                // A lone group that is wholly expired is already "by itself", so splitting it
                // would only renumber it.
                if (GetVessels().All((v) => v.IsScheduleDurationExpired))

                    return; 
            }

            // Find a unique scheduleGroupId
            int id = ScheduleGroups.Max(g => g.ID) + 1;

            // Find vessels that are "completed" and move them to the group for completed vessels
            ScheduleGroups.SelectMany(group => group.Layout.Vessels)
                .Where((vessel) => vessel.IsScheduleDurationExpired)
                .ToList()
                .ForEach((vessel) => MoveVesselToGroup(vessel, id));

            // Remove any ScheduleGroups that are now empty
            ScheduleGroups = ScheduleGroups.Where(group => group.Layout.Vessels.Any()).ToList();
        }

        /// <summary>
        /// Moves a ScheduleVessel to another ScheduleGroup. A new ScheduleGroup is created if one with the specified ID does not exist.
        /// </summary>
        /// <param name="vessel">The vessel to move.</param>
        /// <param name="scheduleGroupId">The ID of the target schedule group.</param>
        public void MoveVesselToGroup(ScheduleVessel vessel, int scheduleGroupId)
        {
            // The vessel must already belong to a group here; the code does not handle a vessel
            // that is missing from every group.
            ScheduleGroup sourceGroup = FindGroupForVessel(vessel);

            // Proceed only if the target schedule group id differs
            if (sourceGroup.ID != scheduleGroupId)
            {
                RepeatingScheduleGroup targetGroup = ScheduleGroups.FirstOrDefault(g => g.ID == scheduleGroupId);

                // If target schedule group does not exist, create it.
                if (targetGroup == null)
                {
                    // The new group copies the source layout's tray structure, so the same tray
                    // and position indexes exist in the target.
                    targetGroup = CreateNewScheduleGroup(sourceGroup.Layout, scheduleGroupId);
                }

                // Remove vessel from old ScheduleGroup
                int trayIndex;
                int positionIndex;
                sourceGroup.Layout.GetPosition(vessel, out trayIndex, out positionIndex);
                // The vessel keeps the same tray and cutout index in the target as it had in the
                // source.
                sourceGroup.Layout.Trays[trayIndex].CutoutAt(positionIndex).Vessel = null;

                // Add vessel to new ScheduleGroup
                targetGroup.Layout.Trays[trayIndex].CutoutAt(positionIndex).Vessel = vessel;
            }
        }

        /// <summary>
        /// Create a ScheduleGroup with a the same layout (minus vessels) as the existing ScheduleGroup.
        /// </summary>
        /// <param name="layoutTemplate">The current ScheduleLayout to use as a structure template.</param>
        /// <param name="scheduleGroupId">The ID for new layout.</param>
        /// <returns></returns>
        private RepeatingScheduleGroup CreateNewScheduleGroup(ScheduleLayout layoutTemplate, int scheduleGroupId)
        {
            // Trays are copied empty so that only vessels moved in later appear in the new group.
            ScheduleLayout layout = new ScheduleLayout(0, layoutTemplate.Trays.Select(t => t.CreateEmptyCopy()).ToList());
            var group = new RepeatingScheduleGroup(scheduleGroupId, layout, new List<ScanDateTime>());
            ScheduleGroups.Add(group);
            return group;
        }

        public RepeatingScheduleApplyState ToApplyState(int applyingUserID, int? editingVesselId = null)
        {
            return new RepeatingScheduleApplyState()
            {
                ApplyingUserID = applyingUserID,
                OpticsConfigID = this.OpticsConfig.ID,
                PreEditID = this.ID,
                ScheduleGroups = this.ScheduleGroups.Select((g) => g.ToApplyState()).ToList(),
                EditingVesselId = editingVesselId
            };
        }

        /// <summary>
        /// Returns the earliest scan block across all groups that falls strictly after
        /// deviceStatusCreatedAt, or null if there is none.
        /// </summary>
        public ScanBlockAbsoluteTiming GetScanBlockTiming(DateTime deviceStatusCreatedAt, Devices.BuildTypes.BuildType buildType)
        {
            var absTimingList = new List<ScanBlockAbsoluteTiming>();
            ScheduleGroups.ForEach(sg => absTimingList.AddRange(sg.GetScanBlockTimingList(deviceStatusCreatedAt,buildType)));
            // Sorting ascending lets the first match after the cutoff be the soonest one.
            absTimingList.Sort((x, y) => DateTime.Compare(x.ScanDateTime, y.ScanDateTime));

            ScanBlockAbsoluteTiming nextTiming = null;
            foreach (var it in absTimingList)
            {
                if (it.ScanDateTime > deviceStatusCreatedAt)
                {
                    nextTiming = it;
                    break;
                }
            }

            return nextTiming;
        }

        public override List<ScheduleGroup> GetScheduleGroups() { return ScheduleGroups.Cast<ScheduleGroup>().ToList(); }
    }
}
