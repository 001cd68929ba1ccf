using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules {
    /// <summary>
    /// Used to create new vessel in a schedule.
    /// </summary>
    public class NewScheduleVessel : ScheduleVesselLocationSettable {

        /// <summary>
        /// Uses the default scan pattern, which can be null and then fails the null check in
        /// CreateNewScheduleVessel.
        /// </summary>
        public static NewScheduleVessel CreateScanPatterMgrVessel(OpticsConfig opticsConfig, IEnumerable<ScanPattern> aScanPatterns, VesselType vesselType, AcquisitionType acqType, FocusOffsetSet focusOffset, bool adherentCellByCell, ScheduleDurationMode durationMode, int? stopAfterScanCount, DateTime? stopAfterDateTime, int? stopAfterHours, bool isScheduleDurationExpired) {
            ScheduleVesselConstructionRules scheduleVesselConstructionRules = new ScheduleVesselConstructionRules(opticsConfig);
            ScanPattern scanPattern = scheduleVesselConstructionRules.GetDefaultScanPattern(vesselType, aScanPatterns);
            return CreateNewScheduleVessel(opticsConfig, vesselType, acqType, scanPattern, focusOffset, adherentCellByCell, durationMode, stopAfterScanCount, stopAfterDateTime, stopAfterHours, isScheduleDurationExpired);
        }

        public static NewScheduleVessel CreateDefaultNewScheduleVessel(OpticsConfig aOpticsConfig, IEnumerable<ScanPattern> aScanPatterns, VesselType aVesselType, FocusOffsetSet focusOffset) {
            //assume default in NewScheduleVessel
            ScheduleVesselConstructionRules scheduleVesselConstructionRules = new ScheduleVesselConstructionRules(aOpticsConfig);
            // Throws if no acquisition type is valid for the vessel type.
            AcquisitionType defaultAcq = scheduleVesselConstructionRules.GetDefaultAcquisitionType(aVesselType);
            ScanPattern defaultScanPattern = scheduleVesselConstructionRules.GetDefaultScanPattern(aVesselType, aScanPatterns);
            //could be NON adherent scanning forced by VesselType
            return CreateNewScheduleVessel(aOpticsConfig, aVesselType, defaultAcq, defaultScanPattern, focusOffset, false,ScheduleDurationModeCode.Indefinite.ToMode(), null, null, null, false);
        }

        /// <summary>
        /// makes a NewScheduleVessel withrout worrying about rules
        /// assumes anyone calling knows things like magification, and that the scanpattern etc is appropriate
        /// this is used to make an object used to create a Vessel that will be put in the schedule
        /// </summary>
        public static NewScheduleVessel CreateNewScheduleVessel(OpticsConfig aOpticsConfig, VesselType aVesselType, AcquisitionType aAcquisitionType, ScanPattern aScanPattern, FocusOffsetSet focusOffset, bool adherentCellByCell, ScheduleDurationMode durationMode, int? stopAfterScanCount, DateTime? stopAfterDateTime, int? stopAfterHours, bool isScheduleDurationExpired) {
            // The first check sets the rules up in non-wide mode so wide-mode availability can be
            // read.
            SnAssert.NotNull(aOpticsConfig, aVesselType, aAcquisitionType, aScanPattern);
            ScheduleImageRules Rulez = new ScheduleImageRules(aOpticsConfig);
            bool isWide = false;
            Rulez.SetManualConfig(aVesselType, aAcquisitionType.TypeCode, isWide);
            // Wide mode is chosen whenever the rules allow it, and the config is then set again so
            // image size and sites follow wide mode.
            if (Rulez.IsWideModeAvailable){
                isWide = true;
            }
            if (Rulez.IsWideModeAvailable) {
                Rulez.SetManualConfig(aVesselType, aAcquisitionType.TypeCode, isWide);
            }

            return CreateNewScheduleVessel(Rulez, aScanPattern, focusOffset, adherentCellByCell, durationMode,
                                           stopAfterScanCount, stopAfterDateTime, stopAfterHours, isScheduleDurationExpired);
        }
        
        /// <summary>
        /// makes a NewScheduleVessel withrout worrying about rules
        /// it makes a NewScheduleVessel / basically a ScheduleVesselState
        /// with channels, optics and image size taken from the given rules
        /// </summary>
        public static NewScheduleVessel CreateNewScheduleVessel(ScheduleImageRules rules, ScanPattern aScanPattern, FocusOffsetSet focusOffset, bool adherentCellByCell, ScheduleDurationMode durationMode, int? stopAfterScanCount, DateTime? stopAfterDateTime, int? stopAfterHours, bool isScheduleDurationExpired) {
            // Image size must be resolvable from the rules, since it is stored on the new state.
            SnAssert.NotNull(aScanPattern, rules, rules.GetImageSize());
            var newState = new ImpliedTypeScheduleVesselState();

            IScheduleImageRulesConfig config = rules.Config;
            newState.AcquisitionType = config.AcquisitionType.Value;
            newState.AdherentCellByCell = adherentCellByCell;
            var acquisitionType = config.AcquisitionType.Value.ToAcquisitionType();

            // Each color channel is null when the cube lacks that color, and starts uncollected
            // otherwise.
            newState.Channels.Colors.Color1 = CreateDefaultImageChannelState(rules.OpticsConfig.Cube.Colors.Color1, acquisitionType);
            newState.Channels.Colors.Color2 = CreateDefaultImageChannelState(rules.OpticsConfig.Cube.Colors.Color2, acquisitionType);
            newState.Channels.Colors.Color3 = CreateDefaultImageChannelState(rules.OpticsConfig.Cube.Colors.Color3, acquisitionType);

            newState.Channels.Phase.Collected = true; //in schedule every vessel will collect phase

            newState.Documentation = new VesselDocumentationState();
            // A null ID marks the vessel as not yet stored; UnScannedScheduleVessel requires a
            // value here.
            newState.ID = null;
            newState.OpticsConfig = new OpticsConfigState();
            // Deep copies keep the new state independent of the rules' optics, vessel type and
            // scan pattern objects.
            newState.OpticsConfig.Cube = rules.OpticsConfig.Cube.StateDeepCopy();
            newState.OpticsConfig.Objective = rules.OpticsConfig.Objective.StateDeepCopy();
            newState.PostScanDelaySeconds = 0;
            newState.ScanOrderIndex = 0;
            newState.ScanPattern = aScanPattern.StateDeepCopy();
            // Scan counters start empty because the vessel has never been scanned.
            newState.NumberOfScansCompleted = 0;
            newState.FirstScanTime = null;
            newState.ScheduleDurationMode = durationMode.Code;
            newState.StopAfterScanCount = stopAfterScanCount;
            newState.StopAfterDateTime = stopAfterDateTime;
            newState.StopAfterHours = stopAfterHours;
            newState.IsScheduleDurationExpired = isScheduleDurationExpired;
            newState.VesselType = config.VesselType.StateDeepCopy();
            newState.WideMode = config.IsWideMode;
            //location stuff will be filled in when its added to a schedule
            newState.CutoutName = "";
            newState.CutoutPositionIndex = 0;
            newState.TotalTrayCount = 0;
            newState.TrayPositionIndex = 0;
            // Unmix pairs are built from the copied cube colors, so they match the stored
            // channels.
            newState.ColorUnmixes = VesselUnmixPairState.CreatePairs(newState.OpticsConfig.Cube.Colors, rules.OpticsConfig.Cube).ToArray();
            newState.ImageSize = new ImageSizeState(rules.GetImageSize());
            newState.FocusOffsets = new FocusOffsetSetState(focusOffset);
            return new NewScheduleVessel(newState);
        }

        /// <summary>
        /// Returns null if cubecolor == null
        /// This would happen if the cubecolor exists but is not licensed.  That could happen in IncuCyte first
        /// when a schedule has some unlicenced stuff in it
        /// </summary>
        private static ColorImageChannelState CreateDefaultImageChannelState(CubeColor cc, AcquisitionType at) {
            // A missing cube color gives a null channel rather than an exception.
            if (cc != null) {
                return new ColorImageChannelState {
                                                      AcquisitionTime = cc.DefaultAcquisitionTime,
                                                      Collected = false,
                                                      ColorName = at.GetCubeColorDisplayName(cc),
                                                      ChannelType = cc.ChannelType.CodeColor
                                                  };
            }
            return null;
        }

        public NewScheduleVessel(ImpliedTypeScheduleVesselState aState) : base(aState) { }


        /// <summary>
        /// A new vessel is never locked, so every setting stays editable.
        /// </summary>
        public override bool ImmutablesOn { get { return false; } }

        public override bool HasBeenScanned {
            get { return false; }
        }

        /// <summary>
        /// use ScheduleImageRules to get the current ImageSizeState
        /// this could be different from the ImageSizeState in this class
        /// this is how we get that
        /// </summary>
        public IEnumerable<PointF> GetImageSitesForForImagesPerWellUsingCurrentRules(int imagesPerWell) {
            // Uses the current rules, not the stored ImageSize, so results can differ from the
            // saved state.
            return Rules.GetImageSites(imagesPerWell);
        }
    }
}
