
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// Public fields, so a serializer can fill the object directly.
    /// </summary>
    public class PlateMapInfoState
    {
        /// <summary>
        /// proxy ID on loading
        /// </summary>
        public int ID;

        /// <summary>
        /// proxy on loading
        /// </summary>
        public string MapHash;
        public bool MapHasCellType;
    }
    
    /// <summary>
    /// Carries a serialized plate map together with its identifying info.
    /// </summary>
    public class PlateMapState
    {
        /// <summary>
        /// The serialized plate map
        /// </summary>
        public byte[] Bytes;

        /// <summary>
        /// The identifying info of the map
        /// </summary>
        public PlateMapInfoState Info;
    }

    /// <summary>
    /// Pass this around to preserve a handle on a map stored on the server(s).
    /// This is not intended to be tightly bound to the content it relates to.
    /// </summary>
    public class PlateMapInfo
    {
        /// <remarks>
        /// PlateMapInfoState has more data in it.
        /// </remarks>
        public PlateMapInfo(PlateMapInfoState s)
        {
            SnAssert.NotNull(s);
            // A non-empty hash is required because MapHash arbitrates equality.
            SnAssert.NotNullOrEmpty(s.MapHash);

            this.State = s;
        }

        PlateMapInfoState State { get; set; }

        /// <summary>
        /// The data store identifier of the plate map
        /// </summary>
        public int ID { get { return State.ID; } }

        /// <summary>
        /// Arbitrates equality
        /// </summary>
        public string MapHash { get { return State.MapHash; } }

        public bool MapHasCellType { get { return State.MapHasCellType; } }
    }

    public class PlateMapIDAndName : IPlateMapIDAndName
    {
        public int PlateMapID { get; set; }
        public string Name { get; set; }
    }
}
