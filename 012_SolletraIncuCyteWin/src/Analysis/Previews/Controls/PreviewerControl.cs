using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    /// <summary>
    /// The analysis definition editor's preview pane; the deep view it shows turns it off while an
    /// image stack loads.
    /// </summary>
    public class PreviewerControl : UserControl
    {
        /// <summary>Turns the previewer's controls on or off, e.g. while its deep view loads an image stack.</summary>
        public void EnsureEnabledness(bool enabled)
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => EnsureEnabledness(enabled)));
            else if (Enabled != enabled)
                Enabled = enabled;
        }
    }
}
