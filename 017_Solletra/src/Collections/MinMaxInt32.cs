/*
 * Integer bound pair fixed at construction; the assert needs Max strictly above Min, so (3, 3)
 * fails.
 */
namespace Solletra.Collections
{
    public class MinMaxInt32
    {
        public MinMaxInt32(int aMin, int aMax)
        {
            SnAssert.IsTrue(aMax > aMin);

            Min = aMin;
            Max = aMax;
        }


        public int Min { get; private set; }
        public int Max { get; private set; }
    }
}
