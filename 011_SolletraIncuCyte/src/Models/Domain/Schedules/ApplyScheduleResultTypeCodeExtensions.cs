/*
 * Sorts every result code into applied or not applied: Ok and ApplyScheduleJobIllegalError report
 * true, and the eight listed error and automation codes report false. The switch has no fallback
 * value, so callers can branch on the answer without special cases.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules {
    public static class ApplyScheduleResultTypeCodeExtensions {
        public static bool ScheduleApplied(this ApplyScheduleResultTypeCode code) {
            switch (code) {
                case ApplyScheduleResultTypeCode.Ok:
                case ApplyScheduleResultTypeCode.ApplyScheduleJobIllegalError:
                    return true;
                case ApplyScheduleResultTypeCode.StaleScheduleError:
                case ApplyScheduleResultTypeCode.VesselNotInScheduleError:
                case ApplyScheduleResultTypeCode.UpdateImmutablesOnVesselError:
                case ApplyScheduleResultTypeCode.NonUpdateableScheduleJobExceptionError:
                case ApplyScheduleResultTypeCode.UpdateVesselWhileScanningError:
                case ApplyScheduleResultTypeCode.InvalidLayoutError:
                case ApplyScheduleResultTypeCode.InvalidOpticsConfigError:
                case ApplyScheduleResultTypeCode.AutomationModeEnabled:
                    return false;
                default:
                    // Any code not named above throws, so a new ApplyScheduleResultTypeCode member
                    // must be given a case here before this method is called with it.
                    throw new UnexpectedCaseException(code);
            }
        }
    }
}
