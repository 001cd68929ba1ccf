/*
 * Base for session stores. It keeps the extended store set it was built with, which must not be
 * null, and exposes it as a plain IStoreSet. The two image factories and the common members are
 * read through from that set on each access.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Stores
{
    public abstract class SessionStoreBase
    {
        public SessionStoreBase(IStoreSetExtended aStoreSet)
        {
            SnAssert.NotNull(aStoreSet);
            StoreSetExt = aStoreSet;
        }
        protected IStoreSetExtended StoreSetExt { get; private set; }

        public IStoreSet StoreSet { get { return StoreSetExt; } }
        public IScanVesselImageFactory ScanVesselImageFactory { get { return StoreSetExt.ScanVesselImageFactory; } }

        public IJobImageFactory JobImageFactory { get { return StoreSetExt.JobImageFactory; } }

        protected CommonStoreSetMembers CommonMembers { get { return StoreSetExt.DerivedMembers; } }
    }
}
