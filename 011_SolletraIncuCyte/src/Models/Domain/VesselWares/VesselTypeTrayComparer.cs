using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class VesselTypeTrayComparer : IComparer<VesselTypeTray>
	{
		#region IComparer<VesselTypeTray> Members

		/// <summary>
		/// Orders by manufacturer, then category, then size; equal size gives 0 whatever the tray.
		/// </summary>
		public int Compare(VesselTypeTray x, VesselTypeTray y)
		{
			var xMan = x.VesselType.Manufacturer.Name;
			var yMan = y.VesselType.Manufacturer.Name;
			
			// Sorts alphabetically by manufacturer
			var manCompareResult = String.Compare(xMan, yMan);
			if (manCompareResult != 0) return manCompareResult;
			
			// Orders by vessel type
			var xIndex = GetVesselTypeIndex(x.VesselType.TypeCode);
			var yIndex = GetVesselTypeIndex(y.VesselType.TypeCode);
			// Indexes are 0 to 4, so subtraction cannot overflow.
			var typeResult = xIndex - yIndex;
			if (typeResult != 0) return typeResult;

			// Sorts by size within type
			if (x.VesselType.IsWellVesselType && y.VesselType.IsWellVesselType)
			{
				// Convert from string (number of wells) to Int16 so it sorts by metric
				var xInt = Convert.ToInt16(x.Metric.DisplayValue);
				var yInt = Convert.ToInt16(y.Metric.DisplayValue);
				var zresult = xInt - yInt;
				if (zresult != 0) return zresult;
			}
			else if (x.VesselType.IsSectorVesselType && y.VesselType.IsSectorVesselType)
			{
				// Growth area is rounded for display, so 24.6 and 25.4 both become 25 and compare
				// equal.
				var xInt = Convert.ToInt16(x.Metric.DisplayValue);
				var yInt = Convert.ToInt16(y.Metric.DisplayValue);
				var zresult = xInt - yInt;
				if (zresult != 0) return zresult;
			}

			// Just let it fall through here--tray type doesn't matter.
			
			return 0;
		}

		/// <summary>
		/// Unknown categories get 0 and sort before plates.
		/// </summary>
		private int GetVesselTypeIndex(VesselTypeCategoryCode code)
		{
			switch (code)
			{
				case VesselTypeCategoryCode.Plate:
					return 1;
				case VesselTypeCategoryCode.Flask:
					return 2;
				case VesselTypeCategoryCode.Dish:
					return 3;
				case VesselTypeCategoryCode.Slide:
					return 4;
				default:
					return 0;
			}
		}

		#endregion
	}
}
