/*
 * Drives FilesCopier over file URIs inside a per-test temp folder, checking copied content,
 * failure reports and the file-handling modes. Each test queues source/target pairs with Add, then
 * runs Copy with a handling code. FilesCopierTracker wraps a copier and collects its successes,
 * failures and left-existing targets. The constructor creates the folder and Dispose deletes it
 * recursively, so every test starts empty.
 */
using System;
using System.IO;
using System.Linq;
using Solletra.IO;
using Xunit;

namespace Solletra.Tests
{
    public class FilesCopierTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "copy-" + Guid.NewGuid().ToString("N"));

        public FilesCopierTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Gives an absolute file URI under the test folder, because the copier takes URIs, not
        /// plain paths.
        /// </summary>
        private string Uri(string name) => new Uri(Path.Combine(_folder, name)).AbsoluteUri;

        // Files are copied through file URIs into folders made on the way; a missing source is
        // reported as a read failure and the run goes on with the next file.
        [Fact]
        public void CopiesFilesAndReportsEachFailure()
        {
            File.WriteAllText(Path.Combine(_folder, "a.txt"), "alpha");
            // RetrySpec's first argument is the attempt count, so the missing file gets at most
            // two short attempts.
            var retry = new RetrySpec(2, 1);
            var tracker = new FilesCopierTracker(new FilesCopier(FilesCopier.UploadMethodDefault, true, retry, retry));
            tracker.Copier.Add(Uri("missing.txt"), Uri("out/missing.txt"));
            // Neither out nor out/sub exists yet, so the copy has to create both folders.
            tracker.Copier.Add(Uri("a.txt"), Uri("out/sub/a.txt"));

            // The missing file is queued first, so the later success shows the run goes on after a
            // failure.
            tracker.Copier.Copy(true, FilesCopierFileHandlingTypeCode.OverwriteReadOnly);

            Assert.Equal("alpha", File.ReadAllText(Path.Combine(_folder, "out", "sub", "a.txt")));
            Assert.Single(tracker.Successes);
            FileCopyFailedEventArgs failure = tracker.Failures.Single();
            Assert.Equal(FileCopyFailureMode.Read, failure.FailureMode);
            // Even with null passed in, the failure text must name the file that failed.
            Assert.Contains("missing.txt", tracker.GetFailuresString(null));
        }

        [Fact]
        public void LeaveExistingKeepsTheTargetAndReadOnlyTargetsAreOverwrittenOnlyWhenAsked()
        {
            File.WriteAllText(Path.Combine(_folder, "new.txt"), "new");
            string target = Path.Combine(_folder, "old.txt");
            File.WriteAllText(target, "old");
            var copier = new FilesCopier(false);
            var tracker = new FilesCopierTracker(copier);
            copier.Add(Uri("new.txt"), Uri("old.txt"));

            // LeaveExisting keeps the old content and reports the skipped target once.
            copier.Copy(false, FilesCopierFileHandlingTypeCode.LeaveExisting);
            Assert.Equal("old", File.ReadAllText(target));
            Assert.Single(tracker.ExistingLefts);

            // A read-only target shows that OverwriteReadOnly gets past the attribute.
            new FileInfo(target).IsReadOnly = true;
            copier.Copy(false, FilesCopierFileHandlingTypeCode.OverwriteReadOnly);
            Assert.Equal("new", File.ReadAllText(target));
        }
    
        // Failing on any failure throws even from a copier that suppresses exceptions, and the
        // files after the failed one are not copied.
        [Fact]
        public void FailOnAnyFailureStopsAtTheFirstFailure()
        {
            File.WriteAllText(Path.Combine(_folder, "b.txt"), "beta");
            var copier = new FilesCopier(true);
            copier.Add(Uri("missing.txt"), Uri("out/missing.txt"));
            copier.Add(Uri("b.txt"), Uri("out/b.txt"));

            // The first queued source is missing, so Copy must throw before b.txt is reached.
            Assert.ThrowsAny<Exception>(() => copier.Copy(true, FilesCopierFileHandlingTypeCode.FailOnAnyFailureWithNoOtherFilesCopied));
            Assert.False(File.Exists(Path.Combine(_folder, "out", "b.txt")));

            // Clear drops the failed pair, so the parameterless Copy that follows copies only
            // b.txt.
            copier.Clear();
            copier.Add(Uri("b.txt"), Uri("out/b.txt"));
            copier.Copy();
            Assert.Equal("beta", File.ReadAllText(Path.Combine(_folder, "out", "b.txt")));
        }
    }
}
