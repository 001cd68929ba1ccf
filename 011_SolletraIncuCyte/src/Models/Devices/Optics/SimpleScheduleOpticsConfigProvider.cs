/*
 * Asserts at construction that the ScheduleOpticsConfig is non-null, then returns that same
 * instance from every Get call.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class SimpleScheduleOpticsConfigProvider
    {
        public SimpleScheduleOpticsConfigProvider(ScheduleOpticsConfig soc)
        {
            SnAssert.NotNull(soc);
            _soc = soc;
        }

        ScheduleOpticsConfig _soc;

        public ScheduleOpticsConfig Get()
        {
            return _soc;
        }
    }
}
