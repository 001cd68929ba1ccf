/*
 * Device activity codes numbered 1 to 33 with no gaps; no member is 0. They mix normal work
 * (scanning, gathering metrics, stitching), calibration and test steps, and fault or resource
 * states such as disk, database, temperature, fan and RAID conditions.
 */
namespace Solletra.IncuCyte.Models.Devices
{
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
        /// <summary>
        /// Spatial calibrations and confirm tests each run through Front, Middle, Rear in that
        /// order, which matches DrawerTrayPositionCode values 1 to 3.
        /// </summary>
        FrontSpatialCalibration = 26,
        MiddleSpatialCalibration = 27,
        RearSpatialCalibration = 28,
        FrontSpatialConfirmTest = 29,
        MiddleSpatialConfirmTest = 30,
        RearSpatialConfirmTest = 31,
        LampHouseMismatchError = 32,
        SystemCancel = 33
    }
}
