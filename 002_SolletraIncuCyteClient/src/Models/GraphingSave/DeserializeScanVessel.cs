/*
 * Rebuilds a saved graph vessel from its XML element: graph and vessel IDs, grouping, palette and,
 * when present, the label, notes and plate map of its documentation. Callers chain SetVesselXml,
 * then Deserialize, then read Vessel. When CanDeserialize is false, Vessel becomes null rather
 * than an exception being thrown. The subclass reads the same vessel element but takes the graph
 * ID from the enclosing graph element. It hides the setter, Deserialize and Vessel with members
 * that return its own type, so chained calls keep that type.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Reads back the vessel SerializeScanVessel wrote.
    /// </summary>
    public class DeserializeScanVessel : GraphingSaveBase
    {
        /// <summary>
        /// Protected so the subclass's CanDeserialize and Deserialize can use the same element.
        /// </summary>
        protected XElement _vesselXml;

        /// <summary>
        /// Null is allowed; such a vessel cannot be deserialized and reads back as null.
        /// </summary>
        public DeserializeScanVessel SetVesselXml(XElement vesselXml)
        {
            _vesselXml = vesselXml;
            return this;
        }

        public virtual bool CanDeserialize()
        {
            // Both the element and its graph ID attribute are needed; without either, Deserialize
            // yields a null Vessel.
            return _vesselXml != null && _vesselXml.Attribute(GraphXml.ATTRIBUTE_GRAPH_ID) != null;
        }

        public DeserializeScanVessel Deserialize()
        {
            // First is reached only after CanDeserialize has confirmed the attribute exists.
            Vessel = CanDeserialize() ? Read(_vesselXml.Attributes(GraphXml.ATTRIBUTE_GRAPH_ID).Select(GraphXml.InvariantGuid).First()) : null;
            return this;
        }

        public SavedGraphVessel Vessel { get; private set; }

        /// <summary>
        /// Shared by both classes; only the source of the graph ID differs, so the caller passes it
        /// in.
        /// </summary>
        protected SavedGraphVessel Read(Guid graphID)
        {
            var vesselID = _vesselXml.Attributes(GraphXml.ATTRIBUTE_VESSEL_ID).Select(GraphXml.InvariantNullableInt).FirstOrDefault();
            // A vessel ID is required, so a missing or unreadable one throws instead of producing
            // a vessel.
            if (!vesselID.HasValue)
            {
                throw XmlAttributeInvalidValueException(GraphXml.ATTRIBUTE_VESSEL_ID);
            }
            // A missing GroupBy attribute reads as RegionGroup.All, while a missing palette name
            // below stays null.
            var groupBy = _vesselXml.Attributes(GraphXml.ATTRIBUTE_GROUP_BY).Select(GraphXml.InvariantNullableEnum<RegionGroup>).FirstOrDefault() ?? RegionGroup.All;
            var paletteName = _vesselXml.Attributes(GraphXml.ATTRIBUTE_PALETTE_NAME).Select(GraphXml.InvariantString).FirstOrDefault();

            VesselDocumentation documentation = null;
            var documentationXml = _vesselXml.Element(GraphXml.ELEMENT_VESSEL_DOCUMENTATION);
            // Documentation is optional, and without the element the vessel gets null
            // documentation.
            if (documentationXml != null)
            {
                documentation = new VesselDocumentation
                {
                    Label = documentationXml.Attributes(GraphXml.ATTRIBUTE_LABEL).Select(GraphXml.InvariantString).FirstOrDefault(),
                    Notes = documentationXml.Attributes(GraphXml.ATTRIBUTE_NOTES).Select(GraphXml.InvariantString).FirstOrDefault(),
                };
                var plateMap = documentationXml.Attributes(GraphXml.ATTRIBUTE_PLATE_MAP).Select(GraphXml.InvariantString).FirstOrDefault();
                // Empty or missing plate map text leaves MapRef unset. Text that is not valid
                // Base64 makes Convert.FromBase64String throw a FormatException.
                if (!string.IsNullOrEmpty(plateMap))
                {
                    documentation.MapRef = new PlateMapReference(new PlateMap(PlateMap.DeserializeXElement(Convert.FromBase64String(plateMap))));
                }
            }
            return new SavedGraphVessel(graphID, vesselID.Value, groupBy, paletteName, documentation);
        }
    }

    /// <summary>
    /// Reads the vessel of graph files from before the graph ID was kept on the vessel: the ID
    /// comes from the graph the vessel belongs to.
    /// </summary>
    public class DeserializeScanVessel_2018A_RC1 : DeserializeScanVessel
    {
        private XElement _graphXml;

        /// <summary>
        /// Hides the base setter only to return this type for chaining; the element is still stored
        /// in the base field.
        /// </summary>
        public new DeserializeScanVessel_2018A_RC1 SetVesselXml(XElement vesselXml)
        {
            base.SetVesselXml(vesselXml);
            return this;
        }

        public DeserializeScanVessel_2018A_RC1 SetGraphXml(XElement graphXml)
        {
            _graphXml = graphXml;
            return this;
        }

        public override bool CanDeserialize()
        {
            // Needs the vessel element plus a graph element carrying the graph ID; the vessel
            // element's own graph ID attribute is not consulted.
            return _vesselXml != null && _graphXml?.Attribute(GraphXml.ATTRIBUTE_GRAPH_ID) != null;
        }

        /// <summary>
        /// Because this hides rather than overrides, it runs only when called through a reference
        /// of this type.
        /// </summary>
        public new DeserializeScanVessel_2018A_RC1 Deserialize()
        {
            Vessel = CanDeserialize() ? Read(_graphXml.Attributes(GraphXml.ATTRIBUTE_GRAPH_ID).Select(GraphXml.InvariantGuid).First()) : null;
            return this;
        }

        /// <summary>
        /// Hides the base Vessel, so the result of this Deserialize is read through a reference of
        /// this type.
        /// </summary>
        public new SavedGraphVessel Vessel { get; private set; }
    }
}
