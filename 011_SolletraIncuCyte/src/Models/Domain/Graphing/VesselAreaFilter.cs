/*
 * Models selections of wells on a vessel as filter objects that answer Contains for a Swell
 * position. The simple filters cover everything, nothing, one column, one row or one well.
 * MultiSectorArea holds an explicit list of wells, and the union, intersection and inverse classes
 * combine other filters into a tree whose Contains calls recurse down to the leaves. Filter
 * applies any of these to a list of wells, and the GroupBy methods split a selection into one
 * filter per replicate, column, row or well. Equality is structural within each subclass, and
 * Json.NET attributes let private lists and fields be serialized and rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ENet = Solletra.IncuCyte.Models.Domain.PlateMaps;
using EIModels = Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public abstract class VesselAreaFilter : IEquatable<VesselAreaFilter>
    {
        #region Tests

        /// <summary>
        /// Return a subset of the given sectors
        /// </summary>
        public List<Swell> Filter(List<Swell> toFilter)
        {
            // Keeps the input order and returns a new list without changing the input; an empty
            // input gives an empty list.
            List<Swell> areaFiltered = new List<Swell>();
            foreach (Swell well in toFilter)
                if (this.Contains(well))
                    areaFiltered.Add(well);
            return areaFiltered;
        }

        /// <summary>
        /// Determine whether this vessel area filter contains the given sector.
        /// </summary>
        public abstract Boolean Contains(Swell sector);

        [JsonIgnore]
        public abstract String Name { get; }

        #endregion

        #region Determine if equals and Grouping

        /// <summary>
        /// Return false if the object is null or of a different type
        /// </summary>
        public abstract Boolean Equals(VesselAreaFilter other);

        /// <summary>
        /// This is a lazy iterator, so replicates are read only when the result is enumerated, and
        /// changing the list during enumeration throws. Each replicate becomes a MultiSectorArea
        /// named by GetFullReplicateDescription, holding the wells that pass filter. Replicates
        /// where no well passes are dropped.
        /// </summary>
        protected IEnumerable<VesselAreaFilter> BaseGroupByReplicate(
            List<Replicate> replicates, Func<Swell, Boolean> filter)
        {
            foreach (Replicate replicate in replicates)
            {
                String name = replicate.GetFullReplicateDescription();
                MultiSectorArea area = new MultiSectorArea() { OverrideName = name };
                // SingleSectorArea takes the column before the row, while Swell takes the row
                // first; the arguments here follow the SingleSectorArea order.
                area.AddRange(
                    from sector in replicate.WellAreas
                    where filter(sector)
                    select new SingleSectorArea(sector.ColumnZeroBased, sector.RowZeroBased));
                if (area.Sectors.Count > 0)
                    yield return area;
            }
        }

        /// <summary>
        /// True by default, and inherited by every subclass except SingleSectorArea, which is
        /// always false, and MultiSectorArea, which is true only with more than one sector.
        /// </summary>
        [JsonIgnore]
        public virtual Boolean IsGrouped { get { return true; } }

        #endregion

        #region Object Overrides

        /// <summary>
        /// Determine equality
        /// </summary>
        public override Boolean Equals(object obj)
        {
            // A null or non-filter object becomes null here, and every Equals(VesselAreaFilter)
            // override returns false for null.
            VesselAreaFilter filter = obj as VesselAreaFilter;
            return this.Equals(filter);
        }

        /// <summary>
        /// Don't mess up object keys in dictionaries
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Overriden to return the name
        /// </summary>
        public override String ToString()
        {
            return this.Name;
        }

        #endregion
    }

    #region Subclasses

    public class EntireVesselArea : VesselAreaFilter
    {
        #region Contains

        /// <summary>
        /// Always return true
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            return true;
        }

        #endregion

        #region Properties

        public override String Name { get { return "All"; } }

        #endregion

        #region Grouping

        /// <summary>
        /// Return a new vessel area filter for each replicate.
        /// </summary>
        /// <param name="replicates">The list of replicates to group</param>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByReplicates(List<Replicate> replicates)
        {
            // Every well passes, so each replicate with at least one well becomes one group.
            return base.BaseGroupByReplicate(replicates, a => true);
        }

        /// <summary>
        /// Return a new vessel area filter for each column.
        /// </summary>
        /// <param name="columnCount">The number of columns</param>
        public List<VesselAreaFilter> GroupByColumn(int columnCount)
        {
            // Column indexes run from 0 to columnCount - 1; a count of zero or less yields an
            // empty list.
            List<VesselAreaFilter> groups = new List<VesselAreaFilter>();
            for (Int32 count = 0; count < columnCount; count++)
                groups.Add(new ColumnVesselArea(count));
            return groups;
        }

        /// <summary>
        /// Return a new vessel area filter for each row.
        /// </summary>
        /// <param name="rowCount">The number of rows</param>
        public List<VesselAreaFilter> GroupByRow(int rowCount)
        {
            List<VesselAreaFilter> groups = new List<VesselAreaFilter>();
            for (Int32 count = 0; count < rowCount; count++)
                groups.Add(new RowVesselArea(count));
            return groups;
        }

        /// <summary>
        /// Return a new vessel area filter for each well.
        /// </summary>
        /// <param name="columnCount">The number of columns</param>
        /// <param name="rowCount">The number of rows</param>
        public List<VesselAreaFilter> GroupBySingleWell(int columnCount, int rowCount)
        {
            // Groups come in column-major order: 2 columns and 3 rows give
            // (0,0),(0,1),(0,2),(1,0),(1,1),(1,2) as (column, row).
            List<VesselAreaFilter> groups = new List<VesselAreaFilter>();
            for (Int32 column = 0; column < columnCount; column++)
                for (Int32 row = 0; row < rowCount; row++)
                    groups.Add(new SingleSectorArea(column, row));
            return groups;
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            return other is EntireVesselArea;
        }

        #endregion
    }

    public class EmptyVesselArea : VesselAreaFilter
    {
        #region Contains

        /// <summary>
        /// Always return false
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            return false;
        }

        #endregion

        #region Properties

        public override String Name { get { return "None"; } }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            return other is EmptyVesselArea;
        }

        #endregion
    }

    public class ColumnVesselArea : VesselAreaFilter
    {
        #region Constuctor and Fields

        public readonly Int32 Column;

        public ColumnVesselArea(int column)
        {
            this.Column = column;
        }

        #endregion

        #region Contains

        /// <summary>
        /// Return true if the column matches
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            return sector.ColumnZeroBased == this.Column;
        }

        #endregion

        #region Properties

        public override String Name
        {
            get
            {
                // A Swell at row 0 is built only to borrow the ColumnString text for the
                // zero-based Column.
                return "Column " + new Swell(0, Column).ColumnString;
            }
        }

        #endregion

        #region Grouping

        /// <summary>
        /// Return a new vessel area filter for each replicate.
        /// </summary>
        /// <param name="replicates">The list of replicates to group</param>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByReplicates(List<Replicate> replicates)
        {
            // Only replicate wells in this column are kept, so a replicate with no well here
            // produces no group.
            return base.BaseGroupByReplicate(replicates, a => a.ColumnZeroBased == this.Column);
        }

        /// <summary>
        /// Return a new vessel area filter for each well.
        /// </summary>
        /// <param name="rowCount">The number of rows</param>
        public List<VesselAreaFilter> GroupBySingleWell(int rowCount)
        {
            // Produces one well per row of this column, for rows 0 to rowCount - 1.
            List<VesselAreaFilter> groups = new List<VesselAreaFilter>();
            for (Int32 count = 0; count < rowCount; count++)
                groups.Add(new SingleSectorArea(this.Column, count));
            return groups;
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            ColumnVesselArea rhs = other as ColumnVesselArea;
            if (rhs == null)
                return false;
            return rhs.Column == this.Column;
        }

        #endregion
    }

    public class RowVesselArea : VesselAreaFilter
    {
        #region Constructor and Fields

        public readonly Int32 Row;

        public RowVesselArea(Int32 row)
        {
            this.Row = row;
        }

        #endregion

        #region Contains

        /// <summary>
        /// Return true if the row matches
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            return sector.RowZeroBased == this.Row;
        }

        #endregion

        #region Properties

        public override String Name
        {
            // A Swell at column 0 is built only to borrow the RowString text for the zero-based
            // Row.
            get { return "Row " + new Swell(Row, 0).RowString; }
        }

        #endregion

        #region Grouping

        /// <summary>
        /// Return a new vessel area filter for each replicate.
        /// </summary>
        /// <param name="replicates">The list of replicates to group</param>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByReplicates(List<Replicate> replicates)
        {
            // Only replicate wells in this row are kept, so a replicate with no well here produces
            // no group.
            return base.BaseGroupByReplicate(replicates, a => a.RowZeroBased == this.Row);
        }

        /// <summary>
        /// Return a new vessel area filter for each well.
        /// </summary>
        /// <param name="columnCount">The number of columns</param>
        public List<VesselAreaFilter> GroupBySingleWell(int columnCount)
        {
            List<VesselAreaFilter> groups = new List<VesselAreaFilter>();
            for (Int32 count = 0; count < columnCount; count++)
                groups.Add(new SingleSectorArea(count, this.Row));
            return groups;
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            RowVesselArea rhs = other as RowVesselArea;
            if (rhs == null)
                return false;
            return rhs.Row == this.Row;
        }

        #endregion
    }

    public class SingleSectorArea : VesselAreaFilter, IComparable<SingleSectorArea>
    {
        #region Constructor and Fields

        /// <summary>
        /// Both coordinates are zero-based. The JSON constructor takes the column before the row,
        /// while Swell takes the row before the column.
        /// </summary>
        public readonly Int32 Row;
        public readonly Int32 Column;

        [JsonIgnore]
        public Swell Swell
        {
            get { return new Swell(Row, Column); }
        }

        public SingleSectorArea(Swell sector)
        {
            this.Row = sector.RowZeroBased;
            this.Column = sector.ColumnZeroBased;
        }

        [JsonConstructor]
        public SingleSectorArea(int column, int row)
        {
            this.Row = row;
            this.Column = column;
        }

        #endregion

        /// <summary>
        /// A single well is never treated as grouped.
        /// </summary>
        public override Boolean IsGrouped { get { return false; } }

        #region Contains

        /// <summary>
        /// Return true if the row and column match
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            return sector.ColumnZeroBased == this.Column &&
                sector.RowZeroBased == this.Row;
        }

        #endregion

        #region Properties

        public override String Name
        {
            get { return new Swell(Row, Column).ToString(); }
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            SingleSectorArea rhs = other as SingleSectorArea;
            if (rhs == null)
                return false;
            return rhs.Row == this.Row && rhs.Column == this.Column;
        }

        #endregion

        #region IComparable<SingleSectorArea> Members

        public int CompareTo(SingleSectorArea other)
        {
            // Orders by row first, then by column, so (row 0, column 5) sorts before (row 1,
            // column 0). SectorAreas relies on this order when it sorts.
            int ret = this.Row.CompareTo(other.Row);
            if (ret != 0)
                return ret;
            return this.Column.CompareTo(other.Column);
        }
        #endregion
    }

    public class MultiSectorArea : VesselAreaFilter
    {
        #region Constructor and Fields

        /// <summary>
        /// Holds the only state, and Json.NET serializes it because of JsonProperty even though it
        /// is private. Add keeps entries unique as judged by List.Contains.
        /// </summary>
        [JsonProperty]
        private List<Swell> _sectors = new List<Swell>();

        public MultiSectorArea()
        {
        }

        #endregion

        #region Add and Clear

        public void Add(Swell sector)
        {
            // A sector already present is ignored, so adding the same sector twice leaves one
            // entry.
            if (this._sectors.Contains(sector))
                return;
            this._sectors.Add(sector);
        }
        public void AddRange(IEnumerable<Swell> sectors)
        {
            foreach (Swell sector in sectors)
                this.Add(sector);
        }
        public void Add(SingleSectorArea sectorArea)
        {
            // The well is converted to a Swell, row first, so it goes through the same duplicate
            // check.
            this.Add(new Swell(sectorArea.Row, sectorArea.Column));
        }
        public void AddRange(IEnumerable<SingleSectorArea> sectorAreas)
        {
            foreach (SingleSectorArea sectorArea in sectorAreas)
                this.Add(sectorArea);
        }
        public void Clear()
        {
            _sectors.Clear();
        }

        #endregion

        #region Columns and Rows Used

        /// <summary>
        /// Get a list of all the columns used in Sectors sorted in ascending order.
        /// </summary>
        [JsonIgnore]
        public List<ColumnVesselArea> ColumnsUsed
        {
            get
            {
                // Columns 3, 1 and 3 in the sectors give [ColumnVesselArea(1),
                // ColumnVesselArea(3)]; no sectors give an empty list.
                Int32[] cols = (from s in this._sectors let col = s.ColumnZeroBased select col).Distinct().OrderBy(col => col).ToArray();
                ColumnVesselArea[] obs = (from col in cols select new ColumnVesselArea(col)).ToArray();
                return obs.ToList();
            }
        }

        /// <summary>
        /// Get a list of all the rows used in Sectors sorted in ascending order.
        /// </summary>
        [JsonIgnore]
        public List<RowVesselArea> RowsUsed
        {
            get
            {
                Int32[] rows = (from s in this._sectors let row = s.RowZeroBased select row).Distinct().OrderBy(row => row).ToArray();
                RowVesselArea[] obs = (from row in rows select new RowVesselArea(row)).ToArray();
                return obs.ToList();
            }
        }

        #endregion

        #region Grouping

        /// <summary>
        /// Return a new vessel area filter for each replicate.
        /// </summary>
        /// <param name="replicates">The list of replicates to group</param>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByReplicates(List<Replicate> replicates)
        {
            // Each replicate well is wrapped with new Swell(a) before the lookup, and only wells
            // in this area's list are kept.
            return base.BaseGroupByReplicate(replicates, a => this._sectors.Contains(new Swell(a)));
        }

        /// <summary>
        /// Return a vessel area for each unique column in the sector list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByColumn()
        {
            // The SortedDictionary yields groups in ascending column order, while sectors inside a
            // group keep their order from _sectors. Each group takes its name from the first
            // sector seen in that column.
            SortedDictionary<Int32, MultiSectorArea> groups = new SortedDictionary<int, MultiSectorArea>();
            foreach (Swell sector in _sectors)
            {
                Int32 col = sector.ColumnZeroBased;
                if (!groups.ContainsKey(col))
                    groups[col] = new MultiSectorArea() { OverrideName = "Column " + sector.ColumnString };
                groups[col].Add(sector);
            }
            return (from g in groups.Values.Cast<VesselAreaFilter>() select g);
        }

        /// <summary>
        /// Return a vessel area for each unique row in the sector list.
        /// </summary>
        public System.Collections.Generic.IEnumerable<VesselAreaFilter> GroupByRow()
        {
            // Works like GroupByColumn but groups by zero-based row, naming each group from
            // RowString.
            SortedDictionary<Int32, MultiSectorArea> groups = new SortedDictionary<int, MultiSectorArea>();
            foreach (Swell sector in _sectors)
            {
                Int32 row = sector.RowZeroBased;
                if (!groups.ContainsKey(row))
                    groups[row] = new MultiSectorArea() { OverrideName = "Row " + sector.RowString };
                groups[row].Add(sector);
            }
            return (from g in groups.Values.Cast<VesselAreaFilter>() select g);
        }

        #endregion

        #region SectorArray

        [JsonIgnore]
        public List<Swell> Sectors
        {
            // Returns the live list rather than a copy, so sectors added through it skip the
            // duplicate check in Add.
            get { return _sectors; }
        }

        [JsonIgnore]
        public List<SingleSectorArea> SectorAreas
        {
            get
            {
                // Builds a new list on each call and sorts it by row, then column, so its order
                // can differ from Sectors.
                List<SingleSectorArea> ilist = new List<SingleSectorArea>();
                foreach (Swell sector in this._sectors)
                    ilist.Add(new SingleSectorArea(sector));
                ilist.Sort();
                return ilist;
            }
        }

        #endregion

        #region Contains

        public override Boolean Contains(Swell sector)
        {
            return this._sectors.Contains(sector);
        }

        #endregion

        #region Properties

        public override Boolean IsGrouped
        {
            get
            {
                // Zero or one sector counts as not grouped.
                return this._sectors.Count > 1;
            }
        }

        public String OverrideName { get; set; }

        public override String Name
        {
            get
            {
                // A non-null OverrideName, as the grouping methods set, takes precedence.
                // Otherwise 0 sectors give "No sectors", 1 sector gives that sector's text, and 5
                // give "Set of 5 sectors".
                if (this.OverrideName != null)
                    return this.OverrideName;
                if (this._sectors.Count == 0)
                    return "No sectors";
                if (this._sectors.Count == 1)
                    return this._sectors.First().ToString();
                return String.Format("Set of {0} sectors", this._sectors.Count);
            }
        }
        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            MultiSectorArea rhs = other as MultiSectorArea;
            if (rhs == null)
                return false;
            // The lists are compared position by position, so the same sectors in a different
            // order are not equal.
            if (rhs._sectors.Count != this._sectors.Count)
                return false;
            for (int outer = 0; outer < this._sectors.Count; outer++)
                if (rhs._sectors[outer] != this._sectors[outer])
                    return false;
            return true;
        }

        #endregion
    }

    public class VesselAreaUnion : VesselAreaFilter
    {
        #region Fields

        /// <summary>
        /// The child filters, serialized through JsonProperty; Union appends them in call order.
        /// </summary>
        [JsonProperty]
        private List<VesselAreaFilter> _filters = new List<VesselAreaFilter>();

        public void Union(VesselAreaFilter filter)
        {
            // Null is rejected here so that Contains and Name need not check for it.
            if (filter == null)
                throw new ArgumentNullException("filter");
            this._filters.Add(filter);
        }

        #endregion

        #region Contains

        /// <summary>
        /// Return true if any of the filters in the union contain this sector
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            // Stops at the first child that contains the sector; an empty union contains nothing.
            foreach (VesselAreaFilter filter in this._filters)
                if (filter.Contains(sector))
                    return true;
            return false;
        }

        #endregion

        #region Properties

        public override String Name
        {
            get
            {
                // Child names are joined with " or ", so children named "X" and "Y" give "X or Y",
                // and no children give an empty string.
                IEnumerable<String> names = from f in this._filters select f.Name;
                return String.Join(" or ", names.ToArray());
            }
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            VesselAreaUnion rhs = other as VesselAreaUnion;
            if (rhs == null)
                return false;
            if (rhs._filters.Count != this._filters.Count)
                return false;
            // Children are compared in order with Object.Equals, which handles nulls and calls
            // each child's Equals override; the same children in another order are not equal.
            for (int outer = 0; outer < this._filters.Count; outer++)
                if (!Object.Equals(rhs._filters[outer], this._filters[outer]))
                    return false;
            return true;
        }

        #endregion
    }

    public class VesselAreaIntersection : VesselAreaFilter
    {
        #region Fields

        [JsonProperty]
        private List<VesselAreaFilter> _filters = new List<VesselAreaFilter>();

        public void Intersect(VesselAreaFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");
            this._filters.Add(filter);
        }

        #endregion

        #region Contains

        /// <summary>
        /// Return false if any of the filters in the intersection don't contain this sector
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            // Stops at the first child that rejects the sector; an empty intersection contains
            // every sector.
            foreach (VesselAreaFilter filter in this._filters)
                if (!filter.Contains(sector))
                    return false;
            return true;
        }

        #endregion

        #region Properties

        public override String Name
        {
            get
            {
                IEnumerable<String> names = from f in this._filters select f.Name;
                // Child names are joined with " and ", so "X" and "Y" give "X and Y", and no
                // children give an empty string.
                return String.Join(" and ", names.ToArray());
            }
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            VesselAreaIntersection rhs = other as VesselAreaIntersection;
            if (rhs == null)
                return false;
            if (rhs._filters.Count != this._filters.Count)
                return false;
            for (int outer = 0; outer < this._filters.Count; outer++)
                if (!Object.Equals(rhs._filters[outer], this._filters[outer]))
                    return false;
            return true;
        }

        #endregion
    }

    public class VesselAreaInverse : VesselAreaFilter
    {
        #region Constructor and Fields

        [JsonProperty]
        private VesselAreaFilter _filter;

        /// <summary>
        /// Leaves _filter null until Json.NET fills the JsonProperty field; other code has to use
        /// the public constructor, which requires a filter.
        /// </summary>
        [JsonConstructor]
        private VesselAreaInverse()
        {
            // Needed for JSON serialization
        }

        public VesselAreaInverse(VesselAreaFilter filter)
        {
            if (filter == null)
                throw new ArgumentNullException("filter");
            this._filter = filter;
        }

        #endregion

        #region Contains

        /// <summary>
        /// Return true if the inverted filter doesn't contain this sector
        /// </summary>
        public override Boolean Contains(Swell sector)
        {
            // Inverting EntireVesselArea excludes every well, and inverting EmptyVesselArea
            // includes every well.
            return !this._filter.Contains(sector);
        }
        #endregion

        #region Properties

        public override String Name
        {
            // Prefixes the inner name with "not ", and nested inverses repeat the prefix.
            get { return "not " + this._filter.Name; }
        }

        #endregion

        #region Object Overrides

        public override bool Equals(VesselAreaFilter other)
        {
            VesselAreaInverse rhs = other as VesselAreaInverse;
            if (rhs == null)
                return false;
            return Object.Equals(rhs._filter, this._filter);
        }

        #endregion
    }

    #endregion

    public static class VesselDescriptionProvider
    {
        #region GetRegionName

        public static string GetRegionName(VesselRegion region, VesselTypeTerminology type)
        {
            // Maps each VesselRegion to a display label. All and Sector ask the terminology for
            // the area name, passing true and false as the first argument respectively; any other
            // value throws ArgumentException.
            switch (region)
            {
                case VesselRegion.All: return "All " + type.GetImagableAreaName(true, false);
                case VesselRegion.Row: return "Single Row";
                case VesselRegion.Column: return "Single Column";
                case VesselRegion.Sector: return "Single " + type.GetImagableAreaName(false, false);
                case VesselRegion.Image: return "Single Image";
                case VesselRegion.Custom: return "Custom Region";
                case VesselRegion.PlateMapRegion: return "Plate Map Region";
                default:
                    throw new ArgumentException("region");
            }
        }

        #endregion
    }
}
