/*
 * Response types for device queries: status updates, date and time, current activity, hardware
 * configuration and temperature readings. Each extends WebServicesResponse and carries its result
 * in Value.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.DateTimeManagement;

namespace Solletra.IncuCyte.Server.WebServices.Responses
{
    public class GetDeviceStatusUpdateResp : WebServicesResponse
    {
        public DeviceStatusUpdateState Value = null;
    }

    public class GetDateTimeSummaryResp : WebServicesResponse
    {
        public DateTimeSummary Value = null;
    }

    public class GetDateTimeResp : WebServicesResponse
    {
        /// <summary>
        /// DateTime is a value type and cannot be null, so the unset default is DateTime.MinValue.
        /// </summary>
        public System.DateTime Value = System.DateTime.MinValue;
    }

    public class GetDeviceActivityResp : WebServicesResponse
    {
        /// <summary>
        /// Enum with no initializer, so it defaults to the member whose value is zero.
        /// </summary>
        public DeviceActivityTypeCode Value;
    }

    public class GetHardwareConfigResp : WebServicesResponse
    {
        public HardwareConfigState Value = null;
    }

    public class GetLatestDeviceTemperatureResp : WebServicesResponse
    {
        public DeviceTemperature Value = null;
    }

    public class GetDeviceTemperaturesResp : WebServicesResponse
    {
        public DeviceTemperature[] Value = null;
    }

    /// <summary>
    /// Same element type as the unlimited temperature response. A separate class gives this
    /// endpoint its own type.
    /// </summary>
    public class GetDeviceTemperaturesLimitedResp : WebServicesResponse
    {
        public DeviceTemperature[] Value = null;
    }
}
