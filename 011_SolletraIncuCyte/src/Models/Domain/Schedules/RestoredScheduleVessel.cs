/*
 * Represents a schedule vessel rebuilt from stored restore data, with IsRestored, ImmutablesOn and
 * HasBeenScanned fixed to true. The constructor hands the inner ScheduleVesselState to the base
 * class and keeps the original scan pattern, the reverted flag and the continuing-jobs flag from
 * the restore state. CreateRestoredScheduleVesselState builds that inner state from a scanned
 * vessel. It copies the vessel's acquisition, channel, optics, pattern, unmixing and duration
 * settings, clears its tray and cutout placement, and marks the state as scanned with immutables
 * on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class RestoredScheduleVessel : ScheduleVesselLocationSettable {
        public RestoredScheduleVessel(Restore24ScheduleVesselState state) : base(state.ScheduleVesselState) {
            // A scan pattern object is built only when the restore state holds one; otherwise
            // OriginalScanPattern stays null.
            OriginalScanPattern = state.OriginalScanPattern != null ? VesselWares.ScanPattern.Create(state.OriginalScanPattern) : null;
            RevertedScanPattern = state.RevertedScanPattern;
            HasContinuingJobs = state.HasContinuingJobs;
        }


        protected override bool IsRestored {
            get { return true; }
        }

        /// <summary>
        /// numberOfCompletedScans and firstScanTime are stored as given, so RelativeDateTime
        /// duration timing starts from the first scan time passed in here.
        /// </summary>
        public static ScheduleVesselState CreateRestoredScheduleVesselState(ScanVesselState vessel, ScheduleJobState scheduleJobState, int numberOfCompletedScans,
                                                                            DateTime firstScanTime, IEnumerable<VesselUnmixPairState> vesselUnmixes) {
            var scheduleVesselState = new ScheduleVesselState();
            scheduleVesselState.AcquisitionType = vessel.AcquisitionType;
            // Channels are copied into a new set before BrightField is cleared, so the source
            // vessel's set is not changed and the restored state carries no bright field channel.
            scheduleVesselState.Channels = new ImageChannelStateSet(vessel.Channels);
            scheduleVesselState.Channels.BrightField = null;
            scheduleVesselState.Documentation = vessel.Documentation;
            scheduleVesselState.ID = vessel.ID;
            scheduleVesselState.OpticsConfig = vessel.OpticsConfig;
            // Post-scan delay and scan order are reset to 0 rather than copied.
            scheduleVesselState.PostScanDelaySeconds = 0;
            scheduleVesselState.ScanOrderIndex = 0;
            scheduleVesselState.ScanPattern = vessel.ScanPattern;
            scheduleVesselState.ImageSize = vessel.ImageSize;
            scheduleVesselState.VesselType = vessel.VesselType;
            scheduleVesselState.WideMode = vessel.WideMode;
            scheduleVesselState.AdherentCellByCell = vessel.AdherentCellByCell;
            scheduleVesselState.NonAdherentCellByCell = vessel.NonAdherentCellByCell;
            // Placement is blank: empty cutout name and zero cutout index, tray count and tray
            // position.
            scheduleVesselState.CutoutName = "";
            scheduleVesselState.CutoutPositionIndex = 0;
            scheduleVesselState.TotalTrayCount = 0;
            scheduleVesselState.TrayPositionIndex = 0;
            // ToArray reads the unmix sequence once into a fixed array; a null sequence throws
            // ArgumentNullException.
            scheduleVesselState.ColorUnmixes = vesselUnmixes.ToArray();
            scheduleVesselState.FocusOffsets = vessel.FocusOffsets;
            scheduleVesselState.ScheduleJob = scheduleJobState;
            // These flags match the ImmutablesOn and HasBeenScanned overrides, which also return
            // true.
            scheduleVesselState.ImmutablesOn = true;
            scheduleVesselState.Scanned = true;
            scheduleVesselState.NumberOfScansCompleted = numberOfCompletedScans;
            scheduleVesselState.FirstScanTime = firstScanTime;

            scheduleVesselState.ScheduleDurationMode = vessel.ScheduleDurationMode;
            scheduleVesselState.StopAfterScanCount = vessel.StopAfterScanCount;
            scheduleVesselState.StopAfterDateTime = vessel.StopAfterDateTime;
            scheduleVesselState.StopAfterHours = vessel.StopAfterHours;
            scheduleVesselState.IsScheduleDurationExpired = vessel.IsScheduleDurationExpired;

            return scheduleVesselState;
        }

        public override bool ImmutablesOn {
            get { return true; }
        }

        public override bool HasBeenScanned {
            get { return true; }
        }

        /// <summary>
        /// Returns null for a null state, so callers with no restore data get no vessel instead of
        /// an exception.
        /// </summary>
        public static RestoredScheduleVessel CreateFromState(Restore24ScheduleVesselState state) {
            if (state == null) {
                return null;
            }

            return new RestoredScheduleVessel(state);
        }

        public bool RevertedScanPattern { get; private set; }

        public bool HasContinuingJobs { get; private set; }

        public ScanPattern OriginalScanPattern { get; set; }
    }
}
