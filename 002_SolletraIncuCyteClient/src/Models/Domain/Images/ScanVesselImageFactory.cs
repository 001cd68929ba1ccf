using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Client.Models.Domain.Images
{
    /// <summary>
    /// Image factory for scan vessels; it only holds the services it was given, like the client's
    /// JobImageFactory.
    /// </summary>
    public class ScanVesselImageFactory : IScanVesselImageFactory
    {
        public ScanVesselImageFactory(IScanVesselImageServices aServices)
        {
            SnAssert.NotNull(aServices);

            this.Services = aServices;
        }

        public IScanVesselImageServices Services { get; private set; }
    }
}
