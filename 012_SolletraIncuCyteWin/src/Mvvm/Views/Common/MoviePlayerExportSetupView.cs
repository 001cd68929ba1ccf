/*
 * The export dialog builds its controls in InitializeComponent. It then binds folder, file name,
 * frames per second and encoding two-way to the view model through the DevExpress MVVM context,
 * and routes the Export and Cancel clicks to view-model commands. The browse button writes a
 * picked folder back into the view model.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Movies;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    /// <summary>
    /// The movie player's export dialog: target folder, file name, format and frame rate.
    /// </summary>
    [ViewType("DeepView.Movies.MovieExportSetup")]
    public class MoviePlayerExportSetupView : MoviePlayerExportSetupViewBase
    {
        private MVVMContext _mvvmContext;
        private TextBox _folderText;
        private Button _browseButton;
        private TextBox _fileNameText;
        private ComboBox _formatBox;
        private NumericUpDown _fpsBox;
        private Button _exportButton;
        private Button _cancelButton;

        public MoviePlayerExportSetupView()
        {
            // This line dereferences _mvvmContext, so InitializeComponent must already have
            // created it.
            ViewModel = _mvvmContext.GetViewModel<MoviePlayerExportSetupViewModel>();
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<MoviePlayerExportSetupViewModel>();
            fluentApi.SetBinding(_folderText, x => x.Text, vm => vm.Folder);
            fluentApi.SetBinding(_fileNameText, x => x.Text, vm => vm.FileName);
            // NumericUpDown.Value is a decimal, so the converters move between it and the view
            // model's int: 24 becomes 24m, and 24m becomes 24 again.
            fluentApi.SetBinding(_fpsBox, x => x.Value, vm => vm.FramesPerSecond, fps => fps, value => (int)value);
            // SelectedItem is an object, so each encoding is boxed on the way in and cast back on
            // the way out.
            fluentApi.SetBinding(_formatBox, x => x.SelectedItem, vm => vm.Encoding, e => (object)e, item => (VideoWriter.Encoding)item);
            fluentApi.WithEvent(_exportButton, "Click").EventToCommand(vm => vm.Export());
            fluentApi.WithEvent(_cancelButton, "Click").EventToCommand(vm => vm.Cancel());
            _browseButton.Click += BrowseClick;
        }

        private void BrowseClick(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = _folderText.Text })
            {
                // Cancelling the dialog leaves the folder unchanged. Setting the view model, not
                // the text box, lets the binding refresh the box.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ViewModel.Folder = dialog.SelectedPath;
            }
        }

        protected override void InitializeComponent()
        {
            _mvvmContext = new MVVMContext { ContainerControl = this, ViewModelType = typeof(MoviePlayerExportSetupViewModel) };
            _folderText = new TextBox { Location = new Point(100, 12), Width = 260 };
            _browseButton = new Button { Text = "...", Location = new Point(366, 11), Width = 30 };
            _fileNameText = new TextBox { Location = new Point(100, 42), Width = 296 };
            _formatBox = new ComboBox { Location = new Point(100, 72), Width = 296, DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true };
            _formatBox.Items.AddRange(MoviePlayerViewModel.MovieEncodings.Cast<object>().ToArray());
            _formatBox.Format += (s, e) => e.Value = ((VideoWriter.Encoding)e.ListItem).ToDescription();
            _fpsBox = new NumericUpDown { Location = new Point(100, 102), Width = 60, Minimum = 1, Maximum = 60 };
            _exportButton = new Button { Text = "Export", Location = new Point(240, 140) };
            _cancelButton = new Button { Text = "Cancel", Location = new Point(321, 140) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Folder", Location = new Point(12, 15), AutoSize = true }, _folderText, _browseButton,
                new Label { Text = "File name", Location = new Point(12, 45), AutoSize = true }, _fileNameText,
                new Label { Text = "Format", Location = new Point(12, 75), AutoSize = true }, _formatBox,
                new Label { Text = "Frames/s", Location = new Point(12, 105), AutoSize = true }, _fpsBox,
                _exportButton, _cancelButton
            });
            Size = new Size(410, 175);
        }
    }
}
