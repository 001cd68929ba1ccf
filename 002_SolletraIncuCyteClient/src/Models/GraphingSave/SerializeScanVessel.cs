/*
 * Builds the vessel XML element for a saved graph vessel. The graph ID, vessel ID, grouping and
 * palette become attributes, and a documentation child is added only when the vessel has
 * documentation. Callers call SetVessel, then Serialize, then read VesselXml, and
 * DeserializeScanVessel reads this element back.
 */
using System;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Writes a graph's vessel into a graph file: the graph, vessel, grouping and palette, and the
    /// vessel's documentation with its plate map, so a reopened graph keeps its labels and
    /// replicate colours.
    /// </summary>
    public class SerializeScanVessel : GraphingSaveBase
    {
        private SavedGraphVessel _vessel;

        public SerializeScanVessel SetVessel(SavedGraphVessel vessel)
        {
            // Null is rejected here, so the check in Serialize only catches a missing SetVessel
            // call.
            _vessel = vessel ?? throw new ArgumentNullException(nameof(vessel));
            return this;
        }

        public SerializeScanVessel Serialize()
        {
            if (_vessel == null) throw WasNotCalledException(nameof(SetVessel));

            VesselXml = new XElement(GraphXml.ELEMENT_VESSEL,
                GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_GRAPH_ID, _vessel.GraphID),
                GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_VESSEL_ID, _vessel.VesselID),
                GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_GROUP_BY, _vessel.GroupBy),
                GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_PALETTE_NAME, _vessel.PaletteName));

            var documentation = _vessel.VesselDocumentation;
            if (documentation != null)
            {
                // Documentation without a plate map reference, or a reference without a map, gives
                // a null plate map value.
                var map = documentation.MapRef?.Map;
                VesselXml.Add(new XElement(GraphXml.ELEMENT_VESSEL_DOCUMENTATION,
                    GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_LABEL, documentation.Label),
                    GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_CELL_TYPE, documentation.CellType),
                    GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_PASSAGE, documentation.Passage),
                    GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_NOTES, documentation.Notes),
                    GraphXml.InvariantXAttribute(GraphXml.ATTRIBUTE_PLATE_MAP, map == null ? null : Convert.ToBase64String(map.ToBytes()))));
            }
            return this;
        }

        /// <summary>
        /// Null until Serialize has run, and each Serialize call replaces it with a new element.
        /// </summary>
        public XElement VesselXml { get; private set; }
    }
}
