/*
 * Holds a zoom level that is always clamped to the range 0 to 9, with 0 as the default.
 */
using System;

namespace Solletra.IncuCyte.Drawing
{
    public class IncuCyteZoomLevel
    {
        public const int Min = 0;
        public const int Max = 9;
        public const int Default = Min;

        public IncuCyteZoomLevel()
            : this(Default)
        {
        }

        public IncuCyteZoomLevel(int val)
        {
            // Goes through the property setter, so the constructor clamps too: new
            // IncuCyteZoomLevel(12) stores 9.
            this.ValueZeroBased = val;
        }

        private int _value;

        public int ValueZeroBased
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = CoerceWithinRange(value);
            }
        }
        /// <summary>
        /// Raises the value to Min first, then lowers it to Max. For example, -3 becomes 0 and 5
        /// stays 5.
        /// </summary>
        private int CoerceWithinRange(int val)
        {
            val = CoerceUpToMin(val);

            val = CoerceDownToMax(val);

            return val;
        }
        private int CoerceUpToMin(int val)
        {
            val = Math.Max(val, Min);
            return val;
        }
        private int CoerceDownToMax(int val)
        {
            val = Math.Min(val, Max);

            return val;
        }
    }
}
