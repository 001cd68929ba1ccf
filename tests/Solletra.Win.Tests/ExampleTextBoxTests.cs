using System.Windows.Forms;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.Win.Tests
{
    public class ExampleTextBoxTests
    {
        // The plate map's custom label box: cleared while the user is in it, what the user then
        // types is the label, without the grey hint in front.
        [Fact]
        public void ClearingTheFocusedBoxLeavesNoHintToTypeInto()
        {
            using (var form = new Form())
            {
                var box = new ExampleTextBox { ExampleText = "(Enter custom label)" };
                form.Controls.Add(box);
                form.Show();
                box.Focus();
                Application.DoEvents();

                box.FinalText = "";
                box.Text += "A1";

                Assert.Equal("A1", box.FinalText);
            }
        }
    }
}
