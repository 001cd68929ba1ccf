/*
 * Base for the schedule duration strategies, one instance per ScheduleDurationModeCode. Each
 * subclass validates its settings, copies them between a ScheduleVessel and an
 * IScheduleDurationSettings, and describes the duration for display. All and ToMode map codes to
 * mode instances through a TypeHelper lookup keyed by each mode's Code.
 */
using Solletra.IncuCyte.Models.Domain.Schedules;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration {

    public abstract class ScheduleDurationMode {

        public abstract ScheduleDurationModeCode Code { get; }

        public static IEnumerable<ScheduleDurationMode> All {
            // Lists a mode for every enum value except the zero value.
            get { return TypeHelper.GetAllEnumValsExcept0<ScheduleDurationModeCode>().Select(x => x.ToMode()); }
        }

        public abstract String GetSummaryPageText(IScheduleDurationSettings settings);

        public abstract Boolean AreSettingsValid(IScheduleDurationSettings settings, ScheduleVessel vessel);

        public abstract void UpdateVesselFromSettings(ScheduleVessel vessel, IScheduleDurationSettings settings);

        public abstract void UpdateSettingsFromVessel(IScheduleDurationSettings settings, ScheduleVessel vessel);

        public abstract String GetDescription(ScheduleVessel vessel, DateTime currentServerTime);

        /// <summary>
        /// Assigns this mode to the vessel and nulls its scan-count and hour limits.
        /// </summary>
        protected void SetVesselDefaults(ScheduleVessel vessel) {
            vessel.ScheduleDurationMode = this;
            vessel.StopAfterScanCount = null;
            vessel.StopAfterHours = null;
            vessel.StopAfterScanCount = null;
        }
    }

    public static class ScheduleDurationModeCodeExtensions {
        public static ScheduleDurationMode ToMode(this ScheduleDurationModeCode code) {
            // Finds the mode instance whose Code property equals the given code.
            return TypeHelper.ToTypeFromTypeCode_Cached<ScheduleDurationMode, ScheduleDurationModeCode>(code, mode => mode.Code);
        }
    }
}
