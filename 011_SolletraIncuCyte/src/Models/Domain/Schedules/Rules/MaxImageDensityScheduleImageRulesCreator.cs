using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    /// <summary>
    /// Builds rules with a manual config for the given vessel type, acquisition type and wide-mode
    /// flag.
    /// </summary>
    public class MaxImageDensityScheduleImageRulesCreator
    {
        public MaxImageDensityScheduleImageRulesCreator(OpticsConfig aOpticsConfig)
        {
            SnAssert.NotNull(aOpticsConfig);
            OC = aOpticsConfig;
        }

        // It's possible that various things could happen inside this function that would cause the Create() to fail.
        // The important thing is that we test that it succeeds, and we test that it always succeeds in unit tests,
        // so it's always valid to assume these functions will not fail in this case.
        // This also removes the need to handle any failure conditions, such as returning an invalid IScheduleImageRules object.
        // So, we can simply return a valid object as its declared type.  
        public ScheduleImageRules Create(VesselType vt, AcquisitionType acqType, bool isWideMode)
        {
            // The rules start with no config, so SetManualConfig must run before any engine query.
            var r = new ScheduleImageRules(OC);

            if (isWideMode)
            {
                r.SetManualConfig(vt, acqType.TypeCode, true);
            }
            else
            {
                r.SetManualConfig(vt, acqType.TypeCode);
            }

            return r;
        }
        #region private
        private OpticsConfig OC;
        #endregion
    }
}
