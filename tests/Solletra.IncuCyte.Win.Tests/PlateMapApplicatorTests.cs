/*
 * Checks that the cell type dialog applies a passage that was typed but not yet committed. The
 * text is put into the passage spinner's inner box while that box has focus. ApplyToPlateMap then
 * runs on a 2×3 map with one loaded well, and the passage and cell types are read back from the
 * map's applied report.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.PlateMaps;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The plate map editor's cell type dialog puts the passage the user types
    /// into the wells, without the box losing focus first.
    /// </summary>
    public class PlateMapApplicatorTests
    {
        [Fact]
        public void TypedPassageIsApplied()
        {
            var cells = new CellType("A549", "A549", Color.Yellow);
            using (var dialog = new CellTypeApplicator(cells, 5000, 1000, new[] { new Point(0, 0) }, SystemFonts.DefaultFont, 1000))
            {
                dialog.Show();
                Type(dialog, "_passageBox", "3");
                var map = new PlateMap(2, 3);
                map.WellSetEditor.LoadWells(new[] { new Swell(0, 0) });
                dialog.ApplyToPlateMap(map);

                var report = map.GetAppliedCellTypePassageReport();
                Assert.Equal("A549", report.CellTypes);
                Assert.Equal(3, report.Passage);
            }
        }

        /// <summary>
        /// Focuses the first child control of the named private SpinEdit and sets its text, so the
        /// value is typed but no focus change has committed it; a wrong field name makes GetField
        /// return null and the call throw.
        /// </summary>
        private static void Type(Form dialog, string box, string text)
        {
            var edit = (SpinEdit)dialog.GetType().GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
            var inner = edit.Controls[0];
            inner.Focus();
            inner.Text = text;
        }
    }
}
