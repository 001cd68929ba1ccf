using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The lists built on CustomTree (the Deep View's Image Metrics drop-down among them) show
    /// their entries when painted as Mono paints a tree.
    /// </summary>
    public class CustomTreeDrawTests
    {
        [Fact]
        public void PaintedTreeShowsItsEntries()
        {
            using (var form = new Form { Size = new Size(300, 200) })
            {
                var tree = new CustomTree { Dock = DockStyle.Fill, BackColor = Color.FromArgb(51, 56, 59), ForeColor = Color.LightGray };
                form.Controls.Add(tree);
                form.CreateControl();
                tree.LoadContext(new[] { ColorSegmentationTypeCode.FixedThreshold, ColorSegmentationTypeCode.Adaptive }.Select(c => c.ToColorSegmentationType()), true);
                tree.ExpandAll();

                using (var bitmap = new Bitmap(tree.Width, tree.Height))
                {
                    tree.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                    // Entries are light text on the tree's dark colour, with no white boxes behind them.
                    int inked = 0, white = 0;
                    for (int x = 0; x < bitmap.Width; x++)
                        for (int y = 0; y < bitmap.Height; y++)
                        {
                            Color c = bitmap.GetPixel(x, y);
                            if (c.GetBrightness() > 0.5f)
                                inked++;
                            if (c.ToArgb() == Color.White.ToArgb())
                                white++;
                        }
                    Assert.True(inked > 20, "drawn pixels: " + inked);
                    Assert.Equal(0, white);
                }
            }
        }
    }
}
