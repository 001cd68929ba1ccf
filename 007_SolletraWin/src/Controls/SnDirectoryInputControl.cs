/*
 * A path text box with a Browse button that picks a folder, a file to save, or a file to open,
 * depending on DialogType. A click runs ClickEventOverride if one is set. Otherwise it opens the
 * matching dialog, seeded from the current path. A confirmed result goes through the PathText
 * setter, which substitutes the placeholder for empty input, updates the tooltip and raises
 * PropertyChanged. OnDirectoryChanged is called after that. While no path is set, the text box and
 * PathText hold the placeholder text.
 */
using Solletra.Win.LocalSystem.FileBrowsing;
using Solletra.Win.LocalSystem.FolderBrowsing;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout;
namespace Solletra.Win.Controls
{
    public partial class SnDirectoryInputControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Chooses which dialog _browseBtn_Click opens.
        /// </summary>
        public enum DialogBrowseType
        {
            Folder,
            FileSave,
            FileOpen
        }

        public string BrowseFormTitle { get; set; } = "Select a folder";
        /// <summary>
        /// Called only after a dialog returns OK, not when PathText is assigned from code.
        /// </summary>
        public Action OnDirectoryChanged;
        /// <summary>
        /// When set, it replaces all built-in dialogs, so PathText and OnDirectoryChanged are left
        /// to the handler.
        /// </summary>
        public Action ClickEventOverride;
        public bool OverwritePrompt { get; set; } = true;

        /// <summary>
        /// Placeholder shown when no path is set. The PathText getter returns it as-is, so callers
        /// can compare against it.
        /// </summary>
        private const string DEFAULTTEXT = "Click Browse button to set";
        public string DefaultFolder { get; set; }
        public string FileFilters { get; set; } = "Text Files (*.txt)|*.txt";

        /// <summary>
        /// Returns an existing directory derived from PathText, or null. A path without an
        /// extension is used as the directory itself. Otherwise its parent is used, so
        /// "C:\Data\out.txt" gives "C:\Data", and "C:\my.dir" is also treated as a file, giving
        /// "C:\". Any exception from path parsing also yields null.
        /// </summary>
        private string StartFolderLocation
        {
            get
            {
                try
                {
                    if (string.IsNullOrEmpty(PathText))
                    {
                        return null;
                    }

                    var ext = Path.GetExtension(PathText);
                    DirectoryInfo directoryInfo = null;

                    if (string.IsNullOrEmpty(ext))
                    {
                        directoryInfo = new DirectoryInfo(PathText);
                    }
                    else
                    {
                        directoryInfo = new DirectoryInfo(Path.GetDirectoryName(PathText));
                    }

                    if (directoryInfo == null || directoryInfo.Exists == false)
                    {
                        return null;
                    }

                    return directoryInfo.FullName;
                }
                catch
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns just the file name when PathText names an existing file. Otherwise, including on
        /// any exception from path parsing, it returns an empty string.
        /// </summary>
        private string StartFile
        {
            get
            {
                try
                {
                    var fi = new FileInfo(PathText);

                    if (fi.Exists == false)
                    {
                        return string.Empty;
                    }

                    return fi.Name;
                }
                catch
                {
                    return string.Empty;
                }
            }
        }

        private string _browseToolTip;
        [Browsable(false)]
        public string BrowseButtonToolTip
        {
            get { return _browseToolTip; }
            set
            {
                _browseToolTip = value;
                _browseBtn.SetSuperTip(value);
            }
        }

        private string _pathToolTip;
        [Browsable(false)]
        public string PathTextBoxToolTip
        {
            get { return _pathToolTip; }
            set
            {
                _pathToolTip = value;
                _pathTextBox.SetSuperTip(value);
            }
        }

        public SnDirectoryInputControl()
            : base()
        {
            InitializeComponent();

            // Assigned through the property so the button's super tip is set as well.
            BrowseButtonToolTip = "Browse to a destination";

            _browseBtn.ApplyStandardLookAndFeel(_browseLayoutControlItem);
            _pathTextBox.ApplyStandardLookAndFeel();
            // The placeholder is written straight to the text box, bypassing PathText, so no
            // PropertyChanged is raised during construction.
            _pathTextBox.Text = DEFAULTTEXT;
        }

        /// <summary>
        /// Starts with an empty handler so the PathText setter can Invoke it directly.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (a, c) => { };

        public DialogBrowseType DialogType { get; set; } = DialogBrowseType.Folder;

        [Browsable(false)]
        public string PathText
        {
            get
            {
                return _pathTextBox.Text;
            }
            // A null or empty value becomes the placeholder. The tooltip mirrors the text, and
            // PropertyChanged is raised on every set, even when the value is unchanged.
            set
            {
                var temp = value;
                if (string.IsNullOrEmpty(temp))
                {
                    temp = DEFAULTTEXT;
                }

                _pathTextBox.Text = temp;
                _pathTextBox.ToolTip = temp;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("PathText"));
            }
        }

        private void _browseBtn_Click(object sender, EventArgs e)
        {
            // The override takes precedence over DialogType.
            if (ClickEventOverride != null)
            {
                ClickEventOverride();
            }
            else
            {
                if (DialogType == DialogBrowseType.Folder)
                {
                    using (var browseDialog = new SnFolderBrowser(StartFolderLocation))
                    {
                        browseDialog.Title = BrowseFormTitle;

                        if (browseDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            PathText = browseDialog.DirectoryName;
                            OnDirectoryChanged?.Invoke();
                        }
                    }
                }
                else if (DialogType == DialogBrowseType.FileSave)
                {
                    var previousText = PathText;

                    // The placeholder is blanked so the save dialog does not start with it as a
                    // file name.
                    if (previousText == DEFAULTTEXT)
                    {
                        previousText = string.Empty;
                    }

                    using (var browseDialog = new SnSaveFileDialog(previousText))
                    {
                        browseDialog.Filter = FileFilters;
                        browseDialog.OverwritePrompt = OverwritePrompt;
                        browseDialog.Title = BrowseFormTitle;

                        if (browseDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // The dialog writes the text box directly, so the value is passed back
                            // through the PathText setter to update the tooltip and notify listeners.
                            browseDialog.PublishFileName(_pathTextBox);
                            PathText = _pathTextBox.Text;
                            OnDirectoryChanged?.Invoke();
                        }
                    }

                }
                else if (DialogType == DialogBrowseType.FileOpen)
                {
                    // The open dialog gets the file name and the folder separately. StartFile may
                    // be empty and StartFolderLocation may be null.
                    using (var browseDialog = new SnOpenFileDialog(StartFile, StartFolderLocation))
                    {
                        browseDialog.Filter = FileFilters;
                        browseDialog.Title = BrowseFormTitle;

                        if (browseDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            browseDialog.PublishFileName(_pathTextBox);
                            PathText = _pathTextBox.Text;
                            OnDirectoryChanged?.Invoke();
                        }
                    }
                }
            }
        }
    }
}
