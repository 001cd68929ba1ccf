/*
 * Contract for an export wizard form: its Form, Previous and Next navigation, the export manager,
 * the wizard control and a loading-error flag.
 */
using System.Windows.Forms;

using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Exports
{
    public interface IExportWizardForm
    {
        Form Form { get; }
        void Previous();
        void Next();
        ExportWindowWizardManager ExportManager { get; }
		WizardControl WizardControl { get; }
        bool ErrorLoadingReturnToPrevious { get; }
    }
}
