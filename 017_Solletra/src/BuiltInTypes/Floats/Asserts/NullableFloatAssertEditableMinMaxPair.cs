/*
 * Groups a minimum and a maximum nullable float, each routing writes through the same
 * IAssertEditable check; nothing here enforces that Min stays at or below Max.
 */
namespace Solletra.BuiltInTypes.Floats.Asserts
{
    public class NullableFloatAssertEditableMinMaxPair
    {
        public NullableFloatAssertEditableMinMaxPair(IAssertEditable aAssertEditable, float? aMin = null, float? aMax = null)
        {
            Min = new NullableFloatAssertEditable(aAssertEditable, aMin);
            Max = new NullableFloatAssertEditable(aAssertEditable, aMax);
        }


        public NullableFloatAssertEditable Min { get; private set; }
        public NullableFloatAssertEditable Max { get; private set; }
    }

}
