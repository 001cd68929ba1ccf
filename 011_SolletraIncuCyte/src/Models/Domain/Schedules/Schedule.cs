using System;
using System.Linq;
using System.Collections.Generic;
using Solletra.SystemNamespaceExtensions;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary> A schedule. </summary>
    /// <seealso cref="ScheduleState" />
    public abstract class Schedule {

        /// <summary> Gets the schedule groups. </summary>
        /// <returns> The schedule groups. </returns>
        public abstract List<ScheduleGroup> GetScheduleGroups();
        #region Static Methods
        /// <summary> Gets an apply log entry. </summary>
        /// <param name="applier"> The applier. </param>
        /// <param name="applyEvenOutdated"> True to apply even outdated. </param>
        /// <param name="scheduleName"> Name of the schedule. </param>
        /// <returns> The apply log entry. </returns>
        public static string GetApplyLogEntry(string applier, bool applyEvenOutdated, string scheduleName) {
            // Prefixes the schedule name with "stale " only when the applier chose to override a
            // newer applied schedule. Example: applier "ann", outdated true, name "Weekly" gives
            // "'ann' applied stale 'Weekly' schedule.".
            string outdatedStr = applyEvenOutdated ? "stale " : "";
            return StringExtensions.FormatSafe("'{0}' applied {1}'{2}' schedule.", applier, outdatedStr, scheduleName);
        }

        /// <summary> Generates a Schedule from a ScheduleState. </summary>
        /// <param name="aState"> The ScheduleState to convert. </param>
        /// <returns> The given data converted to a Schedule. </returns>
        public static Schedule Create(ScheduleState aState) {
            // A null state maps to a null schedule rather than throwing, so callers must
            // null-check the result.
            if (aState == null) return null;

            // Only the two concrete state types are recognised. Any new ScheduleState subclass
            // must be added here, or it falls through to the exception below.
            if (aState is Repeating.RepeatingScheduleState)
                return new Repeating.RepeatingSchedule((Repeating.RepeatingScheduleState)aState);

            if (aState is OnDemanding.OnDemandScheduleState)
                return new OnDemanding.OnDemandSchedule((OnDemanding.OnDemandScheduleState)aState);

            throw new UnexpectedCaseException("Schedule.Create expecs either RepeatingScheduleState or OnDemandScheduleState.");
        }
        #endregion Static Methods

        #region Constructors

        /// <summary> Initializes a new instance of the <see cref="Schedule" /> class. </summary>
        /// <param name="aID"> The scheduleID. </param>
        /// <param name="aOpticsConfig"> The optics config. </param>
        /// <param name="aApplyingUser"> The applying user. </param>
        /// <param name="aAppliedAt"> The applied at. </param>
        protected Schedule(int aID, ScheduleOpticsConfig aOpticsConfig, User aApplyingUser, SnDateTime aAppliedAt) {
            // Optics config, applying user and applied time are required. The ID is an int, so it
            // cannot be null and is not checked.
            SnAssert.NotNull(new object[] { aOpticsConfig, aApplyingUser, aAppliedAt });
            this.ID = aID;
            this.OpticsConfig = aOpticsConfig;
            this.ApplyingUser = aApplyingUser;
            this.AppliedAt = aAppliedAt;
        }

        #endregion Constructors

        #region Properties

        /// <summary> Gets the scheduleID. </summary>
        /// <value> The scheduleID. </value>
        public int ID { get; private set; }

        /// <summary> Gets the optics configuration. </summary>
        /// <value> The optics configuration. </value>
        public ScheduleOpticsConfig OpticsConfig { get; private set; }

        /// <summary> Gets the applying user. </summary>
        /// <value> The applying user. </value>
        public User ApplyingUser { get; private set; }


        /// <summary> Gets the time at which this schedule was applied. </summary>
        /// <value> The applied at. </value>
        public SnDateTime AppliedAt { get; private set; }
        #endregion Properties

        /// <summary> Gets tray cutout pair. </summary>
        /// <param name="vesselId"> The vessel identifier. </param>
        /// <returns> The tray cutout pair. </returns>
        public Tuple<ScheduleTray, ScheduleCutout, int> GetTrayCutoutPair(int vesselId) {
            // Groups are searched in order and the first group holding the vessel wins. The layout
            // call always returns a tuple, so a match needs both tray and cutout to be non-null.
            // Returns null, not an empty tuple, when no group holds the vessel.
            foreach (ScheduleGroup vg in this.GetScheduleGroups()) {
                var rslt = vg.Layout.GetTrayCutoutPair(vesselId);
                if (rslt.Item1 != null && rslt.Item2 != null) return rslt;
            }
            return null;
        }

        /// <summary> Gets the vessel identifier. </summary>
        /// <param name="vesselId"> The vessel identifier. </param>
        /// <returns> The vessel identifier. </returns>
        public ScheduleVessel GetVessel(int vesselId) {
            // Returns the first match across groups. If the same vessel ID appears in several
            // groups, later groups are never consulted.
            foreach (ScheduleGroup vg in this.GetScheduleGroups()) {
                var rslt = vg.Layout.GetVessel(vesselId);
                if (rslt != null) return rslt;
            }
            return null;
        }

        /// <summary> Gets the vessel. </summary>
        /// <param name="trayPosition"> The tray position. </param>
        /// <param name="cutoutPosition"> The cutout position. </param>
        /// <returns> The vessel. </returns>
        public ScheduleVessel GetVessel(int trayPosition, int cutoutPosition) {
            // Tray and cutout positions are zero based. Out-of-range positions yield null from
            // each layout rather than throwing.
            foreach (ScheduleGroup vg in this.GetScheduleGroups()) {
                var rslt = vg.Layout.GetVessel(trayPosition, cutoutPosition);
                if (rslt != null) return rslt;
            }
            return null;
        }

        /// <summary> Gets the vessels. </summary>
        /// <returns> An enumerator that allows foreach to be used to process the vessels in this collection. </returns>
        public IEnumerable<ScheduleVessel> GetVessels() {
            // Lazily yields vessels group by group. The schedule groups are re-read each time the
            // sequence is enumerated.
            foreach (ScheduleGroup vg in this.GetScheduleGroups())
            foreach (ScheduleVessel sv in vg.Layout.Vessels)
                yield return sv;
        }

        /// <summary> Gets a position. </summary>
        /// <param name="vessel"> The vessel. </param>
        /// <param name="trayPosition"> [in,out] The tray position. </param>
        /// <param name="cutoutPosition"> [in,out] The cutout position. </param>
        public void GetPosition(ScheduleVessel vessel, out int trayPosition, out int cutoutPosition) {
            // Both outputs stay -1 when the vessel is null or not found in any group.
            trayPosition = -1;
            cutoutPosition = -1;
            if (vessel == null) return;
            foreach (ScheduleGroup vg in this.GetScheduleGroups()) {
                vg.Layout.GetPosition(vessel, out trayPosition, out cutoutPosition);
                // Each layout call resets the outputs to -1 before searching, so a tray index
                // above -1 marks a hit in this group.
                if (trayPosition > -1)
                    return;
            }
        }

        /// <summary> Finds the group for vessel. </summary>
        /// <param name="vessel"> The vessel. </param>
        /// <returns> . </returns>
        public ScheduleGroup FindGroupForVessel(ScheduleVessel vessel) {
            if (vessel == null) return null;
            // Matches by reference through Contains on the layout's vessels, not by vessel ID.
            return this.GetScheduleGroups().FirstOrDefault(g => g.Layout.Vessels.Contains(vessel));
        }
        /// <summary>
        /// Sets the tray at specified trayPosition to specified TrayType (replacing contents) in all schedule groups.
        /// </summary>
        /// <param name="trayPosition"> The tray position, zero based, of the tray to replace in all schedule groups.</param>
        /// <param name="trayType">     The tray type that the specified tray is being replaced with.</param>
        public void SetTray(int trayPosition, TrayType trayType) {
            foreach (ScheduleGroup sg in this.GetScheduleGroups()) {
                // Trays whose type ID already matches are left untouched, keeping their vessels.
                // Replaced trays start with empty cutouts. trayPosition is not range-checked, so
                // an invalid index throws from the list indexer in the first group.
                if (sg.Layout.Trays[trayPosition].ID != trayType.ID)
                    sg.Layout.Trays[trayPosition] = new ScheduleTray(trayType);
            }
        }

    } //// end of class Schedule

    /// <summary> A schedule state. </summary>
    /// <seealso cref="Schedule" />
    public abstract class ScheduleState {
        /// <summary> Gets the scheduleID. </summary>
        /// <value> The scheduleID. </value>
        public int ID;

        /// <summary> Gets the optics configuration. </summary>
        /// <value> The optics configuration. </value>
        public ScheduleOpticsConfigState OpticsConfig;

        /// <summary> Gets the applying user. </summary>
        /// <value> The applying user. </value>
        public UserState User;

        /// <summary> Gets the time this schedule was created (or equivalently, applied). </summary>
        /// <value> The created at. </value>
        public DateTime CreatedAt;



        /// <summary> Gets the next scan date time. </summary>
        /// <returns> The next scan date time. </returns>
        public abstract DateTime GetNextScanDateTime();

        /// <summary> Removes the vessel type invalid acquisition types. </summary>
        /// <param name="licensedAcquisitions"> The licensed acquisitions. </param>
        public abstract void RemoveVesselTypeInvalidAcquisitionTypes(IEnumerable<Domain.Acquisition.AcquisitionTypeCode> licensedAcquisitions);

        /// <summary> Gets the schedule groups. </summary>
        /// <returns> The schedule groups. </returns>
        public abstract List<ScheduleGroupState> GetScheduleGroups();

        /// <summary> Gets the vessels. </summary>
        /// <returns> An enumerator that allows foreach to be used to process the vessels in this collection. </returns>
        public IEnumerable<ScheduleVesselState> GetVessels() {
            // Assumes every group state has a non-null Layout with non-null Trays and Cutouts. A
            // null at any level throws during enumeration.
            foreach (ScheduleGroupState vg in this.GetScheduleGroups())
                foreach (ScheduleVesselState sv in vg.Layout.Vessels)
                    yield return sv;
        }

        /// <summary> Initializes a new instance of the <see cref="ScheduleState" /> class. </summary>
        protected ScheduleState() {}
    } //// end of ScheduleState

    /// <summary> A schedule apply state. </summary>
    /// <remarks> This class can be serialized between Client and Server. </remarks>
    public abstract class ScheduleApplyState {
        /// <summary> The pre edit identifier. </summary>
        public int PreEditID;

        /// <summary> The optics configuration identifier. </summary>
        public int OpticsConfigID;

        /// <summary> The applying user identifier. </summary>
        public int ApplyingUserID;

        /// <summary> Gets the type of the schedule. </summary>
        /// <value> The type of the schedule. </value>
        public abstract ScheduleTypeCode ScheduleType { get; }

        /// <summary> Gets the schedule groups. </summary>
        /// <returns> The schedule groups. </returns>
        public abstract List<ApplyScheduleGroupState> GetScheduleGroups();

        /// <summary> Gets the vessels. </summary>
        /// <returns> An enumerator that allows foreach to be used to process the vessels in this collection. </returns>
        public IEnumerable<ApplyScheduleVesselState> GetVessels() {
            // Assumes every group state has a non-null Layout with non-null Trays and Cutouts. A
            // null at any level throws during enumeration.
            foreach (var vg in this.GetScheduleGroups())
                foreach (var sv in vg.Layout.Vessels)
                    yield return sv;
        }

        /// <summary> Initializes a new instance of the <see cref="ScheduleApplyState" /> class. </summary>
        protected ScheduleApplyState() { }
    } //// end of ScheduleApplyState
}
