using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A number typed into the definition editor's Threshold box reaches the definition; text that is
    /// no number gives the program's own message and the box goes back to the last valid value.
    /// </summary>
    public class ThresholdTypingTests
    {
        [Fact]
        public void TypedThresholdReachesTheDefinition()
        {
            var messages = new Mock<IGeneralMessageService>();
            ServiceContainer.Default.RegisterService(messages.Object);
            var parms = new ColorSegmentationEngDef(ColorSegmentationTypeCode.FixedThreshold, 0, 2f);
            using (var form = new Form())
            using (var editor = new FixedThresoldSegmentationEditorControl())
            {
                var elsewhere = new TextBox();
                editor.LoadContext(parms);
                form.Controls.AddRange(new Control[] { editor, elsewhere });
                form.Show();
                var box = editor.Controls.OfType<SnSpinEdit>().Single().Controls.OfType<NumericUpDown>().Single();
                var entry = box.Controls.OfType<TextBox>().Single();
                Assert.Equal("2", entry.Text); // the value's own places under the editor's regular-expression mask

                entry.Focus();
                entry.Text = "800";
                Assert.Equal(800f, parms.BackgroundThreshold1);

                // Typed key by key over the whole text: the mask keeps out the '-' that can't start a number there, and the
                // 'e' of a number not yet whole gives the message and takes the box back to the last valid value.
                entry.SelectAll();
                Type(entry, "1-2e");
                elsewhere.Focus();
                messages.Verify(m => m.InvalidInputReverted(It.IsAny<object>()), Times.Once());
                Assert.Equal("12", entry.Text);
                Assert.Equal(12f, parms.BackgroundThreshold1);

                // Typed with an exponent and left by Tab, the box shows the number the definition got.
                entry.Focus();
                entry.SelectAll();
                Type(entry, "3E1");
                var tab = Message.Create(entry.Handle, 0x100, (System.IntPtr)Keys.Tab, System.IntPtr.Zero);
                entry.PreProcessMessage(ref tab);
                Assert.Equal(30f, parms.BackgroundThreshold1);
                Assert.Equal("30", entry.Text);
            }
        }

        [Fact]
        public void TheSeedThresholdIsStoredBeforeListenersHear()
        {
            var parms = new ColorSegmentationEngDef(ColorSegmentationTypeCode.HysteresisThreshold, 0, 2f);
            using (var form = new Form())
            using (var editor = new Solletra.IncuCyte.Win.Jobs.Chemotaxis.HysteresisSegmentationEditor(null))
            {
                var elsewhere = new TextBox();
                editor.LoadContext(parms);
                form.Controls.AddRange(new Control[] { editor, elsewhere });
                form.Show();
                float heard = -1;
                editor.ProcDefChanged += () => heard = parms.BackgroundThreshold1;
                var entry = editor.Controls.OfType<SnSpinEdit>().Single().Controls.OfType<NumericUpDown>().Single().Controls.OfType<TextBox>().Single();
                entry.Focus();
                entry.Text = "7";
                elsewhere.Focus();
                Assert.Equal(7f, parms.BackgroundThreshold1);
                Assert.Equal(7f, heard);
            }
        }

        [Fact]
        public void ThePoreSizeIsStoredBeforeListenersHear()
        {
            var def = new Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs.ChemoDualPlaneEngDef(
                new Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs.ChemoProcDefState { JobType = Solletra.IncuCyte.Models.Domain.Jobs.JobTypeCode.ChemotaxisTopBot });
            using (var form = new Form())
            using (var editor = new Solletra.IncuCyte.Win.Jobs.Chemotaxis.ChemoDualPlanePhaseParamsEditor())
            {
                var elsewhere = new TextBox();
                editor.LoadContext(def);
                form.Controls.AddRange(new Control[] { editor, elsewhere });
                form.Show();
                int heard = -1;
                editor.ProcDefChanged += () => heard = def.PoreSizeAdjustment;
                var entry = editor.Controls.Find("_poreSizeSpinEdit", true).Single().Controls.OfType<NumericUpDown>().Single().Controls.OfType<TextBox>().Single();
                entry.Focus();
                entry.Text = "12";
                elsewhere.Focus();
                Assert.Equal(12, def.PoreSizeAdjustment);
                Assert.Equal(12, heard);
            }
        }

        /// <summary>Each key as the box gets it: its key press first, then the character, unless the press was handled.</summary>
        private static void Type(TextBox entry, string keys)
        {
            var onKeyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (char key in keys)
            {
                var press = new KeyPressEventArgs(key);
                onKeyPress.Invoke(entry, new object[] { press });
                if (!press.Handled)
                    entry.SelectedText = key.ToString();
            }
        }
    }
}
