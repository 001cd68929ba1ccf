/*
 * Declares a class with only an empty parameterless constructor and no other members;
 * ToolboxItem(false) keeps it out of the designer toolbox.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Experiments;
using Solletra.IncuCyte.Win.Vessels;
using Solletra.IncuCyte.Win.Analysis;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    [ToolboxItem(false)]
    public class VesselDocumentationEditor
    {
        public VesselDocumentationEditor()
        {
        }
    }
}
