using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using Solletra.Commands;

namespace Solletra.IO
{
    /// <summary>
    /// Copies files.
    /// Fail-safe design, does not use 'try', just handles error codes.
    /// </summary>
    public class FilesCopier
    {
        /// <summary>
        /// Default "PUT".
        /// </summary>
        public const string UploadMethodDefault = "PUT";
        /// <summary>
        /// By default failures are reported through CopyFailed and are not thrown.
        /// </summary>
        public const bool SuppressExceptionsDefault = true;

        /// <summary>
        /// Items are copied in the order they were added.
        /// </summary>
        private List<ISourceFileNameDestinationFileName> _items;
        private bool _suppressExceptions;
        private bool _failOnAnyFailure;

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesCopier"/> class.
        /// </summary>
        public FilesCopier()
            : this(UploadMethodDefault, SuppressExceptionsDefault)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesCopier"/> class.
        /// </summary>
        /// <param name="suppressExceptions">if set to <c>true</c> [suppress exceptions].</param>
        public FilesCopier(bool suppressExceptions)
            : this(UploadMethodDefault, suppressExceptions)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesCopier"/> class.
        /// </summary>
        /// <param name="aUploadMethod">A upload method.</param>
        /// <param name="suppressExceptions">if set to <c>true</c> [suppress exceptions].</param>
        public FilesCopier(string aUploadMethod, bool suppressExceptions)
            : this(aUploadMethod, suppressExceptions, null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilesCopier"/> class.
        /// </summary>
        /// <param name="aUploadMethod">A upload method.</param>
        /// <param name="suppressExceptions">if set to <c>true</c> [suppress exceptions].</param>
        /// <param name="aDownloadRetrySpec">A download retry spec.</param>
        /// <param name="aUploadRetrySpec">A upload retry spec.</param>
        public FilesCopier(string aUploadMethod, bool suppressExceptions,
           IReadOnlyRetrySpec aDownloadRetrySpec, IReadOnlyRetrySpec aUploadRetrySpec)
        {
            _items = new List<ISourceFileNameDestinationFileName>();

            UploadMethod = aUploadMethod;
            _suppressExceptions = suppressExceptions;
            DownloadRetrySpec = aDownloadRetrySpec;
            UploadRetrySpec = aUploadRetrySpec;
        }
        #endregion

        /// <summary>
        /// Gets or sets the method of the upload.
        /// </summary>
        /// <value>
        /// The method of the upload.
        /// </value>
        public string UploadMethod { get; set; }

        /// <summary>
        /// Gets or sets the download retry spec.
        /// </summary>
        /// <value>
        /// The download retry spec.
        /// </value>
        public IReadOnlyRetrySpec DownloadRetrySpec { get; set; }

        /// <summary>
        /// Gets or sets the upload retry spec.
        /// </summary>
        /// <value>
        /// The upload retry spec.
        /// </value>
        public IReadOnlyRetrySpec UploadRetrySpec { get; set; }

        /// <summary>
        /// Occurs when a copy failed.
        /// </summary>
        public event EventHandler<FileCopyFailedEventArgs> CopyFailed;

        /// <summary>
        /// Occurs when a copy succeeded.
        /// </summary>
        public event EventHandler<FileCopySucceededEventArgs> CopySucceeded;
        
        /// <summary>
        /// Occurs when existing file was left.
        /// </summary>
        public event EventHandler<FileCopyExistingLeftEventArgs> ExistingLeft;

        /// <summary>
        /// Adds the range.
        /// </summary>
        /// <param name="items">The items.</param>
        public void AddRange(IEnumerable<ISourceFileNameDestinationFileName> items)
        {
            // The items are added as given, without the null check that Add performs.
            _items.AddRange(items);
        }

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Add(ISourceFileNameDestinationFileName item)
        {
            // Each item is checked for null before it is stored.
            SnAssert.NotNull(item);
            _items.Add(item);
        }
        
        /// <summary>
        /// Adds the specified source.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        public void Add(string source, string destination)
        {
            SnAssert.NotNull(source, destination);
            Add(new SourceFileNameDestinationFileName(source, destination));
        }

        /// <summary>
        /// Gets the number of items in the copier.
        /// </summary>
        /// <value>
        /// The file count.
        /// </value>
        public int FileCount { get { return _items.Count; } }

        /// <summary>
        /// Copies the files, creating missing folders and overwriting (<see cref="FilesCopierFileHandlingTypeCode.Normal"/>).
        /// </summary>
        public void Copy()
        {
            Copy(true, FilesCopierFileHandlingTypeCode.Normal);
        }

        /// <summary>
        /// Copies the files.
        /// </summary>
        public void Copy(bool createDirectories, FilesCopierFileHandlingTypeCode fileHandling)
        {
            _failOnAnyFailure = fileHandling == FilesCopierFileHandlingTypeCode.FailOnAnyFailureWithNoOtherFilesCopied;
            // This permits downloading  
            // also from a local path.
            using (var wc = new WebClient())
            {
                /*
                 * This one will be used for downloading the document bytes from the remote server.
                 */
                var downloader = new WebClientDownloadDataCommand(wc);
                // Downloads run through a retrying executer that uses DownloadRetrySpec, so a
                // transient read error does not fail the item at once.
                var downloaderExec = new SmartUriCmdRetryExec(downloader, DownloadRetrySpec);

                /*
                 * This one will be used for uploading the file to the local path/
                 */
                var uploader = new WebClientUploadDataCommand(wc);
                // Sometimes uploading fails sometimes not, and works then upon a second try.
                var uploaderExec = new RetryingCommandExecuter(uploader, UploadRetrySpec);

                // The buffer and dinfo are reused across items. Each step below assigns them
                // before they are read, within the same item.
                byte[] buffer = null;
                FileInfo dinfo = null;
                foreach (var item in _items)
                {
                    try
                    {
                        // The destination must parse as an absolute URI. Its LocalPath gives the
                        // file path.
                        Uri destinationUri = new Uri(item.Destination);
                        dinfo = new FileInfo(destinationUri.LocalPath);
                    }
                    catch (Exception ex2)
                    {
                        // For each step, a true result from HandleCopyFailed means the handler
                        // cancelled, and the whole run stops. A false result skips only this item.
                        if (HandleCopyFailed(item, ex2, FileCopyFailureMode.Other))
                        {
                            return;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // With LeaveExisting, an existing file is never downloaded or overwritten.
                    // Cancel on this event is not checked here.
                    if (fileHandling.IsLeaveExisting() && dinfo.Exists)
                    {
                        if (ExistingLeft != null)
                        {
                            ExistingLeft(this, new FileCopyExistingLeftEventArgs(item));
                        }
                        continue;
                    }

                    try
                    {
                        // The source can be a web URI or a file URI, because WebClient reads both.
                        downloader.Uri = new Uri(item.Source);
                        downloaderExec.Execute();
                        buffer = downloader.Bytes;
                    }
                    catch (Exception ex1)
                    {
                        if (HandleCopyFailed(item, ex1, FileCopyFailureMode.Read))
                        {
                            return;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // This uses the non-short-circuit &, so both operands are evaluated. The
                    // download has already happened before the folder is created.
                    if (!dinfo.Exists & createDirectories)
                    {
                        try
                        {
                            var dirInfo = dinfo.Directory;
                            if (!dirInfo.Exists)
                            {
                                dirInfo.Create();
                            }
                        }
                        catch (Exception ex5)
                        {
                            if (HandleCopyFailed(item, ex5, FileCopyFailureMode.CreateDirectory))
                            {
                                return;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }

                    // The read-only flag is cleared only in OverwriteReadOnly mode. In other modes
                    // a read-only target reaches the write step unchanged.
                    if (dinfo.Exists && dinfo.IsReadOnly && fileHandling.IsOverwriteReadOnly())
                    {
                        try
                        {
                            dinfo.IsReadOnly = false;
                        }
                        catch (Exception ex1)
                        {
                            if (HandleCopyFailed(item, ex1, FileCopyFailureMode.FailedOverWritingReadOnly))
                            {
                                return;
                            }
                            else
                            {
                                continue;
                            }
                        }
                    }

                    try
                    {
                        // The upload goes to the destination URI using UploadMethod, which
                        // defaults to PUT.
                        uploader.Uri = new Uri(item.Destination);
                        uploader.UploadMethod = this.UploadMethod;
                        uploader.Bytes = buffer;
                        uploaderExec.Execute();
                    }
                    catch (Exception ex3)
                    {
                        if (HandleCopyFailed(item, ex3, FileCopyFailureMode.Write))
                        {
                            return;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // The success event is raised only after the write finished. Setting Cancel
                    // stops the remaining items.
                    if (CopySucceeded != null)
                    {
                        FileCopySucceededEventArgs succEventArgs = new FileCopySucceededEventArgs(item);
                        CopySucceeded(this, succEventArgs);
                        if (succEventArgs.Cancel)
                        {
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When exceptions are not suppressed, or the run fails on any failure, the failure is
        /// rethrown and ends Copy. Otherwise the return value tells whether to abort.
        /// </summary>
        private bool HandleCopyFailed(ISourceFileNameDestinationFileName item, Exception ex, FileCopyFailureMode failureMode)
        {
            if (_suppressExceptions && !_failOnAnyFailure)
            {
                return RaiseCopyFailed(item, ex, failureMode);
            }
            else
            {
                // Rethrowing with throw ex resets the stack trace to this point.
                throw ex;
            }
        }

        private bool RaiseCopyFailed(ISourceFileNameDestinationFileName item, Exception ex, FileCopyFailureMode failureMode)
        {
            // With no subscriber, the run continues past the failed item.
            if (CopyFailed != null)
            {
                FileCopyFailedEventArgs succEventArgs = new FileCopyFailedEventArgs(item, ex, failureMode);
                CopyFailed(this, succEventArgs);
                return succEventArgs.Cancel;
            }

            return false;
        }

        /// <summary>
        /// Clears the copier items.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

    }
}
