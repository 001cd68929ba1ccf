using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The export preview's message dialog follows the cursor only while a left press drags it.
    /// </summary>
    public class OverlayWindowDragTests
    {
        [Fact]
        public void ReleasingTheRightButtonLeavesTheDialogWhereItIs()
        {
            using (var overlay = new OverlayWindow { Location = new Point(100, 60), Size = new Size(356, 37) })
            {
                overlay.HandleMouseUp(MouseButtons.Right, new Point(150, 80));
                overlay.HandleMouseMove(MouseButtons.None, new Point(300, 200));

                Assert.Equal(new Point(100, 60), overlay.Location);
            }
        }
    }
}
