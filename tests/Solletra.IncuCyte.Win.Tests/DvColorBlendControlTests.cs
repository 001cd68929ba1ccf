using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A colour channel with autoscale on is switched off and on again by its header's check
    /// button; its min/max editors keep showing "Auto" and the program goes on.
    /// </summary>
    public class DvColorBlendControlTests
    {
        [Fact]
        public void ChannelSwitchedOffAndOnWithAutoscaleKeepsShowingAuto()
        {
            using (var control = new DvColorBlendControl(new Color1SinglePlaneImageType(), "Green", false, true, false))
            {
                var changes = 0;
                control.BlendControlChanged += () => changes++;
                // The channel is on with autoscale, as a vessel's configuration loads it.
                control.CheckedAccordionElement.Checked = true;
                Descendants(control).OfType<SnRoundToggleSwitchControl>().Single().Checked = true;
                var check = control.CheckedAccordionElement.ContextButtons.OfType<AccordionCheckContextButton>().Single();
                var click = typeof(AccordionContextButton).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic);

                for (int i = 0; i < 6; i++)
                    click.Invoke(check, null);

                Assert.True(control.CheckedAccordionElement.Checked);
                Assert.Equal(7, changes);
                var spins = Descendants(control).OfType<SpinEdit>().ToList();
                Assert.Equal(2, spins.Count);
                Assert.All(spins, s => Assert.Equal("Auto", Descendants(s).OfType<NumericUpDown>().Single().Text));
            }
        }

        // A manual range of 2.5 (an ATP ratio's) showed as "3" and became 3 once the box was left: the "G1" mask's place was lost.
        [Fact]
        public void AManualRangeKeepsItsTenths()
        {
            using (var form = new Form())
            using (var control = new DvColorBlendControl(new Color1SinglePlaneImageType(), "Green", false, true, false))
            {
                var elsewhere = new TextBox();
                form.Controls.AddRange(new Control[] { control, elsewhere });
                form.Show();
                var max = Descendants(control).OfType<SpinEdit>().Last();
                max.Value = 2.5m;
                Descendants(max).OfType<NumericUpDown>().Single().Focus();
                elsewhere.Focus();
                Assert.Equal("2.5", Descendants(max).OfType<NumericUpDown>().Single().Text);
                Assert.Equal(2.5m, max.Value);
            }
        }

        // "2000" typed over a manual Max ended "2.0", "20.0" or "0002.0": each key's new step rewrote the text under the caret.
        [Fact]
        public void ANumberTypedIntoMaxIsKept()
        {
            using (var form = new Form())
            using (var control = new DvColorBlendControl(new Color1SinglePlaneImageType(), "Green", false, true, false))
            {
                // The channel is on with autoscale off (the designer adds Max before Min).
                control.CheckedAccordionElement.Checked = true;
                var elsewhere = new TextBox();
                form.Controls.AddRange(new Control[] { control, elsewhere });
                form.Show();
                var spins = Descendants(control).OfType<SpinEdit>().ToList();
                spins[1].Value = 100m;
                spins[0].Value = 3000m;
                var entry = Descendants(spins[0]).OfType<TextBox>().Single();
                var onKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string typed in new[] { "2000", "5" })
                {
                    entry.Focus();
                    entry.SelectAll();
                    foreach (char key in typed)
                    {
                        var press = new KeyPressEventArgs(key);
                        onKeyPress.Invoke(entry, new object[] { press });
                        if (!press.Handled)
                            entry.SelectedText = key.ToString();
                    }
                    elsewhere.Focus();
                    Assert.Equal(typed + ".0", entry.Text);
                    Assert.Equal(decimal.Parse(typed), spins[0].Value);
                }
            }
        }

        // Tab pressed while the Deep View repainted (its timer's DoEvents hands keys to the box without dialog-key processing) left the focus in Max.
        [Fact]
        public void TabLeavesMaxAlsoDuringARepaint()
        {
            using (var form = new Form())
            using (var control = new DvColorBlendControl(new Color1SinglePlaneImageType(), "Green", false, true, false))
            {
                control.CheckedAccordionElement.Checked = true;
                form.Controls.Add(control);
                form.Show();
                var max = Descendants(control).OfType<SpinEdit>().First();
                var entry = Descendants(max).OfType<TextBox>().Single();
                entry.Focus();
                entry.Text = "2000";
                var tab = Message.Create(entry.Handle, 0x100, (System.IntPtr)Keys.Tab, System.IntPtr.Zero);
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(entry, new object[] { tab });
                Assert.False(max.ContainsFocus);
                Assert.Equal("2000.0", entry.Text);
            }
        }

        // The ATP ratio layer's Max spin-up did nothing while Min (or another control) had the focus: the layer keeps a
        // range as the user's only while its editor is the active control, and Mono's spinner left the focus where it was.
        [Fact]
        public void RatioMaxSpinsUpWithoutTheFocus()
        {
            using (var form = new Form())
            using (var control = new DvRatioBlendControl(new AtpRatioImageType(), false, true, false))
            {
                control.CheckedAccordionElement.Checked = true;
                form.Controls.Add(control);
                form.Show();
                Descendants(control).OfType<SnRoundToggleSwitchControl>().Single().Checked = false;
                var spins = Descendants(control).OfType<SpinEdit>().ToList();
                var max = spins.Single(s => s.Name == "_colorMax");
                max.Value = 4.5m;
                Descendants(spins.Single(s => s.Name == "_colorMin")).OfType<TextBox>().Single().Focus();
                var spinner = Descendants(max).OfType<NumericUpDown>().Single().Controls.Cast<Control>().Single(c => !(c is TextBox));
                var press = new MouseEventArgs(MouseButtons.Left, 1, spinner.Width / 2, 2, 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(spinner, new object[] { press });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(spinner, new object[] { press });
                Assert.True(max.ContainsFocus);
                Assert.Equal(4.8m, max.Value);
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
