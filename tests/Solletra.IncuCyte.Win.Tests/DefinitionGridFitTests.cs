using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Manage's Analysis Definitions grid ends inside its page, with no page scroll bar, also after the
    /// page shrinks (the navigation header shown, a smaller window).
    /// </summary>
    public class DefinitionGridFitTests
    {
        [Fact]
        public void TheDefinitionGridFitsThePageAlsoAfterAResize()
        {
            using (var form = new Form { ClientSize = new Size(1428, 838) })
            {
                var page = new ProcDefGrid { Dock = DockStyle.Fill };
                form.Controls.Add(page);
                form.Show();
                Application.DoEvents();
                var grid = page.Controls.OfType<GridControl>().Single();

                form.ClientSize = new Size(1296, 618);
                Application.DoEvents();
                Assert.InRange(grid.Bottom, 600, 618);
                Assert.Equal(1296, grid.Width);
                Assert.False(page.VerticalScroll.Visible);
            }
        }
    }
}
