/*
 * Downloads each URI on its own thread with WebClient and writes the bytes into the stream paired
 * with it. It returns a task that completes after every write, or faults with the first exception
 * that reaches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Solletra.Net.FilesDownloaders
{
    public class ParallelFilesDownloader : IFilesDownloader
    {
        public Task DownloadFilesAsync(IEnumerable<Tuple<Uri, Stream>> files, CancellationToken cancellationToken)
        {
            Tuple<Uri, Stream>[] localFiles = files.ToArray();

            var tcs = new TaskCompletionSource<object>();
            if (localFiles.Length == 0)
                tcs.TrySetResult(null);
            var syncRoot = new object();
            var count = 0;
            foreach (var file in localFiles)
            {
                // One thread is started per file, with no limit on how many run at once.
                new Thread(input =>
                {
                    var parameters = (Tuple<Uri, Stream>)input;
                    var downloader = new WebClient();
                    try
                    {
                        var content = downloader.DownloadData(parameters.Item1);
                        // The whole download is held in memory and written to the stream in one
                        // call.
                        parameters.Item2.Write(content, 0, content.Length);
                        // The counter is shared by all threads; the task completes only when every
                        // download has been written; an empty input completes the task at once.
                        lock (syncRoot)
                            if (++count == localFiles.Length)
                                tcs.TrySetResult(null);
                    }
                    catch (Exception ex)
                    {

                        // The first failure faults the task; later successes or failures cannot
                        // change it, because the Try methods return false once the task is set,
                        // and the other threads keep running.
                        tcs.TrySetException(ex);
                    }
                })
                .Start(file);
            }
            return tcs.Task;
        }
    }
}
