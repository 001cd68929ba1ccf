/*
 * Accepts vesselware as a raw byte array, returns UpdateVesselwareResult, and reports a version
 * string.
 */
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Stores
{
    public interface IUpdateDatabaseStore
    {
        UpdateVesselwareResult UpdateDatabase(byte[] vesselWareBytes);
        string GetVesselWareVersion();
    }
}
