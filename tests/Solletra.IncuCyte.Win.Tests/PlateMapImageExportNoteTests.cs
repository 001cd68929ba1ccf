using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.PlateMaps;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The Plate Map Image Export note, a label that grows downwards, is tall enough for all its lines in its own font.
    /// </summary>
    public class PlateMapImageExportNoteTests
    {
        [Fact]
        public void TheFontSizeNoteShowsAllItsLines()
        {
            using (var form = new ImageExportOptions(new Size(800, 533)))
            {
                Control note = form.Controls.Find("_fontSizeNote", true)[0];
                Size text = TextRenderer.MeasureText(note.Text, note.Font, new Size(note.ClientSize.Width, 0), TextFormatFlags.WordBreak);
                Assert.True(text.Height > 2 * note.Font.Height);
                Assert.True(text.Height <= note.ClientSize.Height);
            }
        }
    }
}
