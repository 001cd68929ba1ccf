/*
 * A mutable value range and date range for a vessel graph axis, stored exactly as set.
 */
using System;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class VesselGraphAxis
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
