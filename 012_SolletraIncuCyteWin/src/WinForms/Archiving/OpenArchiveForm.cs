/*
 * Shows an ArchiveView as a dialog for choosing an archive, with the title chosen by the demo
 * flag; the view model receives LoadArchive as a callback, which stores the chosen archive and
 * closes the dialog with OK.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Mvvm.Views.Main;

// ReSharper disable ParameterHidesMember

namespace Solletra.IncuCyte.Win.WinForms.Archiving {
    public partial class OpenArchiveForm : Form {
        private readonly bool _showDemo;

        public OpenArchiveForm(IncuCyteUserPreferences prefs, string directory, bool showOnlyDemo) {
            InitializeComponent();
            _showDemo = showOnlyDemo;
            _archiveView.ViewModel.GridViewModel.LoadUserPrefs(prefs);
            _archiveView.LoadColumnLayout();
            bool useSingleThreadedArchiveDemoAnalysis = IcUtil.GetSingleThreadedArchiveDemoAnalysis();
            _archiveView.ViewModel.Initialize(prefs, directory, this.LoadArchive, true, showOnlyDemo, useSingleThreadedArchiveDemoAnalysis);
            this.Text = showOnlyDemo ? "Open Demo" : "Open Archive";
        }

        public IncuCyteArchive SelectedArchive { get; set; }

        private void LoadArchive(IncuCyteArchive arch) {
            this.SelectedArchive = arch;
            // When the form is shown with ShowDialog, setting DialogResult closes it, so
            // SelectedArchive is set first for the caller to read.
            this.DialogResult = DialogResult.OK;
        }
        
    }
}
