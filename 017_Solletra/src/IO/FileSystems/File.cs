/*
 * Leaf node of the in-memory file tree, holding only a name and an optional parent Folder.
 */
namespace Solletra.IO.FileSystems
{
  public class File : FileSystemItem
  {
    #region Constructors

    public File() { }

    public File(string name)
      : this()
    {
      Name = name;
    }

    public File(Folder parent, string name)
      : this(name)
    {
      Parent = parent;
    }

    #endregion Constructors
  }
}
