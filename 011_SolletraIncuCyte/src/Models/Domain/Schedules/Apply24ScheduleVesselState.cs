/*
 * Plain state holders for schedule vessels. ImpliedTypeScheduleVesselState extends VesselState
 * with an optional ID, the optics configuration, a completed-scan count and an optional first scan
 * time. ApplyScheduleVesselState carries the settings of a vessel being applied to a schedule:
 * acquisition, channels, objective, placement, duration limits and unmixing. Within this document,
 * ScheduleVesselImmutables reads its vessel type, acquisition type, wide mode, objective and
 * channel set for comparison.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public class ImpliedTypeScheduleVesselState : VesselState {
        public int? ID;
        public OpticsConfigState OpticsConfig;
        public int NumberOfScansCompleted;
        public DateTime? FirstScanTime;

        public ImpliedTypeScheduleVesselState() {
        }

        /// <summary>
        /// Runs the base checks first, then requires OpticsConfig; ID and FirstScanTime may still
        /// be null.
        /// </summary>
        public override void AssertNotNull() {
            base.AssertNotNull();
            SnAssert.NotNull(OpticsConfig);
        }
    }

    public class ApplyScheduleVesselState {
        public AcquisitionTypeCode AcquisitionType;
        public ImageChannelStateSet Channels;
        public VesselDocumentationState Documentation;
        public int? ID;
        public int ObjectiveID;
        public int PostScanDelaySeconds;
        public int SavedImageClockwiseRotation;
        public bool SavedImageMirrored;
        public int ScanOrderIndex;
        public ScanPatternState ScanPattern;
        public int VesselTypeID;
        public bool WideMode;
        public bool AdherentCellByCell;
        public bool NonAdherentCellByCell;

        /// <summary>
        /// Schedule duration fields: which of the nullable stop-after limits applies depends on
        /// ScheduleDurationModeCode.
        /// </summary>
        public bool IsRestored;
        public ScheduleDurationModeCode ScheduleDurationModeCode;
        public int? StopAfterScanCount;
        public DateTime? StopAfterDateTime;
        public int? StopAfterHours;
        public bool IsScheduleDurationExpired;

        public ScheduleJobState ScheduleJob;

        public float Color1Unmix;
        public float Color2Unmix;
        public float Color1FocusOffset;
        public float Color2FocusOffset;
        public ImageSizeState ImageSize;
        public bool IsAutomation;
        public VesselUnmixPairState[] ColorUnmixes;

        /// <summary>
        /// Channels is created here so ScheduleVesselImmutables can read Channels.Phase without a
        /// null check; every other reference field starts null.
        /// </summary>
        public ApplyScheduleVesselState() {
            Channels = new ImageChannelStateSet();
        }
    }
}
