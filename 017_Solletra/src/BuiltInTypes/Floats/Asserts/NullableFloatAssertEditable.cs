/*
 * Wraps a nullable float whose setter first calls AssertEditable on the injected object, so every
 * write passes that check while reads do not.
 */
namespace Solletra.BuiltInTypes.Floats.Asserts
{
    public class NullableFloatAssertEditable
    {
        private IAssertEditable AssertEditable;
        private float? _value;

        public NullableFloatAssertEditable(IAssertEditable aAssertEditable, float? aVal = null)
        {
            SnAssert.NotNull(aAssertEditable);

            AssertEditable = aAssertEditable;
            _value = aVal;
        }


        public float? Value
        {
            get {  return _value; }
            set
            {
                // Runs before the assignment, so if the check throws, the stored value stays
                // unchanged.
                AssertEditable.AssertEditable();

                _value = value;
            }
        }
    }
}
