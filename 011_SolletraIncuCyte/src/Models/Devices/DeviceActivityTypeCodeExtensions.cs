/*
 * Maps each DeviceActivityTypeCode to a shared DeviceActivity object and to a set of per-code
 * answers: booleans saying whether an operation is allowed, and enum results for updatability, job
 * processability and power-down availability. ToDeviceActivity builds each activity object on the
 * first request for its code and caches it in a static field, so later calls return that same
 * instance. Every lookup except IsScanning is a switch whose default throws
 * UnexpectedCaseException. A code added to the enum therefore needs a case in each switch, or
 * callers fail at run time. The three calibration-test checks share one private table.
 */
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Devices
{
    public static class DeviceActivityTypeCodeExtensions
    {
        /// <summary>
        /// One lazily filled cache slot per activity type, static and so shared by all callers.
        /// Each slot stays null until ToDeviceActivity first sees its code and is never cleared
        /// anywhere in this class.
        /// </summary>
        private static ActivityPausedDeviceActivity _ActivityPausedDeviceActivity;
        private static BadControllerFanDeviceActivity _BadControllerFanDeviceActivity;
        private static FluorescenceCalibrationActivity _FluorescenceCalibrationActivity;
        private static FrontSpatialCalibrationActivity _FrontSpatialCalibrationActivity;
        private static MiddleSpatialCalibration _MiddleSpatialCalibration;
        private static RearSpatialCalibration _RearSpatialCalibration;
        private static DatabaseFullDeviceActivity _DatabaseFullDeviceActivity;
        private static DatabaseNearlyFullDeviceActivity _DatabaseNearlyFullDeviceActivity;
        private static DeviceErrorDeviceActivity _DeviceErrorDeviceActivity;
        private static OpticsTestActivity _OpticsTestActivity;
        private static FrontSpatialConfirmTest _FrontSpatialConfirmTest;
        private static MiddleSpatialConfirmTest _MiddleSpatialConfirmTest;
        private static RearSpatialConfirmTest _RearSpatialConfirmTest;
        private static DiskFullDeviceActivity _DiskFullDeviceActivity;
        private static DiskNearlyFullDeviceActivity _DiskNearlyFullDeviceActivity;
        private static HighCpuTempDeviceActivity _HighCpuTempDeviceActivity;
        private static IdleDeviceActivity _IdleDeviceActivity;
        private static HighPchTempDeviceActivity _HighPchTempDeviceActivity;
        /// <summary>
        /// The field name differs from the type it holds; this is the slot ToDeviceActivity uses
        /// for the FrontPanelOpen code.
        /// </summary>
        private static FrontPanelOpenDeviceActivity _OpticsAccessPanelOpenDeviceActivity;
        private static OpticsMismatchErrorDeviceActivity _OpticsMismatchErrorDeviceActivity;
        private static LampHouseMismatchErrorDeviceActivity _LampHouseMismatchErrorDeviceActivity;
        private static GatheringMetricsDeviceActivity _GatheringMetricsDeviceActivity;
        private static StitchingImagesDeviceActivity _StitchingImagesDeviceActivity;
        private static RaidOfflineDeviceActivity _RaidOfflineDeviceActivity;
        private static RaidRebuildingDeviceActivity _RaidRebuildingDeviceActivity;
        private static RaidDegradedDeviceActivity _RaidDegradedDeviceActivity;
        private static RestartingDeviceActivity _RestartingDeviceActivity;
        private static ScanningDeviceActivity _ScanningDeviceActivity;
        private static SelfTestDeviceActivity _SelfTestDeviceActivity;
        private static UpdatingDeviceActivity _UpdatingDeviceActivity;
        private static WarmingUpDeviceActivity _WarmingUpDeviceActivity;
        private static PrintingVesselMarksDeviceActivity _PrintingVesselMarksDeviceActivity;

        /// <summary>
        /// Returns the DeviceActivity object for a code, creating it on the first call for that
        /// code and returning the cached object afterwards. For example, two calls with Scanning
        /// yield the same ScanningDeviceActivity reference. Because the object is shared, any
        /// change a caller makes to it is seen by every later caller asking for that code.
        /// </summary>
        public static DeviceActivity ToDeviceActivity(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.ActivityPaused:

                    // A null slot means this code has not been requested yet. The new object is
                    // stored before it is returned, so the next call skips construction; every
                    // case below follows the same pattern.
                    if (_ActivityPausedDeviceActivity == null)
                        _ActivityPausedDeviceActivity = new ActivityPausedDeviceActivity();
                        
                    return _ActivityPausedDeviceActivity;

                case DeviceActivityTypeCode.BadControllerFan:

                    if (_BadControllerFanDeviceActivity == null)
                        _BadControllerFanDeviceActivity = new BadControllerFanDeviceActivity();
                        
                    return _BadControllerFanDeviceActivity;

                case DeviceActivityTypeCode.FluorescenceCalibration:

                    if (_FluorescenceCalibrationActivity == null)
                        _FluorescenceCalibrationActivity = new FluorescenceCalibrationActivity();

                    return _FluorescenceCalibrationActivity;

                case DeviceActivityTypeCode.FrontSpatialCalibration:

                    if (_FrontSpatialCalibrationActivity == null)
                        _FrontSpatialCalibrationActivity = new FrontSpatialCalibrationActivity();
                        
                    return _FrontSpatialCalibrationActivity;

                case DeviceActivityTypeCode.MiddleSpatialCalibration:

                    if (_MiddleSpatialCalibration == null)
                        _MiddleSpatialCalibration = new MiddleSpatialCalibration();
                        
                    return _MiddleSpatialCalibration;

                case DeviceActivityTypeCode.RearSpatialCalibration:

                    if (_RearSpatialCalibration == null)
                        _RearSpatialCalibration = new RearSpatialCalibration();
                        
                    return _RearSpatialCalibration;

                case DeviceActivityTypeCode.DatabaseFull:

                    if (_DatabaseFullDeviceActivity == null)
                        _DatabaseFullDeviceActivity = new DatabaseFullDeviceActivity();
                        
                    return _DatabaseFullDeviceActivity;

                case DeviceActivityTypeCode.DatabaseNearlyFull:

                    if (_DatabaseNearlyFullDeviceActivity == null)
                        _DatabaseNearlyFullDeviceActivity = new DatabaseNearlyFullDeviceActivity();
                        
                    return _DatabaseNearlyFullDeviceActivity;

                case DeviceActivityTypeCode.DeviceError:

                    if (_DeviceErrorDeviceActivity == null)
                        _DeviceErrorDeviceActivity = new DeviceErrorDeviceActivity();
                        
                    return _DeviceErrorDeviceActivity;

                case DeviceActivityTypeCode.OpticsTest:

                    if (_OpticsTestActivity == null)
                        _OpticsTestActivity = new OpticsTestActivity();
                        
                    return _OpticsTestActivity;

                case DeviceActivityTypeCode.FrontSpatialConfirmTest:

                    if (_FrontSpatialConfirmTest == null)
                        _FrontSpatialConfirmTest = new FrontSpatialConfirmTest();
                        
                    return _FrontSpatialConfirmTest;

                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:

                    if (_MiddleSpatialConfirmTest == null)
                        _MiddleSpatialConfirmTest = new MiddleSpatialConfirmTest();
                        
                    return _MiddleSpatialConfirmTest;

                case DeviceActivityTypeCode.RearSpatialConfirmTest:

                    if (_RearSpatialConfirmTest == null)
                        _RearSpatialConfirmTest = new RearSpatialConfirmTest();
                        
                    return _RearSpatialConfirmTest;

                case DeviceActivityTypeCode.DiskFull:

                    if (_DiskFullDeviceActivity == null)
                        _DiskFullDeviceActivity = new DiskFullDeviceActivity();
                        
                    return _DiskFullDeviceActivity;

                case DeviceActivityTypeCode.DiskNearlyFull:

                    if (_DiskNearlyFullDeviceActivity == null)
                        _DiskNearlyFullDeviceActivity = new DiskNearlyFullDeviceActivity();
                        
                    return _DiskNearlyFullDeviceActivity;

                case DeviceActivityTypeCode.HighCpuTemp:

                    if (_HighCpuTempDeviceActivity == null)
                        _HighCpuTempDeviceActivity = new HighCpuTempDeviceActivity();
                        
                    return _HighCpuTempDeviceActivity;

                case DeviceActivityTypeCode.Idle:

                    if (_IdleDeviceActivity == null)
                        _IdleDeviceActivity = new IdleDeviceActivity();
                        
                    return _IdleDeviceActivity;

                case DeviceActivityTypeCode.HighPchTemp:

                    if (_HighPchTempDeviceActivity == null)
                        _HighPchTempDeviceActivity = new HighPchTempDeviceActivity();
                        
                    return _HighPchTempDeviceActivity;

                case DeviceActivityTypeCode.FrontPanelOpen:

                    if (_OpticsAccessPanelOpenDeviceActivity == null)
                        _OpticsAccessPanelOpenDeviceActivity = new FrontPanelOpenDeviceActivity();
                        
                    return _OpticsAccessPanelOpenDeviceActivity;

                case DeviceActivityTypeCode.OpticsMismatchError:

                    if (_OpticsMismatchErrorDeviceActivity == null)
                        _OpticsMismatchErrorDeviceActivity = new OpticsMismatchErrorDeviceActivity();
                        
                    return _OpticsMismatchErrorDeviceActivity;

                case DeviceActivityTypeCode.LampHouseMismatchError:

                    if (_LampHouseMismatchErrorDeviceActivity == null)
                        _LampHouseMismatchErrorDeviceActivity = new LampHouseMismatchErrorDeviceActivity();
                        
                    return _LampHouseMismatchErrorDeviceActivity;

                case DeviceActivityTypeCode.GatheringMetrics:

                    if (_GatheringMetricsDeviceActivity == null)
                        _GatheringMetricsDeviceActivity = new GatheringMetricsDeviceActivity();
                        
                    return _GatheringMetricsDeviceActivity;

                case DeviceActivityTypeCode.StitchingImages:

                    if (_StitchingImagesDeviceActivity == null)
                        _StitchingImagesDeviceActivity = new StitchingImagesDeviceActivity();

                    return _StitchingImagesDeviceActivity;

                case DeviceActivityTypeCode.RaidOffline:

                    if (_RaidOfflineDeviceActivity == null)
                        _RaidOfflineDeviceActivity = new RaidOfflineDeviceActivity();

                    return _RaidOfflineDeviceActivity;

                case DeviceActivityTypeCode.RaidRebuilding:

                    if (_RaidRebuildingDeviceActivity == null)
                        _RaidRebuildingDeviceActivity = new RaidRebuildingDeviceActivity();

                    return _RaidRebuildingDeviceActivity;

                case DeviceActivityTypeCode.RaidDegraded:

                    if (_RaidDegradedDeviceActivity == null)
                        _RaidDegradedDeviceActivity = new RaidDegradedDeviceActivity();

                    return _RaidDegradedDeviceActivity;

                case DeviceActivityTypeCode.Restarting:

                    if (_RestartingDeviceActivity == null)
                        _RestartingDeviceActivity = new RestartingDeviceActivity();
                        
                    return _RestartingDeviceActivity;

                case DeviceActivityTypeCode.Scanning:

                    if (_ScanningDeviceActivity == null)
                        _ScanningDeviceActivity = new ScanningDeviceActivity();
                        
                    return _ScanningDeviceActivity;

                case DeviceActivityTypeCode.SelfTest:

                    if (_SelfTestDeviceActivity == null)
                        _SelfTestDeviceActivity = new SelfTestDeviceActivity();
                        
                    return _SelfTestDeviceActivity;

                case DeviceActivityTypeCode.Updating:

                    if (_UpdatingDeviceActivity == null)
                        _UpdatingDeviceActivity = new UpdatingDeviceActivity();
                        
                    return _UpdatingDeviceActivity;

                case DeviceActivityTypeCode.WarmingUp:

                    if (_WarmingUpDeviceActivity == null)
                        _WarmingUpDeviceActivity = new WarmingUpDeviceActivity();
                        
                    return _WarmingUpDeviceActivity;

                case DeviceActivityTypeCode.PrintingVesselMarks:

                    if (_PrintingVesselMarksDeviceActivity == null)
                        _PrintingVesselMarksDeviceActivity = new PrintingVesselMarksDeviceActivity();
                        
                    return _PrintingVesselMarksDeviceActivity;

                default:
                    // Any code without a case above lands here and throws instead of returning
                    // null. SystemCancel, which every other switch in this class handles, is one
                    // such code.
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// This is a plain equality test, so unlike the switch-based checks in this class it
        /// returns false for any other value rather than throwing on codes it does not list.
        /// </summary>
        public static bool IsScanning(this DeviceActivityTypeCode code)
        {
            return (code == DeviceActivityTypeCode.Scanning);
        }

        /// <summary>
        /// Gives true for every listed code except the four in the false group below. The codes are
        /// written out in full, so an unlisted one throws instead of silently taking either answer.
        /// Example: Idle and DeviceError both give true, while Updating gives false.
        /// </summary>
        public static bool IsSetActiveObjectiveAllowed(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return true;

                // Three of these four, Restarting, SystemCancel and Updating, are exactly the
                // codes that GetJobProcessability maps to BlockedControllerUpdatingRestarting.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.Updating:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// True only for Idle and the short group below, such as GatheringMetrics, the nearly-full
        /// capacity codes, the temperature and fan codes, RaidDegraded, RaidRebuilding and
        /// StitchingImages. This true group equals IsCalTestAllowed's except that SelfTest is true
        /// here and false there. It equals IsVesselMarkingAllowed's except that WarmingUp is false
        /// here and true there.
        /// </summary>
        public static bool IsOnDemandScanStartable(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.GatheringMetrics:
                // The nearly-full codes allow a start, while DiskFull and DatabaseFull in the
                // false group refuse it. GetJobProcessability, by contrast, returns Block for both
                // the nearly-full and the full codes.
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.StitchingImages:
                    return true;

                // Scanning itself returns false here. So do every calibration, confirm-test and
                // printing code and each error, mismatch and open-panel code in this group.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Returns a three-way answer rather than a boolean, with Ok reserved for Idle alone.
        /// Similar-sounding codes do not share a result: DiskFull gives RequiresUserConsent but
        /// DatabaseFull gives Disallowed, so each code must be read from this table rather than
        /// inferred from its neighbours.
        /// </summary>
        public static DeviceUpdatabilityCode GetSoftwareVesselwareLicenseUpdatability(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                    return DeviceUpdatabilityCode.Ok;

                // Disallowed covers the scanning, metrics, calibration, confirm-test, printing and
                // stitching codes, Updating itself, ActivityPaused, and the DatabaseFull,
                // HighCpuTemp, HighPchTemp and RaidOffline codes.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    return DeviceUpdatabilityCode.Disallowed;

                // RequiresUserConsent covers every remaining listed code. These include WarmingUp,
                // SelfTest, Restarting and SystemCancel, both disk codes, DatabaseNearlyFull, and
                // the degraded and rebuilding RAID codes.
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return DeviceUpdatabilityCode.RequiresUserConsent;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Sorts codes into four results: Block, Delay, BlockedControllerUpdatingRestarting and
        /// Process. A code that permits other operations can still block here; DiskNearlyFull is
        /// true in IsOnDemandScanStartable yet returns Block.
        /// </summary>
        public static JobProcessabilityCode GetJobProcessability(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                // Block is returned for the four disk and database capacity codes, nearly full as
                // well as full, and for RaidOffline.
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.RaidOffline:
                    return JobProcessabilityCode.Block;

                // The Delay group is HasDeviceStatusTimeComponents' true group minus WarmingUp,
                // SelfTest, Updating and SystemCancel.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    return JobProcessabilityCode.Delay;

                // These three are also the only codes besides Scanning that
                // IsSetActiveObjectiveAllowed rejects.
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.Updating:
                    return JobProcessabilityCode.BlockedControllerUpdatingRestarting;

                // Process is returned for Idle and also for the error, mismatch, open-panel, fan,
                // temperature, paused, warming-up, self-test and degraded or rebuilding RAID
                // codes. None of these codes on its own yields a blocking or delaying result here.
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return JobProcessabilityCode.Process;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// True for the scanning, metrics, calibration, confirm-test, printing, stitching,
        /// warming-up, self-test and updating codes and for SystemCancel. False for Idle and the
        /// remaining codes.
        /// </summary>
        public static bool HasDeviceStatusTimeComponents(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                // SystemCancel is true here, while Restarting, which shares the
                // BlockedControllerUpdatingRestarting job result with it, is in the false group.
                case DeviceActivityTypeCode.SystemCancel:
                    return true;

                // ActivityPaused is false here, although GetPowerDownAvailabilityCode and
                // IsTimeSyncAllowed group it with the scanning and calibration codes.
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Returns one of three results. The first two groups split the codes exactly as
        /// IsTimeSyncAllowed does: ConfirmIdleLike matches its true group and ConfirmNotIdleLike
        /// its false group. The one difference is RaidRebuilding, which time sync allows but which
        /// is mapped here to Prohibited.
        /// </summary>
        public static PowerDownAvailabilityCode GetPowerDownAvailabilityCode(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                // ConfirmIdleLike holds Idle plus the error, capacity, mismatch, open-panel, fan
                // and temperature codes, RaidDegraded and RaidOffline.
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return PowerDownAvailabilityCode.ConfirmIdleLike;

                // ConfirmNotIdleLike holds the scanning, metrics, calibration, confirm-test,
                // printing and stitching codes, plus ActivityPaused, WarmingUp, Restarting,
                // SystemCancel, SelfTest and Updating.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    return PowerDownAvailabilityCode.ConfirmNotIdleLike;

                // RaidRebuilding alone yields Prohibited; RaidDegraded and RaidOffline stay in
                // ConfirmIdleLike above.
                case DeviceActivityTypeCode.RaidRebuilding:
                    return PowerDownAvailabilityCode.Prohibited;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// True exactly for the codes GetPowerDownAvailabilityCode maps to ConfirmIdleLike, plus
        /// RaidRebuilding. False exactly for its ConfirmNotIdleLike group. Example: DiskFull gives
        /// true here and ConfirmIdleLike there, while WarmingUp gives false here and
        /// ConfirmNotIdleLike there.
        /// </summary>
        public static bool IsTimeSyncAllowed(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidOffline:
                // RaidRebuilding is true here, as it is in the scan-start, calibration-test,
                // vessel-marking and active-objective checks.
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return true;

                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.StitchingImages:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Delegates to IsCalTestAllowed, as do IsOpticsCalTestAllowed and IsSpatialCalTestAllowed.
        /// All three therefore always agree for the same code, and editing the shared table changes
        /// all three at once.
        /// </summary>
        public static bool IsFlrCalTestAllowed(this DeviceActivityTypeCode code)
        {
            return IsCalTestAllowed(code);
        }

        /// <summary>
        /// Same shared table as the fluorescence check; no separate optics list exists here.
        /// </summary>
        public static bool IsOpticsCalTestAllowed(this DeviceActivityTypeCode code)
        {
            return IsCalTestAllowed(code);
        }

        /// <summary>
        /// Same shared table again, so a spatial calibration code returns false here just as it
        /// does for the other two checks.
        /// </summary>
        public static bool IsSpatialCalTestAllowed(this DeviceActivityTypeCode code)
        {
            return IsCalTestAllowed(code);
        }

        /// <summary>
        /// Private table behind the three calibration-test checks. Its true group is
        /// IsOnDemandScanStartable's true group without SelfTest, so every code that allows an
        /// on-demand scan also allows these tests, except SelfTest. Although declared as an
        /// extension method, it is private, so only this class can call it.
        /// </summary>
        private static bool IsCalTestAllowed(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.GatheringMetrics:
                // The nearly-full capacity codes allow tests, while DiskFull and DatabaseFull in
                // the false group do not.
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.StitchingImages:
                    return true;

                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.DeviceError:
                // FluorescenceCalibration, OpticsTest and the six spatial calibration and
                // confirm-test codes are all in this group, so each returns false from all three
                // calibration-test checks.
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }

        /// <summary>
        /// Uses IsOnDemandScanStartable's true group plus WarmingUp, so marking is allowed for
        /// WarmingUp even though a scan start is not. PrintingVesselMarks itself returns false.
        /// </summary>
        public static bool IsVesselMarkingAllowed(this DeviceActivityTypeCode code)
        {
            switch (code)
            {
                case DeviceActivityTypeCode.Idle:
                case DeviceActivityTypeCode.GatheringMetrics:
                case DeviceActivityTypeCode.WarmingUp:
                case DeviceActivityTypeCode.DiskNearlyFull:
                case DeviceActivityTypeCode.SelfTest:
                case DeviceActivityTypeCode.DatabaseNearlyFull:
                case DeviceActivityTypeCode.BadControllerFan:
                case DeviceActivityTypeCode.HighCpuTemp:
                case DeviceActivityTypeCode.HighPchTemp:
                case DeviceActivityTypeCode.RaidDegraded:
                case DeviceActivityTypeCode.RaidRebuilding:
                case DeviceActivityTypeCode.StitchingImages:
                    return true;

                // The calibration, confirm-test, error, mismatch, open-panel, full-capacity and
                // RaidOffline codes return false, matching IsOnDemandScanStartable's false group
                // except for WarmingUp.
                case DeviceActivityTypeCode.Scanning:
                case DeviceActivityTypeCode.DeviceError:
                case DeviceActivityTypeCode.FluorescenceCalibration:
                case DeviceActivityTypeCode.ActivityPaused:
                case DeviceActivityTypeCode.OpticsTest:
                case DeviceActivityTypeCode.Restarting:
                case DeviceActivityTypeCode.SystemCancel:
                case DeviceActivityTypeCode.DiskFull:
                case DeviceActivityTypeCode.Updating:
                case DeviceActivityTypeCode.DatabaseFull:
                case DeviceActivityTypeCode.OpticsMismatchError:
                case DeviceActivityTypeCode.FrontPanelOpen:
                case DeviceActivityTypeCode.RaidOffline:
                case DeviceActivityTypeCode.PrintingVesselMarks:
                case DeviceActivityTypeCode.FrontSpatialCalibration:
                case DeviceActivityTypeCode.MiddleSpatialCalibration:
                case DeviceActivityTypeCode.RearSpatialCalibration:
                case DeviceActivityTypeCode.FrontSpatialConfirmTest:
                case DeviceActivityTypeCode.MiddleSpatialConfirmTest:
                case DeviceActivityTypeCode.RearSpatialConfirmTest:
                case DeviceActivityTypeCode.LampHouseMismatchError:
                    return false;

                default:
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
