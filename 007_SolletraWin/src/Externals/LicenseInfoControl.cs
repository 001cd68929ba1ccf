/*
 * A Windows Forms control that lists licence entries loaded from the program's base directory.
 * When an entry is selected, it shows that entry's text together with the contents of its licence
 * files. OnLoad fills the list once and selects the first item, which fires SelectedIndexChanged
 * and so fills the details pane.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solletra.Externals;

namespace Solletra.Win.Externals
{
    /// <summary>
    /// Lists the third-party licences (.snlic files) found beside the program and shows the
    /// selected one's details.
    /// </summary>
    public class LicenseInfoControl : UserControl
    {
        private readonly ListBox _licensesListBox = new ListBox { Dock = DockStyle.Left, Width = 200, IntegralHeight = false };
        private readonly TextBox _detailsTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public LicenseInfoControl()
        {
            // Added before the list box because the control added last is docked first. The list
            // therefore takes the left edge and the text box fills what remains.
            Controls.Add(_detailsTextBox);
            Controls.Add(_licensesListBox);
            _licensesListBox.SelectedIndexChanged += (s, e) => ShowDetails(_licensesListBox.SelectedItem as LicenseInfo);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer nothing is read from disk.
            if (DesignMode)
                return;
            var infos = LicenseInfo.LoadLicenseInfos(AppDomain.CurrentDomain.BaseDirectory, true, true);
            // A null result leaves the list empty and the details pane blank.
            if (infos != null)
                _licensesListBox.Items.AddRange(infos.Cast<object>().ToArray());
            if (_licensesListBox.Items.Count > 0)
                _licensesListBox.SelectedIndex = 0;
        }

        private void ShowDetails(LicenseInfo info)
        {
            if (info == null)
            {
                _detailsTextBox.Text = string.Empty;
                return;
            }
            // Empty header parts are skipped. Licence files with a null path or no file on disk
            // are left out rather than failing the read.
            var lines = new[] { info.ToString(), info.WebPage, info.Comment }.Where(l => !string.IsNullOrEmpty(l)).ToList();
            if (info.LicenseFiles != null)
                lines.AddRange(info.LicenseFiles.Where(f => f.AbsolutePath != null && File.Exists(f.AbsolutePath))
                    .Select(f => f.Description + Environment.NewLine + File.ReadAllText(f.AbsolutePath)));
            // Each block is separated from the next by a blank line.
            _detailsTextBox.Text = string.Join(Environment.NewLine + Environment.NewLine, lines);
        }
    }
}
