/*
 * Abstract contract record of a vessel's configuration, held in public fields. It covers vessel
 * type, acquisition, channels, scan pattern, schedule duration, tray placement, scheduler job,
 * unmixing and focus offsets.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using System;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    // NOTE: Contract
    public abstract class VesselState
    {
        public VesselTypeState VesselType;
        public AcquisitionTypeCode AcquisitionType;

        public bool WideMode;
		public bool AdherentCellByCell;
        public bool NonAdherentCellByCell;


        public ImageChannelStateSet Channels;

        public ScanPatternState ScanPattern;
        public VesselDocumentationState Documentation;
		
        public int ScanOrderIndex;
        public int PostScanDelaySeconds;
        public ImageSizeState ImageSize;
		
        // Scan Duration
        public ScheduleDurationModeCode ScheduleDurationMode;
        /// <summary>
        /// Each stop condition is nullable; null leaves that condition unset.
        /// </summary>
        public int? StopAfterScanCount;
        public DateTime? StopAfterDateTime;
        public int? StopAfterHours;
        public bool IsScheduleDurationExpired;

        // Tray Positioning
        public int TotalTrayCount;
        public int TrayPositionIndex;
        public int CutoutPositionIndex;
        public string CutoutName;

        // Associated Scheduler Job
        public ScheduleJobState ScheduleJob;
        public float Color1Unmix;
        public float Color2Unmix;
        public VesselUnmixPairState[] ColorUnmixes;
        public FocusOffsetSetState FocusOffsets;

        #region Private - Initialization

        /// <summary>
        /// New instances start with an indefinite schedule duration and a new channel set; every
        /// other field keeps its type default.
        /// </summary>
        public VesselState()
        {
            ScheduleDurationMode = ScheduleDurationModeCode.Indefinite;
            Channels = new ImageChannelStateSet();
        }

        /// <summary>
        /// Asserts only a subset of fields; tray placement, schedule duration, image size,
        /// scheduler job and focus offsets are not checked. Being virtual, derived states can add
        /// checks.
        /// </summary>
        public virtual void AssertNotNull()
        {
            SnAssert.NotNull(
                VesselType, AcquisitionType,
                Channels, Channels.Phase, ScanPattern, Documentation, ColorUnmixes
                );
        }

        #endregion Private - Initialization
    }
}
