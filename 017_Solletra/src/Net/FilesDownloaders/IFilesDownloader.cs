using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Solletra.Net.FilesDownloaders
{
    /// <summary>
    /// Downloads each URI into its stream.
    /// </summary>
    public interface IFilesDownloader
    {
        Task DownloadFilesAsync(IEnumerable<Tuple<Uri, Stream>> files, CancellationToken cancellationToken);
    }
}
