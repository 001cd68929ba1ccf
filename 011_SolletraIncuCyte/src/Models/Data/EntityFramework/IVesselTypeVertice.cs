/*
 * One indexed 2D vertex with float X and Y that belongs to the vessel type named by VesselTypeID.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    public interface IVesselTypeVertice : IVesselWareUpdateTableEntity
    {
        int VesselTypeID { get; set; }
        int VertexIndex { get; set; }
        float VertexX { get; set; }
        float VertexY { get; set; }
    }
}
