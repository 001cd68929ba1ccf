/*
 * Lets the user pick an archive root through a folder dialog, verifies it, and derives the
 * archive's ScanData and Jobs paths from it. The read-only text box is the shared state:
 * ArchiveRootFolder reads it, and both derived paths read ArchiveRootFolder. The browse handler
 * runs the dialog and the checks, builds the image location resolver from the two paths, and
 * raises ArchiveFolderSelected with the outcome. Only a passing check hands the text box to the
 * browser, so a rejected folder leaves the previous root in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solletra.IO.FileSystems;
using Solletra.IncuCyte.Client.DeepView.FileManager;
using Solletra.IncuCyte.Models.Domain.FolderStructure;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win.LocalSystem.FolderBrowsing;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
    /// <summary>
    /// Lets the user browse to an archive root, checks that it holds ProgSolletra, SolletraFiles
    /// and a *.icarch file, and derives the Jobs and ScanData paths from it.
    /// </summary>
    public class LocalArchiveSelector : IcControlBase
    {
        #region Fields

        /// <summary>
        /// Null until the first completed browse, then rebuilt on each one; GetImageStack and its
        /// Resolve method depend on it existing.
        /// </summary>
        private LocalImageLocationResolver _imageLocationResolver;
        /// <summary>
        /// Start folder for the dialog, used only while no root is set.
        /// </summary>
        private string _initialDirectory;

        #endregion

        #region Constructors

        public LocalArchiveSelector() { }

        #endregion

        #region Events

        public event EventHandler<ArchiveFolderSelectedEventArgs> ArchiveFolderSelected;

        #endregion

        #region Properties

        public string ArchiveRootFolder
        {
            // Returns null once disposal has begun, so callers never read a text box being torn
            // down; an empty text is treated like null by the path properties.
            get { return Disposing || IsDisposed ? null : _archiveTextBox.Text; }
        }

        public LocalImageLocationResolver ImageLocationResolver
        {
            get { return _imageLocationResolver; }
        }

        public string JobsPath
        {
            get
            {
                if (string.IsNullOrEmpty(ArchiveRootFolder))
                    return null;

                // For a root of D:\Archive this gives D:\Archive\SolletraFiles\Jobs. It is null
                // while no root is set.
                return Path.Combine(ArchiveRootFolder, "SolletraFiles", "Jobs");
            }
        }

        /// <summary>
        /// Gives ROOT\SolletraFiles\ScanData, and is null while disposing or while no root is set.
        /// </summary>
        public string ScanDataPath
        {
            get
            {
                if (Disposing || IsDisposed)
                    return null;

                if (string.IsNullOrEmpty(ArchiveRootFolder))
                    return null;

                return Path.Combine(ArchiveRootFolder, "SolletraFiles", "ScanData");
            }
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        /// Passes the resolver's Resolve method for both resolver arguments, and returns null after
        /// disposal begins; a browse must have happened first, since the resolver is created only
        /// there.
        /// </summary>
        public ImageStack<string> GetImageStack(ImageStackSelector imageStackSelector)
        {
            if (Disposing || IsDisposed)
                return null;

            return imageStackSelector.GetImageStack(_imageLocationResolver.Resolve, _imageLocationResolver.Resolve);
        }

        /// <summary>
        /// Builds folder objects for ScanData and Jobs and lets SolletraFilesFolderParser list the
        /// available scan date-times, which then fill the selector; both paths are null without a
        /// root.
        /// </summary>
        public void PopulateImageStackSelector(ImageStackSelector imageStackSelector)
        {
            var scanDateFolder = LocalFolderFactory.Create(ScanDataPath);
            var jobDateFolder = LocalFolderFactory.Create(JobsPath);

            var scanDateFolders = SolletraFilesFolderParser.GetAvailableScanDateTimes(scanDateFolder, jobDateFolder);

            imageStackSelector.PopulateImageStackSelector(scanDateFolders.ToArray());
        }

        public void ResetControl()
        {
            // Clearing the text empties ArchiveRootFolder, so JobsPath and ScanDataPath become
            // null, but the resolver from the last browse is kept.
            _archiveTextBox.Text = null;
        }

        public void SetInitialDirectory(string initialDirectory)
        {
            _initialDirectory = initialDirectory;
        }

        #endregion

        #region "Protected Methods"

        protected virtual void RaiseArchiveFolderSelected(ArchiveFolderSelectedEventArgs e)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a call on null.
            EventHandler<ArchiveFolderSelectedEventArgs> handler = ArchiveFolderSelected;
            if (handler != null)
                handler(this, e);
        }

        #endregion

        #region "Event Handlers"

        private void OnArchiveButtonClick(object sender, EventArgs e)
        {
            var directory = ArchiveRootFolder;

            if (string.IsNullOrEmpty(ArchiveRootFolder))
                directory = _initialDirectory;

            using (var folderBrowser = new SnFolderBrowser(directory, true))
            {
                if (folderBrowser.ShowDialog(this) != DialogResult.OK)
                    return;

                string message;
                bool valid = VerifySelectedFolderIsArchiveRoot(folderBrowser, out message);

                // Built after verification because the two paths read the text box, which changes
                // only on success; after a rejected pick the resolver uses the previous root's
                // paths, or null paths if there was none.
                _imageLocationResolver = new LocalImageLocationResolver(new LocalPathRootResolver(ScanDataPath, JobsPath));

                // Raised for valid and invalid picks alike, so listeners must check
                // SelectedFolderIsValid; ErrorMessage is null on success.
                var eventArgs = new ArchiveFolderSelectedEventArgs();
                eventArgs.SelectedFolderIsValid = valid;
                eventArgs.ErrorMessage = message;
                eventArgs.SelectedFolder = folderBrowser.DirectoryName;

                RaiseArchiveFolderSelected(eventArgs);
            }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Checks in a fixed order and stops at the first failure: a ProgSolletra subfolder, a
        /// SolletraFiles subfolder, then at least one *.icarch file directly in the chosen folder,
        /// with subfolders not searched. For D:\Archive lacking ProgSolletra, the message names
        /// both folders, then a blank line, then the request to pick a valid archive.
        /// </summary>
        private bool VerifySelectedFolderIsArchiveRoot(SnFolderBrowser snFolderBrowser, out string message)
        {
            string foldername = "ProgSolletra";
            if (!Directory.Exists(Path.Combine(snFolderBrowser.DirectoryName, foldername)))
            {
                message = StringExtensions.FormatSafe("\"{0}\" does not contain the folder \"{1}\".{2}{2}Please select a valid archive.", snFolderBrowser.DirectoryName, foldername, Environment.NewLine);
                return false;
            }

            foldername = "SolletraFiles";
            if (!Directory.Exists(Path.Combine(snFolderBrowser.DirectoryName, foldername)))
            {
                message = StringExtensions.FormatSafe("\"{0}\" does not contain the folder \"{1}\".{2}{2}Please select a valid archive.", snFolderBrowser.DirectoryName, foldername, Environment.NewLine);
                return false;
            }

            const string extension = "*.icarch";
            if (!Directory.EnumerateFiles(snFolderBrowser.DirectoryName, extension).Any())
            {
                // Here {0} is the line break and {1} and {2} are the folder and pattern, unlike
                // the two messages above.
                message = StringExtensions.FormatSafe("\"{1}\" does not contain a \"{2}\" file.{0}{0}Please select a valid archive.", Environment.NewLine, snFolderBrowser.DirectoryName, extension);
                return false;
            }

            snFolderBrowser.PublishDirectoryName(_archiveTextBox);

            message = null;

            return true;
        }

        #endregion

        #region "Component Designer Generated / Updated"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._archiveLabel = new DevExpress.XtraEditors.LabelControl();
            this._archiveTextBox = new DevExpress.XtraEditors.TextEdit();
            this._archiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this._archiveLabel.AutoSize = true;
            this._archiveLabel.Location = new System.Drawing.Point(6, 8);
            this._archiveLabel.Name = "_archiveLabel";
            this._archiveLabel.Size = new System.Drawing.Size(46, 13);
            this._archiveLabel.TabIndex = 0;
            this._archiveLabel.Text = "Archive:";
            this._archiveTextBox.Location = new System.Drawing.Point(58, 5);
            this._archiveTextBox.Name = "_archiveTextBox";
            this._archiveTextBox.ReadOnly = true;
            this._archiveTextBox.Size = new System.Drawing.Size(356, 20);
            this._archiveTextBox.TabIndex = 1;
            this._archiveTextBox.TabStop = false;
            this._archiveButton.Location = new System.Drawing.Point(420, 3);
            this._archiveButton.Name = "_archiveButton";
            this._archiveButton.Size = new System.Drawing.Size(75, 23);
            this._archiveButton.TabIndex = 2;
            this._archiveButton.Text = "Browse...";
            this._archiveButton.Click += new System.EventHandler(this.OnArchiveButtonClick);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._archiveButton);
            this.Controls.Add(this._archiveTextBox);
            this.Controls.Add(this._archiveLabel);
            this.Name = "LocalArchiveSelector";
            this.Size = new System.Drawing.Size(500, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Fields - Component

        private System.ComponentModel.IContainer components;

        #endregion

        #region Fields - Component Designer Generated / Updated

        private DevExpress.XtraEditors.LabelControl _archiveLabel;
        private DevExpress.XtraEditors.TextEdit _archiveTextBox;
        private DevExpress.XtraEditors.SimpleButton _archiveButton;

        #endregion
    }
}
