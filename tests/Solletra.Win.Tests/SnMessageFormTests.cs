/*
 * Checks the layout that SnMessageForm.CreateForMessage gives a long message: its single label
 * must be tall enough for all the wrapped lines, must sit above the accept button, and the button
 * must fit inside the client area.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.Win.Forms;
using Xunit;

namespace Solletra.Win.Tests
{
    public class SnMessageFormTests
    {
        /// <summary>A message longer than one line wraps in a label tall enough for all its lines, above the buttons.</summary>
        [Fact]
        public void ALongMessageShowsAllItsLines()
        {
            string text = "Deleting the Analysis will permanently remove all of its results. If the Analysis is still running, then it will no longer process newly-scanned images. Are you sure you want to permanently delete the Analysis?";
            using (var form = SnMessageForm.CreateForMessage(text, "Delete Analysis?", MessageButton.YesNo, MessageIcon.Question))
            {
                Label label = form.Controls.OfType<Label>().Single();
                // Asking for the preferred size at the label's own width and a height of 0 gives
                // the height that wrapping at that width needs.
                Assert.True(label.GetPreferredSize(new Size(label.Width, 0)).Height <= label.Height);
                // AcceptButton is an IButtonControl, so it is cast to Control to read its
                // position.
                Assert.True(label.Bottom <= ((Control)form.AcceptButton).Top);
                Assert.True(((Control)form.AcceptButton).Bottom <= form.ClientSize.Height);
            }
        }
    }
}
