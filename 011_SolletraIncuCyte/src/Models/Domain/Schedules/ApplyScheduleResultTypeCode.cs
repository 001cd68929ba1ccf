/*
 * Result codes for applying a schedule: one success code, otherwise named error or automation
 * cases; values are explicit hex and 0x05 is unassigned.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules
{
    public enum ApplyScheduleResultTypeCode
    {
        Ok = 0x01,
        StaleScheduleError = 0x02,
        VesselNotInScheduleError = 0x03,
        UpdateImmutablesOnVesselError = 0x04,
        NonUpdateableScheduleJobExceptionError = 0x06,
        UpdateVesselWhileScanningError = 0x07,
        ApplyScheduleJobIllegalError = 0x08,
        InvalidLayoutError = 0x09,
        InvalidOpticsConfigError = 0x0A,
        AutomationModeEnabled = 0x0B
    }
}
