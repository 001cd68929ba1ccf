using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using System.Xml.Linq;
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// Carries the parts of a map between deserialization, copying and construction.
    /// </summary>
    public class PlateMapModelState
    {
        public int Version {  get; set; }
        public ReferenceItemManager Mgr { get; set; }
        public WellSet Store { get; set; }
        public List<PlateMapRegion> Regions { get; set; }
        public bool IsAtpEnabled {  get; set; } 
        public string Notes { get; set; }
    }

    /// <summary>
    /// This is a mechanism for turing a raw plate map into an application plate map. That is, loading that plate map 
    /// data object and communicating state BACK to the client. 
    /// </summary>
    public class PlateMapLoadContext
    {
        /// <summary>
        /// The loaded plate map
        /// </summary>
        public PlateMap Map { get; set; }

        /// <summary>
        /// The hash of the persisted map.
        /// </summary>
        public String MapHash { get; set; }

        /// <summary>
        /// Whether the map has cell types applied.
        /// </summary>
        public bool MapHasCellType { get; set; }
    }

    /// <summary>
    /// Carries raw XML together with its server identity and hash.
    /// </summary>
    public class PlateMapXElementLoadContext
    {
        /// <summary>
        /// The file contents as XML
        /// </summary>
        public XElement XElement { get; set; }

        /// <summary>
        /// The ID from the server's perspective. 
        /// </summary>
        public int MapID { get; set; }

        /// <summary>
        /// The hash of the persisted map. 
        /// </summary>
        public string MapHash { get; set; }
    }
}
