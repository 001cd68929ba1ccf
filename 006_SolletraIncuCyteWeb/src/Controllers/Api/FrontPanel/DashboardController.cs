/*
 * Builds the front panel's dashboard snapshot from one IncuCyteDeviceServer, opened per request
 * and disposed once the response object is built. Device status is read once and reused for
 * activity, drawer state, automation mode, remaining time and disk usage, while schedules,
 * hardware config, licenses and last scan status are read separately. Device-side enum values are
 * cast by number into the WebServices.DTO enums, and byte counts become short readable strings.
 */
using System.Net.Http;
using System.Web.Http;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Server;
using WebServices.DTO;

namespace Solletra.IncuCyte.Web.Controllers.Api.FrontPanel
{
    [RoutePrefix("api/FrontPanel/Dashboard")]
    public class DashboardController : ApiController
    {
        [Route]
        [HttpGet]
        public DashboardDto GetDashboardData()
        {
            using (var server = new IncuCyteDeviceServer())
            {
                var deviceStatus = server.DeviceStatuses.GetDeviceStatus();
                
                
                var dashboardSystemStatus = new DashboardSystemStatusDto
                {
                    DeviceName = server.AppSettings.ControllerMachineName,
                    ControllerTime = server.DeviceStatuses.DateTimeSummary().CreationDateTime
                };

                // The next scan timing depends on the build type taken from the IC model; a null
                // result means nothing is scheduled, and then NextActionStatus is left unset.
                var nextScanTiming =  server.Schedules.GetNextScanBlockTiming(server.DeviceStatuses.GetIcModel().BuildTypeID.ToBuildType());
                var nextActionScheduled = nextScanTiming is not null;
                
                var dashboardScanStatus = new DashboardScanStatusDto
                {
                    NextActionScheduled = nextActionScheduled
                };

                if (nextActionScheduled)
                {
                    dashboardScanStatus.NextActionStatus = new DashboardNextActionStatusDto()
                    {
                        NextRunDurationInMinutes = nextScanTiming.RelativeTiming.Duration_min,
                        NextRunTime = nextScanTiming.ScanDateTime
                    };
                }
                
                // CurrentActionStatus is set only while a time to complete is reported; the
                // explicit cast turns it into the int RemainingSeconds.
                if(deviceStatus.TimeToComplete != null)
                {
                    dashboardScanStatus.CurrentActionStatus = new DashboardCurrentActionStatusDto()
                    {
                        RemainingSeconds = (int)deviceStatus.TimeToComplete
                    };
                }

                var dashboardConfigurationDto = new DashboardConfigurationDto
                {
                    LenseType = LenseType.Turret,
                    BuildType = (global::WebServices.DTO.BuildTypeCode)server.DeviceStatuses.GetHardwareConfig().BuildTypeID.ToBuildTypeCode(),
                    Edition = (IcEditionCode)server.Licenses.IcEdition.Code,
                    AutomationModeEnabled = deviceStatus.IsAutomationMode,
                    ActiveObjective = server.Schedules.CurrentOpticsConfig.Objective?.Name
                };

                var lastScanDto = new DashboardLastScanStatusDto()
                {
                    LastScanStatusCode = (global::WebServices.DTO.LastScanStatusCode)server.DeviceStatuses.GetLastScanStatus()
                };
                
                // The activity code is cast by its numeric value, so the device enum and the DTO
                // enum must keep matching numbers.
                dashboardSystemStatus.PrimaryStatus =  (global::WebServices.DTO.DeviceActivityTypeCode)deviceStatus.DeviceActivity;

                // Opening and Closing also count as open, so any drawer position that is not fully
                // closed shows as open.
                var drawerIsOpen = deviceStatus.DrawerStatus is DrawerStatusTypeCode.Open or DrawerStatusTypeCode.Opening or DrawerStatusTypeCode.Closing;
                dashboardSystemStatus.DrawerIsOpen = drawerIsOpen;

                dashboardConfigurationDto.FreeDiskSpace = GetDiskSpaceStringFromBytes(deviceStatus.DiskUsage.FreeBytes);
                dashboardConfigurationDto.TotalDiskSpace = GetDiskSpaceStringFromBytes(deviceStatus.DiskUsage.TotalBytes);
                
                return new DashboardDto()
                {
                    SystemStatus = dashboardSystemStatus,
                    ScanStatus = dashboardScanStatus,
                    ConfigurationDetails = dashboardConfigurationDto,
                    LastScanStatusDto = lastScanDto
                };
            }
        }

        /// <summary>
        /// Picks the largest binary unit the byte count strictly exceeds (1024^4, 1024^3, 1024^2,
        /// 1024) and formats one decimal in the current culture; because the tests use &gt;,
        /// exactly 1073741824 bytes gives "1024.0 MB", while 1610612736 bytes gives "1.5 GB".
        /// </summary>
        private string GetDiskSpaceStringFromBytes(long bytes)
        {
            if (bytes > 1099511627776.0)
            {
                return $"{(bytes / 1099511627776.0):0.0} TB";
            }

            if (bytes > 1073741824.0)
            {
                return $"{(bytes / 1073741824.0):0.0} GB";
            }

            if (bytes > 1024 * 1024.0)
            {
                return $"{(bytes / (1024 * 1024.0)):0.0} MB";
            }

            if (bytes > 1024.0)
            {
                return $"{(bytes / 1024.0):0.0} KB";
            }

            // Counts of 1024 or less, including zero and negatives, are printed as whole numbers
            // with no scaling.
            return $"{bytes} BB";
        }
    }
}
