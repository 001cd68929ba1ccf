/*
 * Holds the OpticsConfig given at construction, which may be null, and returns that same instance
 * from every Get call.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public class SimpleOpticsConfigProvider
    {
        public SimpleOpticsConfigProvider(OpticsConfig oc)
        {
            _OpticsConfig = oc;
        }

        private OpticsConfig _OpticsConfig;

        public OpticsConfig Get()
        {
            return _OpticsConfig;
        }
    }
}
