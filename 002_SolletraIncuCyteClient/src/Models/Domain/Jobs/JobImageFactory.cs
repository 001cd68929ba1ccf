/*
 * Holds the services that job image creation depends on. The constructor rejects null through
 * SnAssert, and the reference stays fixed after construction.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Client.Models.Domain.Images;

namespace Solletra.IncuCyte.Client.Models.Domain.Jobs
{
    public class JobImageFactory : IJobImageFactory
    {
        public JobImageFactory ( IJobImageServices aServices )
        {
            SnAssert.NotNull(aServices);

            this.Services = aServices;
        }

        public IJobImageServices Services { get; private set; }
    }
}
