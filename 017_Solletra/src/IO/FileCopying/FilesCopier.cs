/*
 * Collects copy jobs, each either a source URI to a destination URI or an in-memory byte array to
 * a destination URI, and writes each destination through WebClient commands wrapped in retrying
 * executers. Copy runs the file jobs first and then the byte jobs, each list in insertion order.
 * Before each write it checks the leave-existing option, creates directories and clears read-only
 * flags. Failures go through HandleCopyFailed, which either rethrows or raises CopyFailed; a
 * handler that sets Cancel on CopyFailed or CopySucceeded stops the current list. Jobs stay queued
 * after Copy until Clear is called.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using Solletra.Commands;
using System.IO;

namespace Solletra.IO.FileCopying
{
    public class FilesCopier
    {
        /// <summary>
        /// Pending jobs by source kind; both lists persist across Copy calls, so calling Copy twice
        /// repeats every job.
        /// </summary>
        List<SourceFileNameDestinationFileName> _files = new List<SourceFileNameDestinationFileName>();
        List<SourceBytesDestinationFileName> _bytes = new List<SourceBytesDestinationFileName>();
        /// <summary>
        /// When false, any failure is rethrown out of Copy; when true, it is reported through
        /// CopyFailed.
        /// </summary>
        bool _suppressExceptions;

        /// <summary>
        /// Uses the PUT upload method and suppressed exceptions, and passes null retry specs.
        /// </summary>
        public FilesCopier()
            : this(UploadMethodDefault, SuppressExceptionsDefault)
        {
        }

        public FilesCopier(bool suppressExceptions)
            : this(UploadMethodDefault, suppressExceptions)
        {
        }

        public FilesCopier(string aUploadMethod, bool suppressExceptions)
            : this(aUploadMethod, suppressExceptions, null, null)
        {
        }

        /// <summary>
        /// Null retry specs are passed unchanged to the executers built in CopyFiles and CopyBytes.
        /// </summary>
        public FilesCopier(string aUploadMethod, bool suppressExceptions, RetrySpec aDownloadRetrySpec, RetrySpec aUploadRetrySpec)
        {
            UploadMethod = aUploadMethod;
            _suppressExceptions = suppressExceptions;

            DownloadRetrySpec = aDownloadRetrySpec;
            UploadRetrySpec = aUploadRetrySpec;
        }

        /// <summary>
        /// Assigned to the upload command for every write, so a change takes effect on the next
        /// Copy.
        /// </summary>
        public string UploadMethod { get; set; }
        public RetrySpec DownloadRetrySpec { get; set; }
        public RetrySpec UploadRetrySpec { get; set; }

        public event EventHandler<FileCopyFailedEventArgs> CopyFailed;
        public event EventHandler<FileCopySucceededEventArgs> CopySucceeded;
        public event EventHandler<FileCopyExistingLeftEventArgs> ExistingLeft;

        /// <summary>
        /// Hands this copier to the item's own Add, so the item decides how it is queued.
        /// </summary>
        public void Add(FileCopierItem item)
        {
            SnAssert.NotNull(item);
            item.Add(this);
        }

        /// <summary>
        /// Only null is rejected here; both strings are parsed as URIs later, during Copy.
        /// </summary>
        public void Add(string source, string destination)
        {
            SnAssert.NotNull(source, destination);
            Add(new SourceFileNameDestinationFileName(source, destination));
        }

        public void Add(byte[] source, string destination)
        {
            SnAssert.NotNull(source, destination);
            Add(new SourceBytesDestinationFileName(source, destination));
        }

        public void Add(SourceFileNameDestinationFileName item)
        {
            SnAssert.NotNull(item);
            _files.Add(item);
        }

        public void Add(SourceBytesDestinationFileName item)
        {
            SnAssert.NotNull(item);
            _bytes.Add(item);
        }

        /// <summary>
        /// A Cancel from a handler ends only the list being processed, so byte jobs still run after
        /// the file jobs were cancelled; a rethrown exception ends Copy entirely.
        /// </summary>
        public void Copy(bool createDirectories, FilesCopierFileHandlingTypeCode fileHandling)
        {
            if (_files.Any())
            {
                CopyFiles(createDirectories, fileHandling);
            }
            if (_bytes.Any())
            {
                CopyBytes(createDirectories, fileHandling);
            }
        }

        /// <summary>
        /// One WebClient serves both the download and the upload command for all file jobs and is
        /// disposed when the loop ends or returns early.
        /// </summary>
        private void CopyFiles(bool createDirectories, FilesCopierFileHandlingTypeCode fileHandling)
        {
            using (var client = new WebClient())
            {
                var downloadDataCommand = new WebClientDownloadDataCommand(client);
                var downloadDataRetryableExecuter = new SmartUriCmdRetryExec(downloadDataCommand, DownloadRetrySpec);
                var uploadDataCommand = new WebClientUploadDataCommand(client);
                var uploadDataRetryableExecuter = new RetryingCommandExecuter(uploadDataCommand, UploadRetrySpec);

                // Declared outside the loop and overwritten by each job before use.
                byte[] data = null;
                FileInfo localFile = null;
                foreach (var file in _files)
                {
                    // make file we need to copy to
                    try
                    {
                        // The destination must be an absolute URI; its local path gives the
                        // FileInfo used for the existence, directory and read-only checks, and a
                        // malformed destination counts as an Other failure.
                        localFile = new FileInfo(new Uri(file.Destination).LocalPath);
                    }
                    catch (Exception ex)
                    {
                        if (HandleCopyFailed(file, ex, FileCopyFailureMode.Other))
                        {
                            return;
                        }

                        continue;
                    }

                    // With leave-existing handling, an existing destination is skipped before its
                    // source is read, and ExistingLeft is raised instead of CopySucceeded.
                    if (fileHandling.IsLeaveExisting() && localFile.Exists)
                    {
                        if (ExistingLeft != null)
                        {
                            ExistingLeft(this, new FileCopyExistingLeftEventArgs(file));
                        }
                        continue;
                    }

                    //read file
                    try
                    {
                        // The source is read fully into memory before any destination preparation,
                        // so a read failure leaves the destination directory untouched.
                        downloadDataCommand.Uri = new Uri(file.Source);
                        downloadDataRetryableExecuter.Execute();
                        data = downloadDataCommand.Bytes;
                    }
                    catch (Exception ex)
                    {
                        if (HandleCopyFailed(file, ex, FileCopyFailureMode.Read))
                        {
                            return;
                        }
                        continue;
                    }

                    // do any desternation file prep
                    if (!localFile.Exists && createDirectories)
                    {
                        // Runs only for a destination that did not exist and only when
                        // createDirectories is true; a directory that already exists is left
                        // alone.
                        try
                        {
                            DirectoryInfo directory = localFile.Directory;
                            if (!directory.Exists)
                            {
                                directory.Create();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (HandleCopyFailed(file, ex, FileCopyFailureMode.CreateDirectory))
                            {
                                return;
                            }

                            continue;
                        }
                    }
                    // A read-only destination is made writable only when the handling code asks
                    // for read-only files to be overwritten; otherwise the flag is left and the
                    // write is attempted anyway.
                    if (localFile.Exists && localFile.IsReadOnly && fileHandling.IsOverwriteReadOnly())
                    {
                        try
                        {
                            localFile.IsReadOnly = false;
                        }
                        catch (Exception ex)
                        {
                            if (HandleCopyFailed(file, ex, FileCopyFailureMode.FailedOverWritingReadOnly))
                            {
                                return;
                            }

                            continue;
                        }
                    }

                    // write file
                    try
                    {
                        // The Uri, method and bytes are reassigned for each job because the same
                        // command object serves the whole loop.
                        uploadDataCommand.Uri = new Uri(file.Destination);
                        uploadDataCommand.UploadMethod = UploadMethod;
                        uploadDataCommand.Bytes = data;
                        uploadDataRetryableExecuter.Execute();
                    }
                    catch (Exception ex)
                    {
                        if (HandleCopyFailed(file, ex, FileCopyFailureMode.Write))
                        {
                            return;
                        }

                        continue;
                    }

                    // Raised only after a successful write; setting Cancel on its args ends the
                    // remaining file jobs.
                    if (CopySucceeded != null)
                    {
                        var args = new FileCopySucceededEventArgs(file);
                        CopySucceeded(this, args);
                        if (args.Cancel)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same steps as CopyFiles minus the read, writing each job's SourceBytes directly; only
        /// the upload executer is built, so DownloadRetrySpec has no effect here.
        /// </summary>
        private void CopyBytes(bool createDirectories, FilesCopierFileHandlingTypeCode fileHandling)
        {
            using (var client = new WebClient())
            {
                var uploadBytesCommand = new WebClientUploadDataCommand(client);
                var uploadBytesRetryableExecuter = new RetryingCommandExecuter(uploadBytesCommand, UploadRetrySpec);

                FileInfo localFile = null;
                foreach (var pair in _bytes)
                {
                    try
                    {
                        localFile = new FileInfo(new Uri(pair.Destination).LocalPath);
                    }
                    catch (Exception ex)
                    {
                        if (HandleCopyFailed(pair, ex, FileCopyFailureMode.Other))
                        {
                            return;
                        }

                        continue;
                    }

                    if (fileHandling.IsLeaveExisting() && localFile.Exists)
                    {
                        ExistingLeft?.Invoke(this, new FileCopyExistingLeftEventArgs(pair));
                        continue;
                    }
                    // do any desternation file prep
                    if (!localFile.Exists && createDirectories)
                    {
                        try
                        {
                            DirectoryInfo directory = localFile.Directory;
                            if (!directory.Exists)
                            {
                                directory.Create();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (HandleCopyFailed(pair, ex, FileCopyFailureMode.CreateDirectory))
                            {
                                return;
                            }

                            continue;
                        }
                    }
                    if (localFile.Exists && localFile.IsReadOnly && fileHandling.IsOverwriteReadOnly())
                    {
                        try
                        {
                            localFile.IsReadOnly = false;
                        }
                        catch (Exception ex)
                        {
                            if (HandleCopyFailed(pair, ex, FileCopyFailureMode.FailedOverWritingReadOnly))
                            {
                                return;
                            }

                            continue;
                        }
                    }

                    // write file
                    try
                    {
                        uploadBytesCommand.Uri = new Uri(pair.Destination);
                        uploadBytesCommand.UploadMethod = UploadMethod;
                        uploadBytesCommand.Bytes = pair.SourceBytes;
                        uploadBytesRetryableExecuter.Execute();
                    }
                    catch (Exception ex)
                    {
                        if (HandleCopyFailed(pair, ex, FileCopyFailureMode.Write))
                        {
                            return;
                        }

                        continue;
                    }

                    if (CopySucceeded != null)
                    {
                        var args = new FileCopySucceededEventArgs(pair);
                        CopySucceeded(this, args);
                        if (args.Cancel)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the caller should stop the current list. With exceptions suppressed
        /// the decision comes from CopyFailed; otherwise the exception is rethrown and ends Copy.
        /// </summary>
        private bool HandleCopyFailed(IGetDescription item, Exception ex, FileCopyFailureMode failureMode)
        {
            if (_suppressExceptions)
            {
                return RaiseCopyFailed(item, ex, failureMode);
            }

            throw ex;
        }

        /// <summary>
        /// With no CopyFailed subscriber the failure is ignored and the loop moves to the next job;
        /// with a subscriber, the handler's Cancel decides.
        /// </summary>
        private bool RaiseCopyFailed(IGetDescription item, Exception ex, FileCopyFailureMode failureMode)
        {
            if (CopyFailed != null)
            {
                var args = new FileCopyFailedEventArgs(item, ex, failureMode);
                CopyFailed(this, args);

                return args.Cancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Nothing else removes queued jobs, so call this before queuing a new batch.
        /// </summary>
        public void Clear()
        {
            _files.Clear();
            _bytes.Clear();
        }

        /// <summary>
        /// Upload method used by the constructors that take none.
        /// </summary>
        public const string UploadMethodDefault = "PUT";
        public const bool SuppressExceptionsDefault = true;
    }
}
