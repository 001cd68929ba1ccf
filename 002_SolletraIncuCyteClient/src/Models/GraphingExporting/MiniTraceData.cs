/*
 * Plain data for a small time-keyed trace, with optional colour and two optional upper-corner
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public struct MiniTraceData
    {
        public IDictionary<DateTime, double> Values;
        public Color? Color;

        public double? UpperLeftValue;
        public double? UpperRightValue;
    }
}
