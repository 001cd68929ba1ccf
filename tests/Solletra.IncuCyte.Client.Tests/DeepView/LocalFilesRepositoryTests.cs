/*
 * Tests the local files repository over a ring files buffer kept in a fresh temporary directory
 * for each test instance, which Dispose deletes. HalfwayDownloader is passed both as the buffer's
 * two downloader arguments and as the repository's. It writes the first half of its 64-byte
 * content into each requested stream, then either fails, waits for cancellation, or writes the
 * rest, and it counts its calls. The tests check that a failed download is fetched again on the
 * next request, that a buffered file is served without a second download, and that a cancelled
 * download's half-written file is let go so a later request fetches it in full.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solletra.IncuCyte.Client.DeepView.FileManager;
using Solletra.Net.FilesDownloaders;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.DeepView
{
    /// <summary>
    /// The Deep View's local files: downloaded once into the ring buffer, then served from there.
    /// </summary>
    public class LocalFilesRepositoryTests : IDisposable
    {
        /// <summary>
        /// Writes the first half of the content into each stream, then the rest, or fails there, or
        /// stops there when the request is cancelled.
        /// </summary>
        private class HalfwayDownloader : IFilesDownloader
        {
            /// <summary>
            /// Bytes 0 to 63, so a half-written file of 32 bytes never equals the full content.
            /// </summary>
            public readonly byte[] Content = Enumerable.Range(0, 64).Select(i => (byte)i).ToArray();
            public bool Fail;
            public int Downloads;
            public bool WaitForCancel;

            public Task DownloadFilesAsync(IEnumerable<Tuple<Uri, Stream>> files, CancellationToken cancellationToken)
            {
                // Fail and WaitForCancel are copied when the call is made, not when the task runs,
                // so a test may change them after the returned task ends without affecting that
                // download.
                var fail = Fail;
                var waitForCancel = WaitForCancel;
                // Counted once per call, however many files the call carries.
                Downloads++;
                return Task.Run(() =>
                {
                    foreach (var file in files)
                    {
                        // The first 32 bytes go in before any failure or cancellation, so both of
                        // those leave a partial file behind.
                        file.Item2.Write(Content, 0, Content.Length / 2);
                        if (waitForCancel)
                        {
                            // Blocks until the token is cancelled, then throws
                            // OperationCanceledException, ending the task as cancelled.
                            cancellationToken.WaitHandle.WaitOne();
                            cancellationToken.ThrowIfCancellationRequested();
                        }
                        if (fail)
                        {
                            throw new IOException("The connection was closed.");
                        }
                        // The second part starts at Content.Length / 2 and takes the rest, 32
                        // bytes from offset 32 here, so odd lengths would be covered too.
                        file.Item2.Write(Content, Content.Length / 2, Content.Length - Content.Length / 2);
                    }
                });
            }
        }

        /// <summary>
        /// A new directory name for each test instance, so no test sees another test's buffered
        /// files.
        /// </summary>
        private readonly string _location = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_location))
            {
                // Recursive, since the buffer may have written files into the directory.
                Directory.Delete(_location, true);
            }
        }

        [Fact]
        public void AFileWhoseDownloadFailedIsDownloadedAgainOnTheNextRequest()
        {
            var downloader = new HalfwayDownloader();
            // The same downloader instance fills every downloader slot, so Downloads counts every
            // download the repository or its buffer makes.
            var repository = new LocalFilesRepository(new RingFilesBuffer(_location, 1L << 30, downloader, downloader), downloader);
            var file = new Uri("http://device/Images/A1-1.tif");

            downloader.Fail = true;
            // The download fails after half the file; the exception comes out of Wait wrapped in
            // an AggregateException, hence ThrowsAny rather than Throws.
            Assert.ThrowsAny<Exception>(() => repository.RequestFiles(new[] { file }, CancellationToken.None).Wait());

            downloader.Fail = false;
            // The retried file is requested together with a second file, and it must now hold all
            // 64 bytes rather than the 32 left by the failed download.
            var paths = repository.RequestFiles(new[] { file, new Uri("http://device/Images/A1-2.tif") }, CancellationToken.None).Result;
            Assert.Equal(downloader.Content, File.ReadAllBytes(paths[file]));
        }

        [Fact]
        public void AFileInTheBufferIsServedFromThereWithoutADownload()
        {
            var downloader = new HalfwayDownloader();
            var repository = new LocalFilesRepository(new RingFilesBuffer(_location, 1L << 30, downloader, downloader), downloader);
            var file = new Uri("http://device/Images/A1-1.tif");

            // Two requests in a row for the same file: the first downloads it into the buffer, the
            // second must be served from there.
            var first = repository.RequestFiles(new[] { file }, CancellationToken.None).Result[file];
            var second = repository.RequestFiles(new[] { file }, CancellationToken.None).Result[file];

            Assert.Equal(first, second);
            Assert.Equal(downloader.Content, File.ReadAllBytes(second));
            // One download in total proves the second request never reached the downloader.
            Assert.Equal(1, downloader.Downloads);
        }

        [Fact]
        public void AFileWhoseRequestWasCancelledIsDownloadedOnTheNextRequest()
        {
            var downloader = new HalfwayDownloader();
            var repository = new LocalFilesRepository(new RingFilesBuffer(_location, 1L << 30, downloader, downloader), downloader);
            var file = new Uri("http://device/Images/A1-1.tif");

            downloader.WaitForCancel = true;
            using (var cancellation = new CancellationTokenSource())
            {
                // The download writes half the file and then blocks until Cancel below is called.
                var first = repository.RequestFiles(new[] { file }, cancellation.Token);
                cancellation.Cancel();
                Assert.ThrowsAny<Exception>(() => first.Wait());
            }
            // The buffer lets go of the half-written file once the stopped download has ended.
            SpinWait.SpinUntil(() => repository.Buffer.Get(file.AbsoluteUri) == null, 5000);

            // With the downloader back to normal, the next request must redownload the file and
            // give all 64 bytes, not the half-written remnant.
            downloader.WaitForCancel = false;
            var path = repository.RequestFiles(new[] { file }, CancellationToken.None).Result[file];
            Assert.Equal(downloader.Content, File.ReadAllBytes(path));
        }
    }
}
