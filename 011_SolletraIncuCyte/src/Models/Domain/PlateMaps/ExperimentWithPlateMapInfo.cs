/*
 * Links an experiment to a plate map ID and an optional hash, read from and written to an
 * expWithMapInfo XML element. Unlike ExperimentPlateMapInfo, the map ID here is not nullable.
 */
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class ExperimentWithPlateMapInfo : IExperimentWithUpdatablePlateMapInfo
    {
        #region Restore
        private const string XName = "expWithMapInfo";
        private const string ExperimentIDXName = "expID";
        private const string MapIDXName = "mapID";
        private const string MapHashXName = "mapHash";

        public ExperimentWithPlateMapInfo() { }

        public ExperimentWithPlateMapInfo(XElement xe)
        {
            SnAssert.NotNull(xe);
            // Checks the element name before any attribute is read.
            xe.AssertLocalName(XName);
            this.ExperimentID = xe.Int32AttributeVal(ExperimentIDXName);
            this.MapID = xe.Int32AttributeVal(MapIDXName);
            // The hash is read as optional, so elements written without it still load.
            this.MapHash = xe.StringOptionalAttributeVal(MapHashXName);
        }

        public int ExperimentID { get; set; }
        public int MapID { get; set; }
        public string MapHash { get; set; }
        #endregion Restore
        public XElement ToXElement()
        {
            var result = new XElement(XName,
                new XAttribute(ExperimentIDXName, ExperimentID),
                new XAttribute(MapIDXName, MapID));
            // A null or empty hash is left out of the XML entirely.
            if(!string.IsNullOrEmpty(MapHash)) {
                result.Add(new XAttribute(MapHashXName, MapHash));
            }
            return result;
        }
    }
}
