/*
 * Holds a named list of wells and converts it to and from a "region" XML element whose children
 * are the wells. When built from wells, the region takes its name from a description of those
 * wells.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// A named set of wells of a plate map that graphs can be drawn for.
    /// </summary>
    public class PlateMapRegion
    {
        private const string XName = "region";
        private const string NameXName = "name";

        public PlateMapRegion(IEnumerable<Swell> area)
        {
            SnAssert.NotNull(area);
            // Each swell is copied, so later changes to the caller's swells do not reach this
            // region.
            Area = area.Select(s => new Swell(s)).ToList();
            Name = Area.SwellDescription("well");
        }

        public PlateMapRegion(PlateMapRegion source)
            : this(source.Area)
        {
            Name = source.Name;
        }

        public PlateMapRegion(XElement xe)
        {
            xe.AssertLocalName(XName);
            var conv = new SwellXElementConverter();
            Area = xe.Elements().Select(e => conv.ToSwell(e)).ToList();
            Name = xe.StringAttributeVal(NameXName);
        }

        public string Name { get; set; }

        public List<Swell> Area { get; private set; }

        public XElement ToXElement()
        {
            // A null name is written as an empty attribute. ToString returns Name as it is, which
            // may be null.
            return new XElement(XName, new XAttribute(NameXName, Name ?? string.Empty), Area.Select(s => s.ToXElement()));
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
