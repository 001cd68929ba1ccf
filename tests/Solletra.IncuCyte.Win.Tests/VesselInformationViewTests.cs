using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Win.Mvvm.Views.DeepView;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Opening a section of the Deep View's vessel information (which first collapses the
    /// others) shows that section's content: the notebook with the vessel's documentation.
    /// </summary>
    public class VesselInformationViewTests
    {
        [Fact]
        public void ExpandingTheNotebookShowsItsContent()
        {
            using (var view = new VesselInformationView())
            {
                var accordion = Descendants(view).OfType<AccordionControl>().Single();
                var notebook = accordion.Elements.Single(e => e.Text == "Notebook");

                notebook.Expanded = true;

                var content = notebook.Elements.Single();
                Assert.True(content.Expanded);
                Assert.True(content.ContentContainer.Visible);
                Assert.False(accordion.Elements.Single(e => e.Text == "Plate Map").Expanded);
            }
        }

        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
