/*
 * Plain data types that describe one dashboard snapshot of a device, with no behaviour of their
 * own. DashboardDto gathers four parts: system status, configuration details, scan status (current
 * and next action) and the last scan result. Enums without explicit values start at 0, so an unset
 * BuildType, Edition or LenseType reads as its first member. DeviceActivityTypeCode and
 * LastScanStatusCode start at 1, so their default value 0 matches no named member.
 */
using System;
namespace WebServices.DTO
{

    /// <summary>
    /// Unknown is 0, the value a new DashboardConfigurationDto holds until BuildType is set.
    /// </summary>
    public enum BuildTypeCode
    {
        Unknown,
        Standard2Colors,
        Automation,
        Standard3Colors

    }

    public class DashboardConfigurationDto
    {
        public string FreeDiskSpace { get; set; }
        public string TotalDiskSpace { get; set; }
        public LenseType LenseType { get; set; }
        public BuildTypeCode BuildType { get; set; }
        public IcEditionCode Edition { get; set; }
        public bool AutomationModeEnabled { get; set; }
        public string ActiveObjective { get; set; }
    }

    public class DashboardDto
    {
        public DashboardSystemStatusDto SystemStatus { get; set; }
        public DashboardConfigurationDto ConfigurationDetails { get; set; }
        public DashboardScanStatusDto ScanStatus { get; set; }
        /// <summary>
        /// Wraps a single LastScanStatusCode rather than holding the code directly.
        /// </summary>
        public DashboardLastScanStatusDto LastScanStatusDto { get; set; }
    }

    public class DashboardLastScanStatusDto
    {
        public LastScanStatusCode LastScanStatusCode { get; set; }
    }

        public class DashboardScanStatusDto
    {
        public DashboardCurrentActionStatusDto CurrentActionStatus { get; set; }

        public bool NextActionScheduled { get; set; }

        public DashboardNextActionStatusDto NextActionStatus { get; set; }
    }
    
    public class DashboardCurrentActionStatusDto
    {
        /// <summary>
        /// Counts in seconds, while NextRunDurationInMinutes counts in minutes, so convert before
        /// comparing them.
        /// </summary>
        public int RemainingSeconds { get; set; }
    }
    
    public class DashboardNextActionStatusDto
    {
        public int NextRunDurationInMinutes { get; set; }
        /// <summary>
        /// DateTimeOffset keeps the UTC offset together with the time, unlike DateTime.
        /// </summary>
        public DateTimeOffset NextRunTime { get; set; }
    }

    /// <summary>
    /// Values are explicit, so each number stays fixed even if members are reordered.
    /// </summary>
    public enum DeviceActivityTypeCode
    {
        Idle = 1,
        Scanning = 2,
        GatheringMetrics = 3,
        DeviceError = 4,
        FluorescenceCalibration = 5,
        ActivityPaused = 6,
        WarmingUp = 7,
        OpticsTest = 8,
        Restarting = 9,
        DiskNearlyFull = 10,
        DiskFull = 11,
        SelfTest = 12,
        Updating = 13,
        DatabaseNearlyFull = 14,
        DatabaseFull = 15,
        OpticsMismatchError = 16,
        FrontPanelOpen = 17,
        BadControllerFan = 18,
        HighCpuTemp = 19,
        HighPchTemp = 20,
        RaidDegraded = 21,
        RaidOffline = 22,
        RaidRebuilding = 23,
        PrintingVesselMarks = 24,
        StitchingImages = 25,
        FrontSpatialCalibration = 26,
        MiddleSpatialCalibration = 27,
        RearSpatialCalibration = 28,
        FrontSpatialConfirmTest = 29,
        MiddleSpatialConfirmTest = 30,
        RearSpatialConfirmTest = 31,
        LampHouseMismatchError = 32
    }

    public class DashboardSystemStatusDto
    {
        public string DeviceName { get; set; }
        public DateTimeOffset ControllerTime { get; set; }
        public DeviceActivityTypeCode PrimaryStatus { get; set; }
        public bool DrawerIsOpen { get; set; }
    }
    
    public enum IcEditionCode
    {
        Unknown,
        FullFeatures,
        LimitedFeatures
    }

    /// <summary>
    /// Numbered 1 to 10; an unset PrimaryStatus or LastScanStatusCode holds 0.
    /// </summary>
    public enum LastScanStatusCode
    {
        NoStatusAvailable = 1,
        NoScanErrors = 2,
        StoppedByUser = 3,
        MultipleErrors = 4,
        MissingVessels = 5,
        MissingTrays = 6,
        IncorrectTrays = 7,
        ScanErrors = 8,
        NotReady = 9,
        MultipleWarnings = 10,
    }
    
    /// <summary>
    /// Turret is 0 and is the default for an unset LenseType.
    /// </summary>
    public enum LenseType
    {
        Turret,
        FourX,
        TenX,
        TwentyX
    }
    
}
