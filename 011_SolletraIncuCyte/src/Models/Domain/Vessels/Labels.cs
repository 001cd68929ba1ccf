/*
 * Bit flags for vessel label content; None is zero and every other value is a distinct single bit,
 * so CellType | Name equals 0x3.
 */
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
    [Flags]
    public enum Labels
    {
        None = 0,
        
        CellType = 0x00000001,
        Name = 0x00000002,
        Passage = 0x00000004,
        Metric = 0x00000008,
        NoMetric = 0x00000010,
        NotificationMailTo = 0x00000020,
        NotificationValue = 0x00000040,
        NotificationMetricType = 0x00000080,
        MetricLabel = 0x000000100,
        AutoNumber = 0x00000200,
        Phase = 0x00000400,
        Metrics = 0x00000800,
    }
}
