/*
 * Opens plate designers and checks their layout and their saving. The first test saves a new 8 x
 * 12 plate map to a temporary file, opens a standalone designer on it and compares control bounds
 * after a message pump. The second loads a scan vessel from an XML fixture in a sibling test
 * project and gives its map actioneer a file name and an edit. It sends Ctrl+S through the
 * protected key handler and checks that the edit was taken up and that no file appeared.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Moq;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.PlateMaps;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// An ATP plate map's designer keeps its lists beside the plate, and the indicators' guide, a label that
    /// grows downwards, shows all its text inside the window. A vessel's designer keeps its map for the vessel on Ctrl+S.
    /// </summary>
    public class PlateDesignerAtpTests
    {
        [Fact]
        public void TheListsStayBesideThePlateAndTheGuideShowsWhole()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".platemap");
            try
            {
                new PlateMap(8, 12, true).Save(path);
                using (var designer = PlateDesigner.CreateStandalone(path))
                {
                    designer.Show();
                    Application.DoEvents();

                    Control compounds = designer.Controls.Find("_compoundsGroupControl", true)[0];
                    Control plate = designer.Controls.Find("_plateDesignerPanelControl", true)[0];
                    Control guide = designer.Controls.Find("_sensorsGuideLabelControl", true)[0];
                    Assert.True(compounds.Right <= plate.Left && plate.Top < compounds.Bottom);
                    Assert.True(guide.Visible && guide.Bottom <= guide.Parent.ClientSize.Height && guide.Right <= plate.Left);
                    // A height of 0 with WordBreak measures the text wrapped to the label's client
                    // width, giving the height the label must show.
                    var text = TextRenderer.MeasureText(guide.Text, guide.Font, new System.Drawing.Size(guide.ClientSize.Width, 0), TextFormatFlags.WordBreak);
                    Assert.True(text.Height <= guide.ClientSize.Height);
                }
            }
            finally
            {
                // This runs even when an assertion fails, so no temporary map is left behind.
                File.Delete(path);
            }
        }

        [Fact]
        public void CtrlSInAVesselsDesignerKeepsTheMapForTheVesselInsteadOfWritingItsFile()
        {
            // CodeBase is a URI; LocalPath makes it a file path. The fixture is sought four
            // folders up from the assembly's folder.
            var dir = Path.GetDirectoryName(new System.Uri(GetType().Assembly.CodeBase).LocalPath);
            var xml = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "..", "Solletra.IncuCyte.Client.Tests", "Models", "TwoColourScanVessel.xml"));
            // The fixture text is wrapped in a Value element to match the root the serializer is
            // told to expect.
            var vessel = new ScanVessel((ScanVesselState)new XmlSerializer(typeof(ScanVesselState), new XmlRootAttribute("Value")).Deserialize(new StringReader("<Value>" + xml + "</Value>")));
            var actioneer = new VesselPlateMapActioneer(new Mock<IPlateMapServices>().Object, vessel);
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".platemap");
            using (var designer = new PlateDesigner(actioneer))
            {
                // The map was once opened from a file, so a save to file would write it there.
                typeof(PlateMapActioneer).GetProperty("FileName").SetValue(actioneer, path);
                actioneer.Map.Notes = "seeded";
                // Records the note change as a plate action, against which the undo/redo state
                // after Ctrl+S is checked.
                actioneer.PlateActionPerformed();

                // OnKeyDown is protected, so reflection reaches it, and Ctrl+S arrives without the
                // designer needing keyboard focus.
                typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(designer, new object[] { new KeyEventArgs(Keys.Control | Keys.S) });

                Assert.False(actioneer.HasUndoRedoChanges);
                Assert.False(File.Exists(path));
            }
        }
    }
}
