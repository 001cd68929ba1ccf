using System;

namespace Solletra.IncuCyte.Win.Archives.NoDbViewing
{
  /// <summary>
  /// Result of picking an archive folder. The default constructor leaves both strings null and
  /// SelectedFolderIsValid false.
  /// </summary>
  public class ArchiveFolderSelectedEventArgs : EventArgs
  {
    /// <summary>
    /// Constructor for the archive selected event args
    /// </summary>
    /// <param name="selectedFolderIsValid">If the folder is valid</param>
    /// <param name="errorMessage">Associated error message if the folder is not valid</param>
    /// <param name="selectedFolder">The folder that was selected</param>
    public ArchiveFolderSelectedEventArgs(bool selectedFolderIsValid, string errorMessage, string selectedFolder)
    {
      ErrorMessage = errorMessage;
      SelectedFolderIsValid = selectedFolderIsValid;
      SelectedFolder = selectedFolder;
    }

    /// <summary>
    /// Default Constructor
    /// </summary>
    public ArchiveFolderSelectedEventArgs()
    {
    }

    /// <summary>
    /// Only meaningful when SelectedFolderIsValid is false.
    /// </summary>
    public string ErrorMessage { get; set; }
    public bool SelectedFolderIsValid { get; set; }
    public string SelectedFolder { get; set; }
  }
}
