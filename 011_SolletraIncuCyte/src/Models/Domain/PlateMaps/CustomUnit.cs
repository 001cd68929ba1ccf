/*
 * Holds a unit name together with the item type it applies to, and round-trips it through a
 * customUnit XML element. That element has attributes for type, description and display name. The
 * name-based constructor puts the same string into both description and display name. The XML
 * constructor reads them separately and parses the type text back into an ItemTypeCode.
 */
using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class CustomUnit
    {
        #region Restore
        private const string XName = "customUnit";
        private const string TypeXName = "type";
        private const string DescriptionXName = "description";
        private const string DisplayNameXName = "displayName";

        public CustomUnit(string aUnitName, ItemTypeCode aTypeCode)
        {
            Description = aUnitName;
            DisplayName = aUnitName;
            TypeCode = aTypeCode;
        }

        public string Description { get; private set; }

        public string DisplayName { get; private set; }

        public ItemTypeCode TypeCode { get; private set; }
        #endregion Restore
        public XElement ToXElement()
        {
            return new XElement(XName,
                new XAttribute(TypeXName, TypeCode.ToString()),
                new XAttribute(DescriptionXName, this.Description),
                new XAttribute(DisplayNameXName, this.DisplayName)
            );
        }

        public CustomUnit(XElement xe)
        {
            this.Description = xe.StringAttributeVal(DescriptionXName);
            this.DisplayName = xe.StringAttributeVal(DisplayNameXName);
            var tc = xe.StringAttributeVal(TypeXName);
            // Enum.Parse throws when the stored type text names no ItemTypeCode member.
            this.TypeCode = tc.ParseItemTypeCode();
        }
    }
}
