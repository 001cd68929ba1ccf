using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solletra.Win.Forms;
using Xunit;

namespace Solletra.Win.Tests
{
    public class SnColorDialogTests
    {
        // After one use the dialog kept 16 custom colours, a new default made 17, and every later
        // opening failed, so a mask's colour circle went dead after its first colour.
        [Fact]
        public void TheDialogOpensAgainAfterItsFirstUse()
        {
            var dialog = new SnColorDialog { DefaultColor = Color.Magenta };
            using (var closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) => { foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Close(); };
                closer.Start();
                dialog.ShowColorDialog(null, Color.Magenta);
                dialog.DefaultColor = Color.Blue; // as the colour circle does with its new colour
                dialog.ShowColorDialog(null, Color.Blue);
            }
            Assert.Equal(ColorTranslator.ToOle(Color.Blue), dialog.CustomColors[0]);
        }
    }
}
