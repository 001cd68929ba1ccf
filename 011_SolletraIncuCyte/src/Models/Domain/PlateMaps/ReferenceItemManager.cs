using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    /// <summary>
    /// The reference list of one plate map, and the custom units added to it. Wells refer to these
    /// very objects, so a copy of a map gets its own manager and its wells are rebound to it.
    /// </summary>
    public class ReferenceItemManager
    {
        private readonly List<ReferenceItem> _items = new List<ReferenceItem>();
        private readonly List<CustomUnit> _units = new List<CustomUnit>();

        public ReferenceItemManager()
        {
        }

        /// <summary>
        /// Reads the elements written by ToXElement: reference items and custom units.
        /// </summary>
        public ReferenceItemManager(IEnumerable<XElement> elements)
        {
            foreach (var xe in elements)
            {
                if (ReferenceItem.IsReferenceItemXElement(xe))
                    Add(ReferenceItem.Create(xe));
                else
                    Add(new CustomUnit(xe));
            }
        }

        public ReferenceItemManager(ReferenceItemManager source)
        {
            SnAssert.NotNull(source);
            foreach (var ri in source.Items)
                Add(ri.TypeCode.CreateReferenceItem(ri));
            _units.AddRange(source._units.Select(u => new CustomUnit(u.ToXElement())));
        }

        public IEnumerable<ReferenceItem> Items { get { return _items; } }

        public IEnumerable<ReferenceItem> NonSensorItems { get { return _items.Where(i => !i.TypeCode.IsSensor()); } }

        public IEnumerable<CustomUnit> CompoundCustomUnits { get { return _units.Where(u => u.TypeCode.IsCompound()); } }

        public event EventHandler<ReferenceItemArgs> ItemAdded;

        public event EventHandler<ReferenceItemArgs> ItemRemoved;

        public event EventHandler ItemVisualizationChanged;

        public void Add(ReferenceItem item)
        {
            SnAssert.NotNull(item);
            _items.Add(item);
            item.VisualizationChanged += Item_VisualizationChanged;
            ItemAdded?.Invoke(this, new ReferenceItemArgs(item));
        }

        /// <summary>
        /// Adds a copy of each item, so the items stay owned by the manager they came from.
        /// </summary>
        public void AddRange(IEnumerable<ReferenceItem> items)
        {
            foreach (var item in items.ToList())
                Add(item.TypeCode.CreateReferenceItem(item));
        }

        public void Add(CustomUnit unit)
        {
            SnAssert.NotNull(unit);
            _units.Add(unit);
        }

        /// <summary>
        /// Listeners (the plate map) take the item out of every well that carries it.
        /// </summary>
        public void Remove(ReferenceItem item)
        {
            if (!_items.Remove(item))
                return;
            item.VisualizationChanged -= Item_VisualizationChanged;
            ItemRemoved?.Invoke(this, new ReferenceItemArgs(item));
        }

        public bool DisplayNameInUse(ItemTypeCode typeCode, string displayName)
        {
            return _items.Any(i => i.TypeCode == typeCode && i.DisplayName == displayName);
        }

        public IEnumerable<XElement> ToXElement()
        {
            return _items.Select(i => i.ToXElement()).Concat(_units.Select(u => u.ToXElement())).ToList();
        }

        private void Item_VisualizationChanged(object sender, EventArgs e)
        {
            ItemVisualizationChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
