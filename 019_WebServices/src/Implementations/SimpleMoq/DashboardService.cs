/*
 * Serves simulated dashboard data without contacting a device. Each GetDeviceStatus call waits a
 * second, reports the values held in three static fields, then advances them, so successive
 * refreshes step through activity codes, drawer states and last-scan codes. The fields are static,
 * so every instance and every caller shares and advances one sequence. Scan timing is drawn at
 * random on each call, and StopCurrentActivity only waits.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WebServices.DTO;
using WebServices.Interfaces;

namespace WebServices.Implementations.SimpleMoq
{
    public class DashboardService : IDashboardService
    {
        /// <summary>
        /// Starts at the activity enum's lowest value and is stepped one integer at a time up to
        /// its highest, then wraps to the lowest.
        /// </summary>
        private static int _activityType = Enum.GetValues(typeof (DeviceActivityTypeCode)).Cast<int>().Min();
        /// <summary>
        /// Starts at 1 whatever the enum's lowest value is; after the highest code it wraps to the
        /// lowest.
        /// </summary>
        private static int _lastScanStatus = 1;

        // set to backwards so it will update on tap of refresh that shipping employees dont know how to do
        private static bool _drawerIsOpen = false;

        public Task<DashboardDto> GetDeviceStatus()
        {
            return Task.Run(() =>
            {
                Thread.Sleep(1000);

                var dashboardSystemStatus = new DashboardSystemStatusDto {DeviceName = "Zoom40004dev.andromida.foo.bar.really.long.name.here.foo.bar.again", ControllerTime = DateTime.Now };
                var dashboardConfigurationDto = new DashboardConfigurationDto();

                var primaryMinActivityType = Enum.GetValues(typeof (DeviceActivityTypeCode)).Cast<int>().Min();
                var primaryMaxActivityType = Enum.GetValues(typeof (DeviceActivityTypeCode)).Cast<int>().Max();

                dashboardSystemStatus.PrimaryStatus = (DeviceActivityTypeCode) _activityType;
                dashboardSystemStatus.DrawerIsOpen = _drawerIsOpen;

                // Chooses the configuration from the activity value: a remainder of 0 gives
                // turret, 1 gives 4x with a 10x objective, and 2 gives 20x with a 20x objective.
                // For example, activity 5 gives 5 % 3 = 2, the 20x branch. A negative value gives
                // a remainder below 1 and falls into the turret branch.
                var objectiveIndex = _activityType % 3;
                if (objectiveIndex < 1)
                {
                    dashboardConfigurationDto.LenseType = LenseType.Turret;
                    dashboardConfigurationDto.FreeDiskSpace = "3.4 TB";
                    dashboardConfigurationDto.TotalDiskSpace = "4.4 TB";
                    dashboardConfigurationDto.AutomationModeEnabled = true;
                    dashboardConfigurationDto.ActiveObjective = null;

                }
                else if (objectiveIndex < 2)
                {
                    dashboardConfigurationDto.LenseType = LenseType.FourX;
                    dashboardConfigurationDto.FreeDiskSpace = "1.0 TB";
                    dashboardConfigurationDto.TotalDiskSpace = "4.4 TB";
                    dashboardConfigurationDto.AutomationModeEnabled = false;
                    dashboardConfigurationDto.ActiveObjective = "10x";
                }
                else
                {
                    dashboardConfigurationDto.LenseType = LenseType.TwentyX;
                    dashboardConfigurationDto.FreeDiskSpace = "256 B";
                    dashboardConfigurationDto.TotalDiskSpace = "4.4 TB";
                    dashboardConfigurationDto.AutomationModeEnabled = true;
                    dashboardConfigurationDto.ActiveObjective = "20x";
                }

                dashboardConfigurationDto.BuildType = BuildTypeCode.Standard2Colors;
                dashboardConfigurationDto.Edition = IcEditionCode.FullFeatures;
                dashboardConfigurationDto.AutomationModeEnabled = false;

                var scanStatusCodeMin =
                    Enum.GetValues(typeof (LastScanStatusCode)).Cast<int>().Min();
                var scanStatusCodeMax =
                    Enum.GetValues(typeof (LastScanStatusCode)).Cast<int>().Max();

                var lastScanStatus = new DashboardLastScanStatusDto
                {
                    LastScanStatusCode = (LastScanStatusCode) _lastScanStatus
                };


                _lastScanStatus = _lastScanStatus == scanStatusCodeMax ? scanStatusCodeMin : _lastScanStatus + 1;

                // Activity advances only on calls that found the drawer open, so each activity
                // value is reported twice: call 1 gives the lowest value closed, call 2 the lowest
                // open, and call 3 the next value closed.
                if (_drawerIsOpen)
                {
                    _activityType = _activityType == primaryMaxActivityType ? primaryMinActivityType : _activityType + 1;
                }

                _drawerIsOpen = !_drawerIsOpen;

                return new DashboardDto()
                {
                    SystemStatus = dashboardSystemStatus,
                    ScanStatus = CreateDasbhoardScanStatusDto(),
                    ConfigurationDetails = dashboardConfigurationDto,
                    LastScanStatusDto = lastScanStatus
                };
            });
        }

        private DashboardScanStatusDto CreateDasbhoardScanStatusDto()
        {
            // There are nine entries with 0 listed twice, and Next(0, 9) returns 0 through 8, so 0
            // is drawn two times in nine.
            var intervals = new[] {9540, 7200, 7140, 3600, 3540, 60, 1, 0, 0};
            var interval = intervals[new Random().Next(0, 9)];
            // One draw serves as minutes for the next run time and as seconds remaining, so 3600
            // puts the next run 60 hours ahead while reporting 3600 seconds left.
            var nextAction = new DashboardNextActionStatusDto() {NextRunDurationInMinutes =  88, NextRunTime = DateTime.Now.AddMinutes(interval)};
            var currentScan = new DashboardCurrentActionStatusDto() {RemainingSeconds = interval};

            // Next(0, 2) returns 0 or 1, so the next action is reported as scheduled on about half
            // of calls.
            return new DashboardScanStatusDto()
            {
                NextActionScheduled = new Random().Next(0, 2) < 1,
                NextActionStatus = nextAction,
                CurrentActionStatus = currentScan
            };
        }

        /// <summary>
        /// Waits a second and leaves the static fields untouched, so the next status call continues
        /// the cycle.
        /// </summary>
        public Task StopCurrentActivity()
        {
            return Task.Run(() =>
            {
                Thread.Sleep(1000);
            });
        }
    }
}
