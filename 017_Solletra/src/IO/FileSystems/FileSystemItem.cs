/*
 * Base node of the in-memory tree; GetFullPath builds a path by recursing up through parents.
 */
namespace Solletra.IO.FileSystems
{
  public class FileSystemItem
  {
    #region Public Properties

    public string Name { get; set; }
    public Folder Parent { get; set; }

    #endregion Public Properties

    #region Public Methods

    public string GetFullPath(string separator)
    {
      if (Parent == null)
      {
        return Name;
      }

      // Example: "a.txt" in "docs" under root "C:" with separator "\" gives "C:\docs\a.txt".
      return string.Join(separator,
        Parent.GetFullPath(separator),
        Name);
    }

    #endregion Public Methods
  }
}
