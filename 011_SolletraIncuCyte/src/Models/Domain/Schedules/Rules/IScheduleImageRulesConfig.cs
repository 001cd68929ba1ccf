/*
 * Inputs to schedule image rules: vessel type, wide mode, and the acquisition type as both a
 * nullable code and a non-null code.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public interface IScheduleImageRulesConfig
    {
        VesselType VesselType { get; }
        AcquisitionTypeCode? AcquisitionType { get; }
        AcquisitionTypeCode AcquisitionTypeNonNull { get; }

        bool IsWideMode { get; }
    }
}
