using System;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Estimating
{
    /// <summary>
    /// Estimated size of the created database, built from filtered and unfiltered table sizes.
    /// </summary>
    public class CreateIncuCyteDbSdfSizeEstimate
    {
        //Calculated_UnfilteredTablesSize_bytes == null if we haven't calculated it
        public long? Calculated_UnfilteredTablesSize_bytes;
        public long Calculated_FilteredTablesSize_bytes;


        public long RealisticTotal_bytes
        {
            get
            {
                // Unfiltered tables that have not been calculated count as zero.
                long calced = Calculated_FilteredTablesSize_bytes + Calculated_UnfilteredTablesSize_bytes.GetValueOrDefault();
                return ScaleCalculatedToObserved(calced);
            }
        }


        /// <summary>
        ///     Observations suggest that the estimate is about 2.5x smaller than the real thing,
        ///     so a 250% coefficient is applied to all estimates, rounded to a multiple of 8192 bytes.
        ///     (this must not change, otherwise both estimates would need to be supported)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public long ScaleCalculatedToObserved(long value)
        {
            // Example: a calculated 10,000 becomes 25,000 and is then passed to a multiple of
            // 8192; changing either factor changes every stored estimate.
            return SnMath.ToBestMultipleL( Convert.ToInt64(value * 2.5), 8192L);
        }
    }
}
