using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solletra.Net.FilesDownloaders;

namespace Solletra.IncuCyte.Client.DeepView.FileManager
{
    /// <summary>
    /// Provides access to local files. Downloads them if needed.
    /// </summary>
    public class LocalFilesRepository : ILocalFilesRepository
    {
        private readonly IFilesDownloader _downloader;
        private readonly RingFilesBuffer _filesBuffer;

        /// <summary>
        /// Holds the currently running downloads.
        /// </summary>
        private readonly Dictionary<Uri, Task<Dictionary<Uri, string>>> _currentDownloads =
            new Dictionary<Uri, Task<Dictionary<Uri, string>>>();

        public LocalFilesRepository(RingFilesBuffer filesBuffer, IFilesDownloader downloader)
        {
            if (filesBuffer == null)
            {
                throw new ArgumentNullException("filesBuffer");
            }
            if (downloader == null)
            {
                throw new ArgumentNullException("downloader");
            }
            _filesBuffer = filesBuffer;
            _downloader = downloader;
        }

        public RingFilesBuffer Buffer
        {
            get { return _filesBuffer; }
        }

        /// <summary>
        /// Returns a task that gets the files from the server or from the buffer.
        /// The result is a dictionary with file names as key and path in the local file system as values.
        /// </summary>
        public Task<Dictionary<Uri, string>> RequestFiles(IEnumerable<Uri> files, CancellationToken cancellationToken)
        {
            lock (_currentDownloads)
            {
                var existingTasks = new HashSet<Task<Dictionary<Uri, string>>>();

                // Requested files already being fetched contribute their running task instead of
                // starting a second download of the same file.
                var filesThatAreNotDownloadingRightNow = GetFilesThatAreNotDownloadingRightNow(files, existingTasks);
                // to save another iteration to register the new download, simply return the existing task
                // in case no new file has to be downloaded
                if (filesThatAreNotDownloadingRightNow.Count == 0 && existingTasks.Count == 1)
                {
                    return existingTasks.Single();
                }

                var result = new Dictionary<Uri, string>();

                if (filesThatAreNotDownloadingRightNow.Any())
                {
                    var filesThatNeedDownloading =
                        GetFilesThatNeedDownloading(filesThatAreNotDownloadingRightNow, result);

                    if (filesThatNeedDownloading.Any())
                    {
                        existingTasks.Add(StartDownload(filesThatNeedDownloading, cancellationToken));
                    }
                }

                if (existingTasks.Count == 0)
                {
                    // every file is in the buffer already, so there is nothing to wait for
                    return Task.FromResult(result);
                }

                // Result holds the files already in the buffer; each continuation adds one
                // download's entries, and the returned task yields the merged dictionary only
                // after all of them have run.
                return Task.Factory.ContinueWhenAll(GetTasksToWaitFor(existingTasks, result, cancellationToken),
                                                    ts => { Task.WaitAll(ts); return result; }, cancellationToken);
            }
        }

        private static BufferInventoryItem CreateBufferInventoryItem(Uri file)
        {
            // Size starts at zero; the real length is registered only after the download finishes.
            return new BufferInventoryItem(file.AbsoluteUri, file.Host, file.AbsolutePath.Replace('/', Path.DirectorySeparatorChar), 0L, DateTime.Now, DateTime.Now);
        }

        private static Tuple<Uri, Stream>[] GetDownloadStreams(IEnumerable<Tuple<Uri, BufferInventoryItem, string>> localFiles)
        {
            return localFiles.Select(x => Tuple.Create(x.Item1, OpenFile(x.Item3))).ToArray();
        }

        private static Task[] GetTasksToWaitFor(IEnumerable<Task<Dictionary<Uri, string>>> existingTasks,
                                                Dictionary<Uri, string> result,
                                                CancellationToken cancellationToken)
        {
            return
                existingTasks.Select(
                    x =>
                    x.ContinueWith(t =>
                        {
                            // Continuations of different downloads can run at once, so adding to
                            // the shared result is locked.
                            lock (result)
                            {
                                foreach (var item in t.Result)
                                {
                                    // Add throws on a duplicate key, so the same Uri must not
                                    // arrive from two tasks or from both the buffer and a
                                    // download.
                                    result.Add(item.Key, item.Value);
                                }
                            }
                        }, cancellationToken)).ToArray();
        }

