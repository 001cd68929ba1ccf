/*
 * Plate map item kinds; Description attributes supply display text, Sensor appearing as Indicator
 * and Compound having none.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public enum ItemTypeCode
    {
        [Description("Growth Condition")]
        GrowthCondition,
        [Description("Cell Type")]
        CellType,
        Compound,
        [Description("Indicator")]
        Sensor
    }
}
