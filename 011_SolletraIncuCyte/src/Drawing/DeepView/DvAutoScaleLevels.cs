/*
 * Holds a low and high autoscale level pair that Json.NET can rebuild through its constructor.
 */
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvAutoScaleLevels
    {
        public float Low;
        public float High;

        [JsonConstructor]
        public DvAutoScaleLevels(float low, float high)
        {
            Low = low;
            High = high;
        }
    }
}
