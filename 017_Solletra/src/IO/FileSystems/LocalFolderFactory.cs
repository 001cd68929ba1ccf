/*
 * Builds an in-memory Folder tree that mirrors a directory on disk. It recurses into each
 * subdirectory and adds every file as a File node linked to its parent folder.
 */
namespace Solletra.IO.FileSystems
{
  using System.IO;

  public static class LocalFolderFactory
  {
    #region Public Methods

    public static Folder Create(string rootPath)
    {
      // A missing path still yields one empty, parentless folder named after the path's last
      // segment, rather than throwing.
      if (!Directory.Exists(rootPath))
      {
        return new Folder(null, Path.GetFileName(rootPath));
      }

      return Create(null, rootPath);
    }

    #endregion Public Methods

    #region Private Methods

    private static Folder Create(Folder parent, string path)
    {
      Folder folder = new Folder(parent, Path.GetFileName(path));

      foreach (string dir in Directory.EnumerateDirectories(path))
      {
        folder.SubFolders.Add(
          Create(folder, dir));
      }

      foreach (string file in Directory.EnumerateFiles(path))
      {
        folder.Files.Add(
          new File(folder, Path.GetFileName(file)));
      }

      return folder;
    }

    #endregion Private Methods
  }
}
