using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Win.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D7: a step of an unmix pair's percentage spinner reaches the pair with the value the spinner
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
                var spinner = Descendants(editor).OfType<NumericUpDown>().Single();

                spinner.UpButton();
                spinner.UpButton();

                Assert.Equal(2, reported.Count);
                Assert.True(reported[1] > reported[0] && reported[0] > 0);
                Assert.Equal((float)spinner.Value, pair.ValuePercent);
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
