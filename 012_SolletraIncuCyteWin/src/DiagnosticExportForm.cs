/*
 * Dialog that lists the device's scans as a checkable tree of years, months, days and single
 * scans, and takes an existing destination folder. On Export it turns the ticked nodes into four
 * date lists. The caller shows it modally and afterwards calls LaunchExportProgressWindow, which
 * opens the progress window with those lists only when the dialog ended with Export. If the scan
 * provider reports no years, the dialog tells the user and closes while loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win
{
    /// <summary>
    /// Asks which scans' diagnostics to export (whole years, months or days, or single scans, from
    /// the device's scan tree) and into which folder, then hands them to the export's progress window.
    /// </summary>
    public class DiagnosticExportForm : Form, IScanTimeInfoProviderSource
    {
        private readonly string _deviceDescriptor;
        private readonly string _userName;
        private readonly DateTree _scanTree;
        private readonly SnDirectoryInputControl _directoryInputControl;
        private readonly List<DateTime> _years = new List<DateTime>();
        private readonly List<DateTime> _months = new List<DateTime>();
        private readonly List<DateTime> _days = new List<DateTime>();
        private readonly List<DateTime> _scans = new List<DateTime>();

        public DiagnosticExportForm(IScanTimeInfoProvider scanTimeInfoProvider, string deviceDescriptor, string userName)
        {
            ScanTimeInfoProvider = scanTimeInfoProvider;
            _deviceDescriptor = deviceDescriptor;
            _userName = userName;

            Text = "Export Scan Diagnostics";
            Size = new System.Drawing.Size(420, 520);
            StartPosition = FormStartPosition.CenterParent;

            _scanTree = new DateTree(this) { CheckBoxes = true, Dock = DockStyle.Fill };
            // Ticking or unticking a node sets all its children the same way. Each child's change
            // raises AfterCheck again, so the whole subtree follows.
            _scanTree.AfterCheck += (s, e) => { foreach (TreeNode child in e.Node.Nodes) child.Checked = e.Node.Checked; };
            _directoryInputControl = new SnDirectoryInputControl { Dock = DockStyle.Bottom, DialogType = SnDirectoryInputControl.DialogBrowseType.Folder };
            _directoryInputControl.BrowseFormTitle = "Select a folder to export the diagnostics to";

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // Export has no DialogResult of its own, so the dialog closes only when Export sets OK
            // after its checks pass. Cancel and the Escape key close it at once.
            var export = new Button { Text = "Export" };
            export.Click += (s, e) => Export();
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(export);
            CancelButton = cancel;

            // Docking is laid out from the last added control back. The buttons take the very
            // bottom, the folder input sits above them, and the tree fills what is left.
            Controls.Add(_scanTree);
            Controls.Add(_directoryInputControl);
            Controls.Add(buttons);
        }

        public IScanTimeInfoProvider ScanTimeInfoProvider { get; }

        private static IManagementMessageService Messages => ServiceContainer.Default.GetRequiredService<IManagementMessageService>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var years = ScanTimeInfoProvider.AllScanYears().ToList();
            // With no scans there is nothing to export, so the user is told and the dialog closes
            // before any node is added.
            if (!years.Any())
            {
                Messages.DiagnosticExportNoScans(this);
                Close();
                return;
            }
            years.ForEach(y => _scanTree.AddYear(y));
        }

        /// <summary>
        /// A ticked node stands for all its scans, so the nodes below it are not asked again.
        /// </summary>
        private void Export()
        {
            string directory = _directoryInputControl.PathText;
            // The folder is checked before the tree is read, so a bad folder leaves the date lists
            // untouched.
            if (string.IsNullOrEmpty(directory) || !Directory.Exists(directory))
            {
                Messages.DiagnosticExportFailureDestination(this);
                return;
            }

            CollectChecked(_scanTree.Nodes, _years, _months, _days, _scans);
            if (!_years.Any() && !_months.Any() && !_days.Any() && !_scans.Any())
            {
                Messages.DiagnosticExportFailureMustSpecifyScans(this);
                return;
            }
            // Setting DialogResult closes a modally shown form, which lets the caller go on to
            // LaunchExportProgressWindow.
            DialogResult = DialogResult.OK;
        }

        /// <summary>Once the dialog closed with Export, shows the export's progress window, which runs it.</summary>
        public void LaunchExportProgressWindow()
        {
            if (DialogResult == DialogResult.OK)
                new DiagnosticExportProgressForm(_deviceDescriptor, _userName, _directoryInputControl.PathText, _years, _months, _days, _scans).Show();
        }

        /// <summary>
        /// Walks the tree depth first: an unticked node is searched further, while a ticked one
        /// adds its own date and stops there. For example, a ticked month adds the first day of
        /// that month to months and none of its days or scans. An unticked year with one ticked day
        /// below it adds just that day.
        /// </summary>
        private static void CollectChecked(TreeNodeCollection nodes, List<DateTime> years, List<DateTime> months, List<DateTime> days, List<DateTime> scans)
        {
            foreach (TreeNode node in nodes)
            {
                if (!node.Checked)
                    CollectChecked(node.Nodes, years, months, days, scans);
                else if (node is DateTree.YearDateTreeNode year)
                    years.Add(new DateTime(year.Year, 1, 1));
                else if (node is DateTree.MonthDateTreeNode month)
                    months.Add(new DateTime(month.Year, month.Month, 1));
                else if (node is DateTree.DayDateTreeNode day)
                    days.Add(new DateTime(day.Year, day.Month, day.Day));
                else if (node is DateTree.DateTimeDateTreeNode scan)
                    scans.Add(scan.DateTime);
            }
        }
    }
}
