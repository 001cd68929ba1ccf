/*
 * Exercises the unmix editors directly in WinForms. The single-pair editor is loaded with a cube
 * and a C1/C2 pair at 0 percent and is driven through its only NumericUpDown. The full UnmixEditor
 * is loaded with a two-colour scan vessel read from a shared XML file. Changes are observed
 * through Color1UnmixValueChanged and through the pair or UnmixData the editor holds, so the tests
 * check that the value shown, the value reported and the value stored agree.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Win.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A step of an unmix pair's percentage spinner reaches the pair with the value the spinner
    /// now shows, so the value saved is the one on screen.
    /// </summary>
    public class UnmixEditorTests
    {
        [Fact]
        public void SpinnerStepUpdatesThePairToTheShownPercentage()
        {
            var pair = new VesselUnmixPair(ColorChannelTypeCode.C1.ToColorChannelType(), ColorChannelTypeCode.C2.ToColorChannelType(), 0f);
            var reported = new List<float>();
            using (var editor = new UnmixEditorChannelEditor())
            {
                editor.LoadContext(new Cube(1, new CubeColorSet(null, null, null, null), "Cube"), AcquisitionTypeCode.Standard.ToAcquisitionType(), pair, true);
                editor.Color1UnmixValueChanged += p => reported.Add(p.ValuePercent);
                // Single requires the editor to contain exactly one spinner; a second
                // NumericUpDown would fail this lookup.
                var spinner = Descendants(editor).OfType<NumericUpDown>().Single();

                // UpButton steps the value as a click on the up arrow would.
                spinner.UpButton();
                spinner.UpButton();

                Assert.Equal(2, reported.Count);
                // Two steps from 0 must report two rising positive percentages, and the pair must
                // end at the spinner's current value; a report that carried the value from before
                // its step would fail one of these checks.
                Assert.True(reported[1] > reported[0] && reported[0] > 0);
                Assert.Equal((float)spinner.Value, pair.ValuePercent);
            }
        }

        // A wheel step over the focused spinner (which the editor guards) left an InvalidCastException in the log and stepped it.
        [Fact]
        public void AWheelStepLeavesTheGuardedSpinner()
        {
            var pair = new VesselUnmixPair(ColorChannelTypeCode.C1.ToColorChannelType(), ColorChannelTypeCode.C2.ToColorChannelType(), 0f);
            var reported = new List<float>();
            var errors = new List<System.Exception>();
            // Exceptions raised on the UI thread during message handling are collected here, and
            // the handler is removed before the assertions.
            System.Threading.ThreadExceptionEventHandler log = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += log;
            using (var form = new Form())
            using (var editor = new UnmixEditorChannelEditor())
            {
                form.Controls.Add(editor);
                form.Show();
                editor.LoadContext(new Cube(1, new CubeColorSet(null, null, null, null), "Cube"), AcquisitionTypeCode.Standard.ToAcquisitionType(), pair, true);
                editor.Color1UnmixValueChanged += p => reported.Add(p.ValuePercent);
                // Single requires exactly one TextBox in the editor, and the wheel message is
                // aimed at it.
                var box = Descendants(editor).OfType<TextBox>().Single();

                // Mono sends the wheel to the focused text box, which hands it on to its parents.
                var wheel = Message.Create(box.Handle, 0x20A, (System.IntPtr)(120 << 16), System.IntPtr.Zero);
                // WndProc is protected, so it is invoked by reflection, which delivers the message
                // synchronously with no queue to pump.
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(box, new object[] { wheel });
                Application.ThreadException -= log;

                Assert.Empty(errors);
                // The spinner must still read 0 and nothing may be reported, so the wheel left the
                // guarded spinner unchanged.
                Assert.Equal(0m, Descendants(editor).OfType<NumericUpDown>().Single().Value);
                Assert.Empty(reported);
            }
        }

        // A new data source for the vessel (another scan time) keeps an unsaved unmix edit.
        [Fact]
        public void AnEditOutlivesANewDataSourceForTheVessel()
        {
            var vessel = TwoColourVessel();
            using (var editor = new UnmixEditor())
            {
                var api = DefinitionPreviewTests.Fake<Solletra.IncuCyte.Apis.IUnmixEditorApi>(new Dictionary<string, System.Func<object[], object>>());
                editor.LoadContext(api, new ScanVesselUnmixEditorDataSource(vessel), vessel.AcquisitionType());
                var spinner = Descendants(editor).OfType<NumericUpDown>().First();
                spinner.UpButton();
                // ToArray copies every pair's ratio after the single step, so later changes to the
                // editor's data cannot alter this snapshot.
                var edited = editor.UnmixData.ColorUnmixes.Select(p => p.ValueRatio).ToArray();

                // A second vessel read from the same file carries the file's unedited ratios; if
                // the editor took them over, the step above would be lost and the comparison would
                // fail.
                editor.UpdateDataSourceIfSafe(new ScanVesselUnmixEditorDataSource(TwoColourVessel()));

                Assert.Equal(edited, editor.UnmixData.ColorUnmixes.Select(p => p.ValueRatio).ToArray());
            }
        }

        private static ScanVessel TwoColourVessel()
        {
            // The path climbs four levels from the test assembly's folder to reach the client
            // tests' XML, so it depends on where the build puts the test output.
            var dir = Path.GetDirectoryName(new System.Uri(typeof(UnmixEditorTests).Assembly.CodeBase).LocalPath);
            var xml = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "..", "Solletra.IncuCyte.Client.Tests", "Models", "TwoColourScanVessel.xml"));
            // The file holds only the state's inner elements, so they are wrapped in a Value
            // element and read with Value as the root name.
            return new ScanVessel((ScanVesselState)new XmlSerializer(typeof(ScanVesselState), new XmlRootAttribute("Value")).Deserialize(new StringReader("<Value>" + xml + "</Value>")));
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
