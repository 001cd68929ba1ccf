using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D20: a number typed into the definition editor's Threshold box reaches the definition; text that is
    /// no number gives the program's own message and the box goes back to the last valid value.
    /// </summary>
    public class ThresholdTypingTests
    {
        [Fact]
        public void TypedThresholdReachesTheDefinition()
        {
            var messages = new Mock<IGeneralMessageService>();
            ServiceContainer.Default.RegisterService(messages.Object);
            var parms = new ColorSegmentationEngDef(ColorSegmentationTypeCode.FixedThreshold, 0, 2f);
            using (var form = new Form())
            using (var editor = new FixedThresoldSegmentationEditorControl())
            {
                var elsewhere = new TextBox();
                editor.LoadContext(parms);
                form.Controls.AddRange(new Control[] { editor, elsewhere });
                form.Show();
                var box = editor.Controls.OfType<SnSpinEdit>().Single().Controls.OfType<NumericUpDown>().Single();
                var entry = box.Controls.OfType<TextBox>().Single();

                entry.Focus();
                entry.Text = "800";
                Assert.Equal(800f, parms.BackgroundThreshold1);

                entry.Text = "1-2";
                elsewhere.Focus();
                messages.Verify(m => m.InvalidInputReverted(It.IsAny<object>()), Times.Once());
                Assert.Equal(800m, decimal.Parse(entry.Text));
                Assert.Equal(800f, parms.BackgroundThreshold1);
            }
        }
    }
}
