using System.Collections.Generic;
using System.IO;

namespace Solletra.IO
{
    /// <summary>
    /// A file as the archive code sees it (see <see cref="SnFileInfo"/>).
    /// </summary>
    public interface ISnFileInfo
    {
        FileAttributes Attributes { get; set; }
        string Name { get; }
    }

    public interface ISnDirectoryInfo
    {
        bool Exists { get; }
        IEnumerable<ISnFileInfo> EnumerateFiles(string searchPattern, SearchOption searchOption);
    }

    /// <summary>
    /// Reads the bytes at a URI, retrying as the spec says.
    /// </summary>
    public interface IExternalDataRetriever
    {
        byte[] GetBytes(string uriString, RetrySpec retrySpec);
    }
}
