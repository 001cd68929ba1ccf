/*
 * Gives each tray a comparable size measure. Well vessel types use well count, which is grid
 * height times width; sector vessel types use growth area. Each metric supplies a display string,
 * a float for sorting and a same-kind match test. VesselTypeMetricUiSorter wraps these as an
 * equality comparer so that equal metrics can be grouped or deduplicated.
 */
using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public abstract class VesselTypeMetric
	{
		protected VesselTypeMetric()
		{
		}

		public abstract string DisplayValue { get; }

		public override string ToString()
		{
			return DisplayValue;
		}

		public abstract float SortValue { get; }

		public abstract bool Matches(VesselTypeMetric m);

		
	}

	public class WellVesselTypeMetric : VesselTypeMetric
	{
		public WellVesselTypeMetric(WellVesselType vt)
		{
			VesselType = vt;
		}
		public WellVesselType VesselType { get; private set; }

		public override string DisplayValue
		{
			get { return String.Format("{0}", WellCount); }
		}

		private int WellCount
		{
			get
			{
				// Example: a grid 8 high and 12 wide gives 96.
				return VesselType.SizeInSwells.Height * VesselType.SizeInSwells.Width;
			}
		}

		public override float SortValue
		{
			get { return WellCount; }
		}

		public override bool Matches(VesselTypeMetric m)
		{
			var m2 = m as WellVesselTypeMetric;
			// Grid sizes are compared whole. Two grids with equal counts but different shapes, 8
			// by 12 and 12 by 8, do not match even though both display 96.
			return m2 != null && VesselType.SizeInSwells == m2.VesselType.SizeInSwells;
		}
	}

	public class SectorVesselTypeMetric : VesselTypeMetric
	{
		public SectorVesselTypeMetric(SectorVesselType vt)
		{
			VesselType = vt;
		}
		public SectorVesselType VesselType { get; private set; }
		public override string DisplayValue
		{
			get
			{
				// Rounds to a whole number using round-half-to-even, so 24.5 shows 24 and 25.5
				// shows 26. SortValue keeps the unrounded area.
				return String.Format("{0}", Math.Round(VesselType.GrowthArea));
			}
		}

		public override float SortValue
		{
			get { return VesselType.GrowthArea; }
		}

		public override bool Matches(VesselTypeMetric m)
		{
			var m2 = m as SectorVesselTypeMetric;
			// Uses exact float equality, so areas that differ slightly do not match even when
			// their rounded display values are the same.
			return m2 != null && VesselType.GrowthArea == m2.VesselType.GrowthArea;
		}
	}

	public class VesselTypeMetricUiSorter : IEqualityComparer<VesselTypeMetric>
	{
		public bool Equals(VesselTypeMetric x, VesselTypeMetric y)
		{
			// Both are null, return true
			if (x == null && y == null) return true;
			// After the both-null case, a single null is unequal. Otherwise Matches decides, and
			// it returns false between a well metric and a sector metric.
			if (x == null || y == null) return false;

			// Both not null, compare
			return x.Matches(y);
		}

		public int GetHashCode(VesselTypeMetric obj)
		{
			if (obj == null) return 0;
			// Hashing by SortValue stays consistent with Matches: equal grids give equal counts,
			// and equal areas give equal floats.
			return obj.SortValue.GetHashCode();
		}

	}
}
