/*
 * Min/max range for color scaling; the parameterless constructor leaves both at zero.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvColorRange
    {
        public float Min;
        public float Max;

        public DvColorRange() {}
        public DvColorRange(float min, float max)
        {
            Min = min;
            Max = max;
        }
    }
}
