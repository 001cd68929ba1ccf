/*
 * Models one well of a plate map: its position, an ordered list of well items, an optional label
 * and colour, and, for wells carrying an ATP sensor, the control wells matched to it. Items enter
 * through Add, which asks each existing item whether the newcomer can coexist and then appends,
 * replaces or refuses according to the newcomer's CantCoexistAddAction. Colour is resolved on
 * demand from CustomColor, then ColorSource, then the last item of each kind in a fixed order. The
 * XML and copy constructors rebuild the items first and then look ColorSource up again by value
 * among them, and Replace and Remove keep ColorSource in step with the list. ToXElement writes the
 * element layout that the XML constructor reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Xml.Linq;
using System.Drawing;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class Well : IAddWellItem
    {
        /// <summary>
        /// Insertion order matters: ColorProvider takes the last item of each kind, and Replace
        /// appends the new item at the end rather than putting it where the removed item was.
        /// </summary>
        private List<WellItem> _items;
        /// <summary>
        /// Backing field for ColorSource; Replace and Remove compare it against list items to keep
        /// it in step.
        /// </summary>
        private WellItem _colorSource;

        private const string XName = "well";
        private const string RowXName = "row";
        private const string ColumnXName = "col";
        private const string ItemsXName = "items";
        private const string CustomLabelXName = "customLabel";
        private const string CustomColorXName = "customColorArgb";
        private const string ColorSourceXName = "colorSource";
        private const string ControlsXName = "controls";

        private const string ControlXName = "control";

        /// <summary>
        /// Serialized by name, so the type attribute holds the enum's ToString() text and the XML
        /// constructor matches on that same text.
        /// </summary>
        private enum WellControlType { Atp = 1 }
        private const string ControlTypeXName = "type";

        public static readonly Color DefaultColor = Color.White;

        public Well(int rowIndex, int columnIndex) : this(new Swell(rowIndex, columnIndex))
        { }

        /// <summary>
        /// Control wells are separate Well instances; when read from XML they carry only a row and
        /// a column, with no items, label or colour.
        /// </summary>
        public List<Well> AtpControlWells { get; private set; } = new List<Well>();

        public Well(Swell ia)
        {
            Area = ia;
            _items = new List<WellItem>();
        }

        /// <summary>
        /// Rebuilds a well from the element written by ToXElement; mgr is passed to WellItem.Create
        /// for each stored item.
        /// </summary>
        public Well(XElement xe, ReferenceItemManager mgr)
        {
            xe.AssertLocalName(XName);
            SnAssert.NotNull(mgr);

            int rowIndex = xe.Int32AttributeVal(RowXName);
            int columnIndex = xe.Int32AttributeVal(ColumnXName);

            Area = new Swell(rowIndex, columnIndex);

            _items = new List<WellItem>();
            // Items go through Add, so the duplicate rules apply while loading: a stored compound
            // that repeats an earlier one's reference item replaces it, and a repeated identical
            // cell type is dropped.
            if (xe.Element(ItemsXName) != null)
            {
                foreach (XElement x in xe.Element(ItemsXName).Elements())
                {
                    var wi = WellItem.Create(x, mgr);
                    this.Add(wi);
                }
            }
            AtpControlWells = new List<Well>();
            var atpControlSensorsElement = xe.Element(ControlsXName);
            if (atpControlSensorsElement != null)
            {
                var controlsWithType = atpControlSensorsElement.Elements(ControlXName);
                // Only the first control element whose type attribute equals the Atp name is read;
                // control elements of any other type are ignored.
                var controlsElement = controlsWithType?.Where(x => x.StringAttributeVal(ControlTypeXName) == WellControlType.Atp.ToString()).FirstOrDefault();

                if (controlsElement != null)
                {
                    // Each nested well element gives one control well from its row and column
                    // only, matching ToXElement, which writes control wells with includeItems set
                    // to false.
                    foreach (XElement x in controlsElement.Elements(XName))
                    {
                        var controlWellsRow = x.Int32AttributeVal(RowXName);
                        var controlWellsCol = x.Int32AttributeVal(ColumnXName);
                        AtpControlWells.Add(new Well(controlWellsRow, controlWellsCol));
                    }
                }
            }
            CustomLabel = xe.StringOptionalAttributeVal(CustomLabelXName);

            // The colour source is stored as a full item copy and matched by value to one of the
            // items just loaded, so SetColorSourceFrom throws DomainObjectNotFoundException if it
            // equals none of them. It is read before the custom colour because the ColorSource
            // setter clears CustomColor.
            if (xe.Element(ColorSourceXName) != null)
            {
                var wi = WellItem.Create(xe.Element(ColorSourceXName).Elements().First(), null);
                SetColorSourceFrom(wi);
            }

            // Stored as the signed 32-bit value from Color.ToArgb, which Color.FromArgb turns back
            // into the same channels.
            if (xe.Attribute(CustomColorXName) != null)
            {
                int custColorArgb = xe.Int32AttributeVal(CustomColorXName);
                CustomColor = Color.FromArgb(custColorArgb);
            }
        }

        /// <summary>
        /// Sets <see cref="ColorSource"/> to the matching item in the collection based on lookupKey. 
        /// </summary>
        private void SetColorSourceFrom(WellItem lookupKey)
        {
            // Matches through the items' value-comparing Equals, so a copy from XML or from
            // another well resolves to this well's own instance; the first equal item wins.
            var target = Items.Where(wi => wi.Equals(lookupKey)).FirstOrDefault();
            if (target == null)
                throw new DomainObjectNotFoundException("Well ColorSource could be set from the passed WellItem (lookupKey) and the existing items.");
            ColorSource = target;
        }

        /// <summary>
        /// Copy ctor
        /// </summary>
        public Well(Well source, ReferenceItemManager mgr)
        {
            SnAssert.NotNull(source);
            SnAssert.NotNull(mgr);

            Area = new Swell(source.Area);

            // Each item is passed through WellItem.Create with mgr and added via Add, so the
            // duplicate rules apply to the copy as well.
            _items = new List<WellItem>(source.Items.Count());
            foreach (WellItem wi in source.Items)
            {
                var newWi = WellItem.Create(wi, mgr);
                this.Add(newWi);
            }

            CustomLabel = source.CustomLabel;
            CustomColor = source.CustomColor;

            // Looked up among the copied items instead of assigned directly, so ColorSource refers
            // to an item in this well's list; a non-null result also clears the CustomColor copied
            // above, through the setter.
            if (source.ColorSource != null)
                SetColorSourceFrom(source.ColorSource);
        }

        /// <summary>
        /// The area in the plate map that this well represents. 
        /// </summary>
        public Swell Area { get; private set; }

        public IEnumerable<WellItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Adds item if no enforced rules are violated. </summary>
        /// <returns>Action performed to ensure WellItem enforsement.</returns>
        public AddWellItemActionCode Add(WellItem item)
        {
            SnAssert.NotNull(item);

            // The existing items decide: each one's CanCoexist is asked about the newcomer, and
            // the first that refuses is the conflict. Example: with compound X at 1 already
            // present, adding X at 10 conflicts because WellCompound.CanCoexist compares only
            // reference items, and WellCompound's ReplaceDuplicate swaps the old entry for the new
            // one.
            var target = GetFirstCantCoexistWellItem(item);
            if (target == null)
            {
                _items.Add(item);
                return AddWellItemActionCode.Add;
            }
            else
            {
                if (item.CantCoexistAddAction == AddWellItemActionCode.ReplaceDuplicate)
                {
                    Replace(target, item);
                    return AddWellItemActionCode.ReplaceDuplicate;
                }
                else
                {
                    // Any CantCoexistAddAction other than ReplaceDuplicate leaves the list
                    // unchanged and is reported as RefuseDuplicate.
                    return AddWellItemActionCode.RefuseDuplicate;
                }
            }
        }

        private void Replace(WellItem remove, WellItem add)
        {
            // Checked before the removal so the colour source moves to the replacing item instead
            // of being dropped.
            bool update = object.Equals(ColorSource, remove);

            RemoveRaw(remove);
            _items.Add(add);

            if (update)
                ColorSource = add;
        }

        /// <summary>
        /// Predicts Add without changing the well; on a conflict it returns the item's own
        /// CantCoexistAddAction as is, whereas Add reports RefuseDuplicate for anything but
        /// ReplaceDuplicate.
        /// </summary>
        public AddWellItemActionCode GetAddAction(WellItem item)
        {
            SnAssert.NotNull(item);
            return GetFirstCantCoexistWellItem(item) == null
                ? AddWellItemActionCode.Add
                : item.CantCoexistAddAction;
        }

        private WellItem GetFirstCantCoexistWellItem(WellItem wi)
        {
            return this.Items.Where(item => !item.CanCoexist(wi)).FirstOrDefault();
        }

        public void Remove(WellItem item)
        {
            RemoveRaw(item);

            // Once the chosen colour source is gone, the colour falls back through ColorProvider's
            // remaining rules.
            if (object.Equals(ColorSource, item))
                ColorSource = null;
        }

        private void RemoveRaw(WellItem item)
        {
            _items.Remove(item);
        }

        /// <summary>
        /// User can specify a custom label that doesn't include any of the description info for the well. 
        ///  
        /// </summary>
        public String CustomLabel { get; set; }

        /// <summary>
        /// The color of the well. 
        /// 
        /// Determined by the custom color, else the color source, else the last compound, cell type, 
        /// growth condition or sensor (in that order). If there are no items, returns DefaultColor. 
        /// </summary>
        public Color Color
        {
            get
            {
                // A custom colour is returned directly; otherwise the colour is read from the
                // provider's reference item.
                ColorSourceProvider colorSource = this.ColorProvider;
                if (colorSource.IsColor)
                    return colorSource.CustomColor;
                else
                    return colorSource.Item.Color;
            }
        }

        public ColorSourceProvider ColorProvider
        {
            get
            {
                // Checks run from most to least explicit; CustomColor wins even when ColorSource
                // is also set, which can happen because setting CustomColor does not clear
                // ColorSource.
                if (this.CustomColor.HasValue)
                    return new ColorSourceProvider(this.CustomColor.Value);
                else if (this.ColorSource != null)
                    return new ColorSourceProvider(this.ColorSource.ReferenceItem);
                else if (this.Items.Any())
                {
                    WellItem wi;
                    // LastOrDefault takes the most recently added item of a kind. Example:
                    // compounds A then B give B's colour; replacing A later appends the new A, so
                    // A's colour is then used.
                    if ((wi = this.Items.WellCompounds().LastOrDefault()) != null)
                        return new ColorSourceProvider(wi.ReferenceItem);
                    if ((wi = this.Items.WellCellTypes().LastOrDefault()) != null)
                        return new ColorSourceProvider(wi.ReferenceItem);
                    if ((wi = this.Items.WellGrowthConditions().LastOrDefault()) != null)
                        return new ColorSourceProvider(wi.ReferenceItem);
                    if ((wi = this.Items.WellSensors().LastOrDefault()) != null)
                        return new ColorSourceProvider(wi.ReferenceItem);
                    // Reached only when the well has items but none of them is a compound, cell
                    // type, growth condition or sensor.
                    throw new UnexpectedCaseException("The only known items are WellCompounds, WellCellTypes and WellGrowthConditions.");
                }
                else
                    return new ColorSourceProvider(DefaultColor);
            }
        }

        /// <summary>
        /// Setter will clear custom color if not null. 
        /// </summary>
        public WellItem ColorSource
        {
            get { return _colorSource; }
            set
            {
                _colorSource = value;
                // Cannot have custom colors be set if color source is not null. 
                if (_colorSource != null)
                    CustomColor = null;
            }
        }

        /// <summary>
        /// Setting this leaves ColorSource untouched; ColorProvider gives CustomColor precedence
        /// over it.
        /// </summary>
        public Color? CustomColor { get; set; }

        /// <summary>
        /// Compares items, custom label and the resolved colour providers rather than the raw
        /// colour fields, so wells that reach their colour by different routes can still match;
        /// Area and AtpControlWells are not compared.
        /// </summary>
        public bool HasEqualValues(Well w)
        {
            if (w == null)
                return false;

            if (!Solletra.IncuCyte.Models.Domain.PlateMaps.WellItem.AreEqualItems(this.Items, w.Items))
                return false;

            if (this.CustomLabel != w.CustomLabel)
                return false;

            if (!ColorSourceProvider.Same(this.ColorProvider, w.ColorProvider))
                return false;

            return true;
        }

        #region IAddWellItem Explicit Interface Implementation

        void IAddWellItem.Add(WellItem wi)
        {
            SnAssert.NotNull(wi);
        }
        #endregion // IAddWellItem Explicit Interface Implementation

        public IEnumerable<WellCompound> Compounds
        {
            get { return this.Items.WellCompounds(); }
        }

        public IEnumerable<WellCellType> CellTypes
        {
            get { return this.Items.WellCellTypes(); }
        }

        public IEnumerable<WellGrowthCondition> GrowthConditions
        {
            get { return this.Items.WellGrowthConditions(); }
        }

        /// <summary>
        /// The first sensor item, or null; the HasAtp properties below read only this one sensor.
        /// </summary>
        public WellSensor AtpSensor
        {
            get { return this.Items.WellSensors().FirstOrDefault(); }
        }

        public bool HasAtpBindingSensor
        {
            get { return this?.AtpSensor?.IsAtpBinding ?? false; }
        }

        public bool HasAtpControlSensor
        {
            get { return this?.AtpSensor?.IsAtpControl ?? false; }
        }

        public bool HasAnyAtpSensor
        {
            get { return this.HasAtpBindingSensor || this.HasAtpControlSensor; }
        }

        /// <summary>
        /// Update the selected control wells for an ATP binding well. 
        /// </summary>
        public void UpdateControlWells(IEnumerable<Well> wells)
        {
            // Replaces the whole list on each call: candidates failing IsAtpControlWellForMe are
            // dropped, and a well without an ATP sensor ends up with an empty list.
            if (HasAnyAtpSensor)
            {
                AtpControlWells = wells.Where(w => IsAtpControlWellForMe(this, w)).ToList();
            }
            else
            {
                AtpControlWells = new List<Well>();
            }
        }

        private static bool IsAtpControlWellForMe(Well well, Well controlWell)
        {
            if (!well.HasAnyAtpSensor || !controlWell.HasAtpControlSensor)
                return false;
            // A well with a control sensor counts as its own control, since the sensor checks
            // above have already passed.
            if (well == controlWell)
                return true;

            // Otherwise compounds, cell types and growth conditions must match item by item in the
            // same order, while sensors are not compared. Example: compounds A, B against B, A do
            // not match.
            var compoundInfoMatches = well.Compounds.SequenceEqual(controlWell.Compounds);
            var cellTypeInfoMatches = well.CellTypes.SequenceEqual(controlWell.CellTypes);
            var growthConditionsMatches = well.GrowthConditions.SequenceEqual(controlWell.GrowthConditions);
            return compoundInfoMatches && cellTypeInfoMatches && growthConditionsMatches;
        }

        public bool IsAtpSensorValid(IEnumerable<Well> wells)
        {
            if (HasAtpBindingSensor)
            {
                // A binding well is valid when at least one well with a control sensor matches it.
                return wells.Where(w => w.HasAtpControlSensor).Where(w => IsAtpControlWellForMe(this, w)).Any();
            }
            else if (HasAtpControlSensor)
            {
                // Roles swap here: this control well is valid when it is a matching control for at
                // least one binding well.
                return wells.Where(w => w.HasAtpBindingSensor).Where(w => IsAtpControlWellForMe(w, this)).Any();
            }
            // Wells without an ATP sensor always pass.
            return true;
        }

        /// <summary>
        /// Serializes to Xml.
        /// </summary>
        public XElement ToXElement(bool includeItems = true)
        {
            XElement xe = new XElement(XName,
                                       new XAttribute(RowXName, Area.RowZeroBased),
                                       new XAttribute(ColumnXName, Area.ColumnZeroBased));
            // With includeItems false only row and column are written; items, control wells, label
            // and colours all depend on it being true.
            if (includeItems)
            {
                if (Items.Any())
                {
                    var itemsForSerialization = Items.Select(i => i.ToXElement());
                    XElement items = new XElement(ItemsXName, itemsForSerialization);
                    xe.Add(items);
                }

                // Written as a controls element holding one control element with a type attribute
                // and one bare well element per control well, the shape the XML constructor looks
                // for.
                if (AtpControlWells.Any())
                {
                    var controlWellsForSerialization = AtpControlWells.Select(c => c.ToXElement(includeItems: false));
                    XElement atpControlWellElement = new XElement(ControlXName, controlWellsForSerialization);
                    atpControlWellElement.Add(new XAttribute(ControlTypeXName, WellControlType.Atp));
                    XElement atpControlsElement = new XElement(ControlsXName);
                    atpControlsElement.Add(atpControlWellElement);
                    xe.Add(atpControlsElement);
                }
                if (!String.IsNullOrEmpty(CustomLabel))
                {
                    xe.Add(new XAttribute(CustomLabelXName, CustomLabel));
                }

                if (CustomColor.HasValue)
                {
                    xe.Add(new XAttribute(CustomColorXName, CustomColor.Value.ToArgb()));
                }

                // The item is serialized in full a second time; on reading it must equal one of
                // the items above or the constructor throws.
                if (ColorSource != null)
                {
                    xe.Add(new XElement(ColorSourceXName, ColorSource.ToXElement()));
                }
            }

            return xe;
        }

    }

    public static class WellExtensions
    {
        public static String AreaDescription(this IEnumerable<Well> wells)
        {
            return wells.Select(w => w.Area).SwellDescription("well");
        }
    }
}
