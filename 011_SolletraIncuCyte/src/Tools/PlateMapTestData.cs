/*
 * Builds deterministic plate-map test fixtures. The factory derives growth conditions, cell types,
 * compounds and their well wrappers from an integer index, and generates row-major grids of wells.
 * PlateMapTestData creates one item of each kind per index from 0 to count-1 and keeps them in
 * index-keyed dictionaries. PlateMapTestDataUser pushes those well items into any IAddWellItem
 * sink. It then checks that a set of wells all carry the same values, and that those values match
 * the full test set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;

namespace Solletra.IncuCyte.Tools
{
	public class PlateMapTestDataFactory
	{
	    public GrowthCondition CreateGrowthCondition(int index)
	    {
            // The colour comes from the index as a raw ARGB value, so index 3 gives alpha 0, red
            // 0, green 0 and blue 3, and index 0 is fully transparent black.
            return new GrowthCondition(CreateGrowthConditionDescription(index),
                                       CreateGrowthConditionDisplayName(index),
                                       Color.FromArgb(index));
	    }

	    public string CreateGrowthConditionDescription(int index)
	    {
	        return CreateDescription("gc", index);
	    }

	    public string CreateGrowthConditionDisplayName(int index)
	    {
	        return CreateDisplayName("gc", index);
	    }

	    public CellType CreateCellType(int index)
	    {
	        return new CellType(CreateCellTypeDescription(index),
                                CreateCellTypeDisplayName(index),
                                Color.FromArgb(index));
	    }

	    public string CreateCellTypeDescription(int index)
	    {
	        return CreateDescription("ct", index);
	    }

	    public string CreateCellTypeDisplayName(int index)
	    {
	        return CreateDisplayName("ct", index);
	    }

	    public WellCellType CreateWellCellType(CellType ct, int index)
	    {
	        // The index is passed for both numeric arguments, and the unit text is derived from
	        // it, e.g. index 2 gives "ctunits2".
	        return new WellCellType(ct, index, index, "ctunits" + index);
	    }

	    public Compound CreateCompound(int index)
	    {
            return new Compound(CreateCompoundDescription(index),
                                CreateCompoundDisplayName(index),
                                Color.FromArgb(index));
	    }

	    public string CreateCompoundDescription(int index)
	    {
	        return CreateDescription("c", index);
	    }

	    public string CreateCompoundDisplayName(int index)
	    {
	        return CreateDisplayName("c", index);
	    }

	    public WellCompound CreateWellCompound(Compound c, int index)
	    {
	        // The index becomes the float amount, so index 5 gives 5.0 with units "cunits5".
	        return new WellCompound(c, (float)index, "cunits" + index);
	    }

	    public string CreateDescription(string itemTypeDescription, int index)
	    {
	        // For prefix "gc" and index 7 this gives "gc7".
	        return string.Format("{0}{1}", itemTypeDescription, index);
	    }

	    public string CreateDisplayName(string itemTypeDescription, int index)
	    {
	        // For prefix "gc" and index 7 this gives "gcdn7", which keeps display names distinct
	        // from descriptions.
	        return string.Format("{0}dn{1}", itemTypeDescription, index);
	    }

        public List<Well> CreateWells(int rowCount, int columnCount)
        {
            var wells = new List<Well>(rowCount * columnCount);
            List<Point> points = CreatePoints(rowCount, columnCount);
            foreach (var pt in points)
            {
                // Point stores the column in X and the row in Y, so Y is passed first to give row
                // then column.
                wells.Add(new Well(pt.Y, pt.X));
            }
            return wells;
        }

        public List<Swell> CreateSwells(int rowCount, int columnCount)
        {
            var swells = new List<Swell>(rowCount * columnCount);
            var points = CreatePoints(rowCount, columnCount);
            foreach (var pt in points)
            {
                swells.Add(new Swell(pt.Y, pt.X));
            }
            return swells;
        }

        private List<Point> CreatePoints(int rowCount, int columnCount)
	    {
            // A negative product of the counts makes this constructor throw
            // ArgumentOutOfRangeException; a zero count yields an empty list.
            var points = new List<Point>(rowCount * columnCount);
            foreach (int r in Enumerable.Range(0, rowCount))
            {
                foreach (int c in Enumerable.Range(0, columnCount))
                {
                    // Points are produced row-major; for 2 rows and 3 columns the order is
                    // (r0,c0), (r0,c1), (r0,c2), (r1,c0), (r1,c1), (r1,c2).
                    var pt = new Point(c, r);
                    points.Add(pt);
                }
            }
            return points;
	    }

	}

    public class PlateMapTestData
    {
        public PlateMapTestDataFactory Factory { get; private set; }

        public IEnumerable<WellItem> AllWellItems
        {
            get
            {
                // For some reason when I call Cast<I>, where I is an WellItemMap<T>.Item<T> interface, it does not compile
                IEnumerable<WellItem> wgcs = WellGrowthConditions.Values.Cast<WellItem>().Select(i => i);
                // The identity Select only re-types the sequence; the three kinds are concatenated
                // as growth conditions, then cell types, then compounds.
                IEnumerable<WellItem> wcts = WellCellTypes.Values.Cast<WellItem>().Select(i => i);
                IEnumerable<WellItem> wcs = WellCompounds.Values.Cast<WellItem>().Select(i => i);
                return wgcs.Concat(wcts.Concat(wcs));
            }
        }

        public PlateMapTestData(int count)
        {
            Factory = new PlateMapTestDataFactory();
            GrowthConditions = new Dictionary<int, GrowthCondition>();
            CellTypes = new Dictionary<int, CellType>();
            Compounds = new Dictionary<int, Compound>();
            WellGrowthConditions = new Dictionary<int, WellGrowthCondition>();
            WellCellTypes = new Dictionary<int, WellCellType>();
            WellCompounds = new Dictionary<int, WellCompound>();

            // Every index gets one growth condition, one cell type and one compound, each with its
            // well wrapper, all stored under the same key j.
            foreach (int j in Enumerable.Range(0, count))
            {
                GrowthCondition gc = CreateGrowthCondition(j);
                CreateWellGrowthCondition(gc, j);

                CellType ct = CreateCellType(j);
                CreateWellCellType(ct, j);

                Compound c = CreateCompound(j);
                CreateWellCompound(c, j);
            }
        }

        #region Growth Conditions

        public Dictionary<int, GrowthCondition> GrowthConditions;

	    private GrowthCondition CreateGrowthCondition(int index)
	    {
	        GrowthCondition gc = Factory.CreateGrowthCondition(index);
	        GrowthConditions[index] = gc;
	        return gc;
	    }

        private void CreateWellGrowthCondition(GrowthCondition gc, int index)
        {
            // The growth condition wrapper takes only the condition, unlike the other two kinds,
            // which also take the index.
            var wgc = new WellGrowthCondition(gc);
            WellGrowthConditions[index] = wgc;
        }

        #endregion

        #region Cell Types
        public Dictionary<int, CellType> CellTypes;

        private CellType CreateCellType(int index)
        {
            CellType ct = Factory.CreateCellType(index);
            CellTypes[index] = ct;
            return ct;
        }

        private void CreateWellCellType(CellType ct, int index)
        {
            WellCellType wct = Factory.CreateWellCellType(ct, index);
            WellCellTypes[index] = wct;
        }

        #endregion

        #region Compounds
        public Dictionary<int, Compound> Compounds;

        private Compound CreateCompound(int index)
        {
            Compound c = Factory.CreateCompound(index);
            Compounds[index] = c;
            return c;
        }

        private void CreateWellCompound(Compound c, int index)
        {
            var wc = Factory.CreateWellCompound(c, index);
            WellCompounds[index] = wc;
        }

        #endregion

        #region Dictionaries

        /// <summary>
        /// These three maps are the source for both AllWellItems and PlateMapTestDataUser, so
        /// changing their contents changes what both compare against.
        /// </summary>
        public Dictionary<int, WellGrowthCondition> WellGrowthConditions;
        public Dictionary<int, WellCellType> WellCellTypes;
        public Dictionary<int, WellCompound> WellCompounds;

        #endregion

    }

    public class PlateMapTestDataUser
    {
        public PlateMapTestData Data { get; private set; }

        public PlateMapTestDataUser(PlateMapTestData theData)
        {
            Data = theData;
        }

        public PlateMapTestDataUser(int count)
        {
            Data = new PlateMapTestData(count);
        }

        /// <summary>
        /// Adds the items in the same kind order that AllWellItems uses.
        /// </summary>
        public void AddAllWellItems(IAddWellItem sink)
        {
            AddAllWellGrowthConditions(sink);
            AddAllWellCellTypes(sink);
            AddAllWellCompounds(sink);
        }

        public void AddAllWellGrowthConditions(IAddWellItem sink)
        {
            foreach (var wgc in Data.WellGrowthConditions.Values)
            {
                sink.Add(wgc);
            }
        }

        public void AddAllWellCellTypes(IAddWellItem sink)
        {
            foreach (var wct in Data.WellCellTypes.Values)
            {
                sink.Add(wct);
            }
        }

        public void AddAllWellCompounds(IAddWellItem sink)
        {
            foreach (var wc in Data.WellCompounds.Values)
            {
                sink.Add(wc);
            }
        }

        public bool AllHaveEqualValues(IEnumerable<Well> wells)
        {
            // It might seem wasteful to convert this to a List when it is already a list, but
            // we do it b/c we want to remove the first element from the list (and a regular
            // IList<> interface does not provide access to RemoveAt).
            List<Well> wellList = wells.ToList();
            // An empty sequence throws ArgumentOutOfRangeException here; a single well has nothing
            // to compare against and returns true.
            var w1 = wellList[0];
            wellList.RemoveAt(0);
            foreach (Well w2 in wellList)
            {
                if (!w1.HasEqualValues(w2))
                    return false;
            }
            return true;
        }

        public bool HasAllTestDataWellItems(IEnumerable<Well> wells)
        {
            bool allHaveEqualItemValues = AllHaveEqualValues(wells);
            // In the above code, we check to make sure that all of the items have equal values.
            // We want to check that these values equal the test data's item values too.
            // We test it with all values from only the first item with values because if all items
            // have equal values and we know the first set of values equals our reference set of
            // values, then really all of the items' values equal the reference values (represented
            // here by Data.AllWellItems).
            IEnumerable<WellItem> w1WellItems = wells.First().Items;
            IEnumerable<WellItem> refWellItems = Data.AllWellItems;
            // Both checks are computed before being combined, and the sequence is enumerated more
            // than once, so wells must be non-empty and repeatable.
            bool allEqualTestData = WellItem.AreEqualItems(w1WellItems, refWellItems);
            return (allHaveEqualItemValues && allEqualTestData);
        }
    }
}
