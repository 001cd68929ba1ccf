namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    /// <summary>
    /// Marks the vessel-ware tables whose rows the vessel-ware update writes as SQL commands
    /// (IVesselWareUpdateTableEntityExtensions).
    /// </summary>
    public interface IVesselWareUpdateTableEntity
    {
    }
}
