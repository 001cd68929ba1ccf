/*
 * An archive store for updating the vessel-ware database; both members throw
 * IcNotExpectedFunctionalityException on every call.
 */
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Stores.Archives
{
   public class UpdateDatabaseStore : ArchiveStoreBase, IUpdateDatabaseStore
   {
      public UpdateDatabaseStore(ArchiveStoreSet aSet)
         : base(aSet) { }
      public UpdateVesselwareResult UpdateDatabase(byte[] vesselWareBytes)
      {
         throw new IcNotExpectedFunctionalityException();
      }

      public string GetVesselWareVersion()
      {
         throw new IcNotExpectedFunctionalityException();
      }
   }
}