        private static Stream OpenFile(string path)
        {
            var directoryName = Path.GetDirectoryName(path);
            Directory.CreateDirectory(directoryName);
            // FileMode.Create truncates any existing file at this path, and FileShare.None keeps
            // other readers out until the stream is disposed.
            return new FileStream(path, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
        }

        private static Task RegisterCleanUp(Task task
            , IEnumerable<Tuple<Uri, Stream>> downloadStreams)
        {
            // Streams are flushed and disposed whether the download succeeded, failed or was
            // cancelled, because CancellationToken.None lets this continuation always run.
            task = task.ContinueWith(t =>
                {
                    foreach (var item in downloadStreams)
                    {
                        item.Item2.Flush();
                        item.Item2.Dispose();
                    }
                    return t;
                }, CancellationToken.None).Unwrap();
            return task;
        }

        /// <summary>
        /// Sorts the files. Files that are downloading right now contribute their running task,
        /// all other files are returned.
        /// </summary>
        private List<Uri> GetFilesThatAreNotDownloadingRightNow(IEnumerable<Uri> files,
                                                                ISet<Task<Dictionary<Uri, string>>> existingTasks)
        {
            var filesThatAreNotDownloadingRightNow = new List<Uri>();
            foreach (var file in files)
            {
                Task<Dictionary<Uri, string>> fileDownloadTask;
                if (_currentDownloads.TryGetValue(file, out fileDownloadTask))
                {
                    existingTasks.Add(fileDownloadTask);
                }
                else
                {
                    filesThatAreNotDownloadingRightNow.Add(file);
                }
            }
            return filesThatAreNotDownloadingRightNow;
        }

        /// <summary>
        /// Filters out the files that are already buffered.
        /// </summary>
        private Dictionary<Uri, BufferInventoryItem> GetFilesThatNeedDownloading(
            IEnumerable<Uri> filesThatAreNotDownloadingRightNow,
            IDictionary<Uri, string> result)
        {
            var filesThatNeedDownloading =
                new Dictionary<Uri, BufferInventoryItem>();

            foreach (var file in filesThatAreNotDownloadingRightNow)
            {
                var bufferInventoryItem = CreateBufferInventoryItem(file);
                // Register returns true only for a new entry; false means the file is already
                // buffered and its path can be returned at once.
                if (_filesBuffer.Register(bufferInventoryItem))
                {
                    filesThatNeedDownloading.Add(file, bufferInventoryItem);
                }
                else // file is already there
                {
                    result.Add(new Uri(bufferInventoryItem.Url), bufferInventoryItem.GetFullPath(_filesBuffer.Location));
                }
            }

            return filesThatNeedDownloading;
        }

        /// <summary>
        /// Registers a clean up action which will be called when downloading is over or has failed
        /// </summary>
        private Task<Dictionary<Uri, string>> RegisterInventoryManagement(Task task
            , Tuple<Uri, BufferInventoryItem, string>[] localFiles
            , CancellationToken cancellationToken)
        {
            // Runs after the streams are closed, so FileInfo reads the final length of each file.
            var newTask = task.ContinueWith(t =>
                {
                    // Same lock as RequestFiles, so a caller never sees a file as neither
                    // downloading nor registered with its size.
                    lock (_currentDownloads)
                    {
                        foreach (var item in localFiles)
                        {
                            _currentDownloads.Remove(item.Item1);

                            if (t.IsFaulted || t.IsCanceled)
                            {
                                // a failed download leaves a partial file: drop it from the buffer so
                                // the next request downloads it again
                                _filesBuffer.Unregister(item.Item2);
                                continue;
                            }

                            var fileInfo = new FileInfo(item.Item3);
                            // register the special download version with local scope
                            _filesBuffer.Register(new BufferInventoryItem(item.Item2, fileInfo.Length,
                                                                          DateTime.Now));
                        }
                    }

                    // Runs even when the request is cancelled, so these files leave _currentDownloads.
                    // A failed or cancelled download rethrows here.
                    t.Wait();
                    return localFiles.ToDictionary(x => x.Item1, x => x.Item3);
                }, CancellationToken.None);
            return newTask;
        }

        private Task<Dictionary<Uri, string>> StartDownload(IDictionary<Uri, BufferInventoryItem> filesThatNeedDownloading,
                                                            CancellationToken cancellationToken)
        {
            var localFiles = filesThatNeedDownloading.Select(
                x => Tuple.Create(x.Key, x.Value, x.Value.GetFullPath(_filesBuffer.Location))).ToArray();
            // Files are opened, and any earlier content truncated, before the download starts; an
            // exception here leaves the new buffer entries with size zero.
            var downloadStreams = GetDownloadStreams(localFiles);

            var task = _downloader.DownloadFilesAsync(downloadStreams, cancellationToken);
            task = RegisterCleanUp(task, downloadStreams);
            var fileOpensAfterDownloadTask = RegisterInventoryManagement(task, localFiles, cancellationToken);
            foreach (var file in filesThatNeedDownloading.Keys)
            {
                // Called under the RequestFiles lock; every file of this batch maps to the same
                // task, so later requests for any of them join it.
                _currentDownloads.Add(file, fileOpensAfterDownloadTask);
            }
            return fileOpensAfterDownloadTask;
        }
    }
}
