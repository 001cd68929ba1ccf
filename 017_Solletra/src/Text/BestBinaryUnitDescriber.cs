namespace Solletra.Text
{
    /// <summary>
    /// A quantity scaled to the unit that keeps it readable, e.g. 1.5 "MB".
    /// </summary>
    public class BestUnitDescription
    {
        public BestUnitDescription(double value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        public double Value { get; private set; }

        public string Unit { get; private set; }
    }

    /// <summary>
    /// Describes a byte count in the largest binary unit (steps of 1024) that leaves a value of at
    /// least 1; counts below 1024 stay in bytes.
    /// </summary>
    public class BestBinaryUnitDescriber
    {
        private static readonly string[] Units = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        public BestUnitDescription Describe(double bytes)
        {
            double value = bytes;
            int unit = 0;
            while (System.Math.Abs(value) >= 1024 && unit < Units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return new BestUnitDescription(value, Units[unit]);
        }
    }
}
