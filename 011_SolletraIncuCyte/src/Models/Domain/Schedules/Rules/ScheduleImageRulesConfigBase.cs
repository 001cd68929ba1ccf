/*
 * Base for image rules configs whose acquisition type may be null; AcquisitionTypeNonNull maps
 * null to Standard and leaves any other code unchanged.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public abstract class ScheduleImageRulesConfigBase
    {
        public abstract AcquisitionTypeCode? AcquisitionType { get; }

        public AcquisitionTypeCode AcquisitionTypeNonNull
        {
            get
            {
                return AcquisitionType.GetValueOrDefault(AcquisitionTypeCode.Standard);
            }
        }
    }
}
