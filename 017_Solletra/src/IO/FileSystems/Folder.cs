/*
 * Folder node of the in-memory tree. The Files and SubFolders lists start empty for every
 * constructor, because the name and parent constructors chain to the parameterless one.
 */
namespace Solletra.IO.FileSystems
{
  using System.Collections.Generic;

  public class Folder : FileSystemItem
  {
    #region Constructors

    public Folder()
    {
      Files = new List< File>();
      SubFolders = new List<Folder>();
    }

    public Folder(string name)
      : this()
    {
      Name = name;
    }

    public Folder(Folder parent, string name)
      : this(name)
    {
      Parent = parent;
    }

    #endregion Constructors

    #region Public Properties

    public List< File> Files { get; set; }
    public List<Folder> SubFolders { get; set; }

    #endregion Public Properties
  }
}
