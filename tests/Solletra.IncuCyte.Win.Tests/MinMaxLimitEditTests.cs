using Moq;
using Solletra.BuiltInTypes.Floats.Asserts;
using Solletra.IncuCyte.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A min or max limit edited in a definition editor's filter is in the definition's limits pair
    /// when the editor tells its owner of the change.
    /// </summary>
    public class MinMaxLimitEditTests
    {
        [Fact]
        public void TheOwnerIsToldOfAnEditedMinimumAfterItIsStored()
        {
            using (var filter = new MinMaxEditor())
            {
                var area = new NullableFloatAssertEditableMinMaxPair(new Mock<IAssertEditable>().Object);
                var area2 = new NullableFloatAssertEditableMinMaxPair(new Mock<IAssertEditable>().Object);
                float? seen = null, seen2 = null;
                var helper = new ProcDefImageChannelEditorHelper(null, () => seen = area.Min.Value);
                var helper2 = new ProcDefs.ProcDefImageChannelEditorHelper(null, () => seen2 = area2.Min.Value);
                filter.LoadContext(null, null, false);
                filter.EditorChanged += () => helper.MinMaxEditorChange(filter, area);
                filter.EditorChanged += () => helper2.MinMaxEditorChange(filter, area2);

                filter.MinCheck.Checked = true;
                filter.Min.SetFloat(40f);

                Assert.Equal(40f, seen);
                Assert.Equal(40f, seen2);
            }
        }
    }
}
