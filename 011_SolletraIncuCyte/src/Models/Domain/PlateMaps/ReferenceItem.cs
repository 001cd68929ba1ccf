using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// An entry of a plate map's reference list (growth condition, cell type, compound or sensor):
    /// a description, a short display name and the colour wells carrying it are drawn in. Two items
    /// are equal when type and all three values are, which is how a well item read back from XML
    /// finds its item in the map's manager.
    /// </summary>
    public abstract class ReferenceItem
    {
        private const string XName = "referenceItem";
        private const string TypeXName = "type";
        private const string DescriptionXName = "description";
        private const string DisplayNameXName = "displayName";
        private const string ColorXName = "colorArgb";

        protected ReferenceItem(string aDescription, string aDisplayName, Color aColor)
        {
            Description = aDescription;
            DisplayName = aDisplayName;
            Color = aColor;
        }

        protected ReferenceItem(XElement xe)
        {
            xe.AssertLocalName(XName);
            Description = xe.StringAttributeVal(DescriptionXName);
            DisplayName = xe.StringOptionalAttributeVal(DisplayNameXName);
            Color = Color.FromArgb(xe.Int32AttributeVal(ColorXName));
        }

        public abstract ItemTypeCode TypeCode { get; }

        public string Description { get; private set; }

        public string DisplayName { get; private set; }

        public Color Color { get; private set; }

        /// <summary>
        /// The description, followed by the display name in brackets when that differs.
        /// </summary>
        public string CalculatedDescription
        {
            get
            {
                if (String.IsNullOrEmpty(DisplayName) || DisplayName == Description)
                    return Description;
                return String.Format("{0} ({1})", Description, DisplayName);
            }
        }

        /// <summary>
        /// Raised after SetValues, so the map can redraw the wells that carry this item.
        /// </summary>
        public event EventHandler VisualizationChanged;

        public void SetValues(string aDescription, string aDisplayName, Color aColor)
        {
            Description = aDescription;
            DisplayName = aDisplayName;
            Color = aColor;
            VisualizationChanged?.Invoke(this, EventArgs.Empty);
        }

        public XElement ToXElement()
        {
            var xe = new XElement(XName,
                new XAttribute(TypeXName, TypeCode.ToString()),
                new XAttribute(DescriptionXName, Description ?? String.Empty),
                new XAttribute(ColorXName, Color.ToArgb()));
            if (DisplayName != null)
                xe.Add(new XAttribute(DisplayNameXName, DisplayName));
            return xe;
        }

        public static bool IsReferenceItemXElement(XElement xe)
        {
            return xe.Name.LocalName == XName;
        }

        public static ReferenceItem Create(XElement xe)
        {
            return xe.StringAttributeVal(TypeXName).ParseItemTypeCode().CreateReferenceItem(xe);
        }

        /// <summary>
        /// The item written inside a well item's element, used as the key to find the map's own item.
        /// </summary>
        public static ReferenceItem CreateFromChildOf(XElement xe)
        {
            return Create(xe.Elements(XName).First());
        }

        public override bool Equals(object obj)
        {
            var ri = obj as ReferenceItem;
            return ri != null
                && ri.TypeCode == TypeCode
                && ri.Description == Description
                && ri.DisplayName == DisplayName
                && ri.Color.ToArgb() == Color.ToArgb();
        }

        public override int GetHashCode()
        {
            return TypeCode.GetHashCode() ^ (Description ?? String.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return CalculatedDescription;
        }
    }

    public static class ReferenceItemExtensions
    {
        public static IEnumerable<GrowthCondition> GrowthConditions(this IEnumerable<ReferenceItem> items) { return items.OfType<GrowthCondition>(); }

        public static IEnumerable<CellType> CellTypes(this IEnumerable<ReferenceItem> items) { return items.OfType<CellType>(); }

        public static IEnumerable<Compound> Compounds(this IEnumerable<ReferenceItem> items) { return items.OfType<Compound>(); }

        public static IEnumerable<Sensor> Sensors(this IEnumerable<ReferenceItem> items) { return items.OfType<Sensor>(); }
    }
}
