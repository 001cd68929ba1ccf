/*
 * One temperature reading: device time, the activity under way, gantry board temperature in °C, an
 * int acquisition type id, and a predicted temperature.
 */
namespace Solletra.IncuCyte.Models.Devices
{
    using System;

    public interface IDeviceTemperature
    {
        DateTime DeviceDateTime { get; }

        DeviceActivityTypeCode DeviceActivity { get; }

        float GantryBoardDegreesCelcius { get; }

        int AcquisitionTypeID { get; }

        float PredictedTemp { get; }
    }
}
