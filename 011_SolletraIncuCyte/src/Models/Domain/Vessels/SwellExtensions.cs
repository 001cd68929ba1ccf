/*
 * Counts swells into a readable phrase, and adds a new Swell to a list from raw row and column
 * indexes. The row and column go through Swell's range check.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
	public static class SwellExtensions 
	{
		/// <summary>
		///	returns e.g. '30 swells'
		/// </summary>
		/// <param name="area"></param>
		public static string SwellDescription(this IEnumerable<Swell> area, string descriptionWord) 
		{
			// Count enumerates the whole sequence once.
			int swellCount = area.Count();
			// A count of 1 gives "1 swell". Counts of 0 and 30 give "0 swells" and "30 swells".
			string plural = (swellCount == 1) ? "" : "s";
		
			return string.Format("{0} {1}{2}", swellCount, descriptionWord, plural);		
		}

        public static void AddSwell(this List<Swell> list, int rowIndex, int columnIndex)
        {
            list.Add(new Swell(rowIndex, columnIndex));
        }    
	}
}
