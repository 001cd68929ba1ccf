/*
 * Exposes local archive operations by turning each archive URI string into an IncuCyteArchiveUri
 * and passing it to the static ArchIO methods. The two map lookups call
 * DbContext.EnableAspNetSqlCeUse first; the size and delete calls do not.
 */
namespace Solletra.IncuCyte.Repositories.Locals
{
    using System.Collections.Generic;
    using Models.Data;
    using Models.Domain.Archiving;
    using Models.Domain.Archiving.IO;

    public class ArchiveRepository : LocalRepository
    {
        public ArchiveRepository(LocalRepositorySet aRepository)
            : base(aRepository) { }

        public IEnumerable<ArchMap> GetLocalArchMaps()
        {
            // Runs before every map read, so each lookup sets this up itself.
            DbContext.EnableAspNetSqlCeUse();
            return ArchIO.GetDeviceAttachedLocalArchMaps();
        }

        public ArchMap GetLocalArchMap(string localArchiveUri)
        {
            DbContext.EnableAspNetSqlCeUse();
            return ArchIO.GetLocalArchMap(new IncuCyteArchiveUri(localArchiveUri));
        }

        public long GetLocalArchiveSize_bytes(string localArchiveUri)
        {
            // Gives the size in bytes, as the method name marks.
            return ArchIO.GetLocalArchSize_bytes(
                new IncuCyteArchiveUri(localArchiveUri));
        }

        public void DeleteLocalArchive(string localArchiveUri)
        {
            ArchIO.DeleteLocalArchive(new IncuCyteArchiveUri(localArchiveUri));
        }
    }
}
