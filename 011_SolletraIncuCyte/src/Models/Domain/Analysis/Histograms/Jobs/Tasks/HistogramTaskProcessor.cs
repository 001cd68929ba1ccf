/*
 * Aggregates the per-image histogram files of one job scan into swell and vessel histogram files,
 * then deletes the per-image files if every write succeeded. Process wraps ProcessTryCaught so
 * that any exception becomes a failed task status instead of propagating. The task must come from
 * this machine, since the files are read through local paths. The aggregator is held in a field so
 * that cancellation can be forwarded to it and Dispose can release it. When no per-image
 * histograms are found, the status depends on whether .ehf files remain in the scan folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms.Collection;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IO;
using Solletra.IO.Deleting;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Histograms.Jobs.Tasks
    {
    //could be removed when interop becomes native code

    public class HistogramTaskProcessor : DisposableBase
        {
        bool _IsCanceled;
        readonly IHistogramAggregatorServices Services;
        readonly IcResUriMaker ResUriMaker;
        /// <summary>
        /// Stays null until ProcessTryCaught finds histogram files, and is cleared again by
        /// Dispose.
        /// </summary>
        IHistogramAggregator? Aggregator;
        int ProcessingUserID;
        int? JobProcessorID;

        /// <summary>
        /// services must be non-null. The URI maker is fetched once and used for all reads, writes
        /// and deletes.
        /// </summary>
        public HistogramTaskProcessor(IHistogramAggregatorServices services)
            {
            SnAssert.NotNull(services);
            Services = services;
            ResUriMaker = Services.GetHistogramAggregationUriMaker();
            }

        public bool IsCanceled
            {
            get => _IsCanceled;
            // Setting the same value does nothing. A new value is forwarded to the current
            // aggregator. An aggregator created later is not given the flag here, so
            // ProcessTryCaught checks IsCanceled again after aggregation.
            set {
                if (_IsCanceled == value)
                    return;
                _IsCanceled = value;
                if (Aggregator != null)
                    Aggregator.IsCanceled = IsCanceled;
                }
            }

        /// <summary>
        /// The field is cleared before the aggregator is disposed, so cancellation forwarding and
        /// any later dispose find null.
        /// </summary>
        protected override void Dispose(bool userCalled)
            {
            if (!IsDisposed && userCalled)
                {
                // Release managed resources -- nothing more than calling your managed objects' Dispose() method
                var aggregator = Aggregator;
                Aggregator = null;
                if (aggregator != null)
                    aggregator.Dispose();
                }
            base.Dispose(userCalled);
            }

        //will delete the histograms if its able to send them (this could also be made asynch given the service layer)
        public void Process(HistogramTask t, int processingUserID, int? jobProcessorID)
            {
            ProcessingUserID = processingUserID;
            JobProcessorID = jobProcessorID;
            try
                {
                ProcessTryCaught(t);
                return;
                }
            catch (Exception ex)
                {
                SnTrace.WriteLine(ex);
                t.Result.Status = new FailedProcessingTaskStatus {
                    Description = ex.GetFullReport()
                    };
                AlysJobProcessorLogger.HistogramAggregation.ProcessHistogramTaskEx(t, ex);
                }
            }

        void ProcessTryCaught(HistogramTask task)
            {
            //determine if the file are on a machine we can read locally. If not, throw an unrecovorable exception.
            var localMachineName = Environment.MachineName;
            var zoomMachineName = task.ZoomMachineName;
            // A case-insensitive comparison. A mismatch throws, and Process turns that into a
            // failed status.
            if (string.Compare(localMachineName, zoomMachineName, true) != 0)
                throw new IncuCyteException(
                    $"The {nameof(HistogramTaskProcessor)} can only run local to the image histograms it aggregates (until we move {nameof(IHistogramAggregator)}). Local is {localMachineName}. The Task is from {zoomMachineName}.");


            var sw = new SnStopwatch();
            // An array, so the two Any() checks below see the same files.
            var ehifs = GetHistogramFileInfos(task.JobID, task.ScanDateTime, ResUriMaker);

            if (ehifs.Any())
                {
                Aggregator = Services.CreateHistogramAggregator();

                // If cancellation is seen after aggregation, the method returns without writing,
                // deleting or setting a status.
                var aggregated = Aggregator.AggregateLocal(task.JobID, task.ScanDateTime, task.JobTaskID, ehifs);
                if (IsCanceled)
                    return;

                var writeSuccess = true;
                // For each aggregated pair, the swell file is written and then the vessel file. A
                // failure in either is logged and does not stop the other write or the remaining
                // pairs. The placeholder path is logged if building the path itself threw.
                foreach (var aggPair in aggregated)
                    {
                    var swellPath = "[not yet set]";
                    try
                        {
                        swellPath = ResUriMaker.JobSwellHistogram(task.JobID, task.ScanDateTime, aggPair.FileNameImageTypeComponent).LocalPath;
                        File.WriteAllBytes(swellPath, aggPair.SwellHistograms);
                        }
                    catch (Exception ex)
                        {
                        SnTrace.WriteLine(ex);
                        writeSuccess = false;
                        AlysJobProcessorLogger.HistogramAggregation.FailedWritingSwellHistogram(swellPath, ex);
                        }

                    var vesselPath = "[not yet set]";
                    try
                        {
                        vesselPath = ResUriMaker.JobVesselHistogram(task.JobID, task.ScanDateTime, aggPair.FileNameImageTypeComponent).LocalPath;
                        File.WriteAllBytes(vesselPath, aggPair.VesselHistogram);
                        }
                    catch (Exception ex)
                        {
                        SnTrace.WriteLine(ex);
                        writeSuccess = false;
                        AlysJobProcessorLogger.HistogramAggregation.FailedWritingVesselHistogram(vesselPath, ex);
                        }
                    }

                // A single failed write keeps every per-image histogram file in place.
                if (writeSuccess)
                    DeleteImageHistograms(ehifs);
                }

            // Complete is set whenever per-image histograms were found, whatever writeSuccess was.
            if (ehifs.Any())
                task.Result.Status = new CompleteTaskStatus();
            else
                {
                var ehfExt = ".ehf";
                // Starts true so that an error while probing the scan folder ends in Complete
                // rather than a failed status, as the log message states.
                var hasEhf = true;
                var scanPath = ResUriMaker.Pather.JobScan(task.JobID, task.ScanDateTime).LocalPath;
                var scanDir = new DirectoryInfo(scanPath);
                try
                    {
                    // A missing scan folder gives false. For example, if the folder exists but
                    // holds no *.ehf file at its top level, the branch below marks the task
                    // failed.
                    hasEhf = scanDir.Exists && scanDir.EnumerateFiles($"*{ehfExt}", SearchOption.TopDirectoryOnly).Any();
                    }
                catch (Exception ex)
                    {
                    SnTrace.WriteLine(ex.GetFullReport());
                    AlysJobProcessorLogger.HistogramAggregation.Log(
                        $"Failed to determine if {ehfExt} files exist or not for '{scanPath}'. Not creating histogram task error. ERROR: {ex.GetFullReport()}");
                    }

                if (hasEhf)
                    {
                    task.Result.Status = new CompleteTaskStatus();
                    AlysJobProcessorLogger.HistogramAggregation.Log($"No image histograms exist but {ehfExt} files exist for '{scanPath}'.");
                    }
                else
                    {
                    var desc = $"Failed to find any expected imageHistograms for '{scanPath}'.";
                    task.Result.Status = new FailedProcessingTaskStatus {
                        Description = desc
                        };
                    AlysJobProcessorLogger.HistogramAggregation.Log(desc);
                    }
                }
            }

        /// <summary>
        /// Returns an empty array when the image-histogram folder is absent. Only top-level *.eihf
        /// files are listed, and no subfolders are searched.
        /// </summary>
        public static FileInfo[] GetHistogramFileInfos(int jobID, ScanDateTime sdt, IcResUriMaker uriMaker)
            {
            var scan = new DirectoryInfo(uriMaker.Pather.ImageHistograms(jobID, sdt).LocalPath);
            if (!scan.Exists)
                return new FileInfo[0];
            //note if this ever fails due to build changes, a more general solution may be needed (like a global SolletraFileExts)
            string ehifExt = ".eihf";
            return scan.EnumerateFiles($"*{ehifExt}", SearchOption.TopDirectoryOnly).ToArray();
            }

        /// <summary>
        /// All files are handled first, and only then are the parent folders checked, so a folder
        /// is removed only after all of its listed files are gone. Delete failures are collected
        /// and logged at the end, never thrown.
        /// </summary>
        public static void DeleteImageHistograms(IEnumerable<FileInfo> imageHistograms)
            {
            var dirsToTest = new List<string>();
            var failedDeletes = new List<FailedDelete>();
            foreach (var fi in imageHistograms)
                {
                //1) try to delete the ehf
                //2) for each of the dirs that the ehfs were in, check to see if it has any Files/Dirs, and delete if not
                var dirPath = fi.Directory.FullName;
                // Records each distinct parent folder that exists at this point, using an exact
                // string match on the full path.
                if (Directory.Exists(dirPath) && !dirsToTest.Contains(dirPath))
                    dirsToTest.Add(dirPath);

                if (fi.Exists)
                    {
                    var fdel = SnIO.DeleteFile(fi, 2, 200);
                    failedDeletes.AddRange(fdel);
                    }
                }

            foreach (var dir in dirsToTest)
                {
                // A folder counts as empty only when it has neither files nor subfolders. A folder
                // that still holds anything is left alone.
                var isDirEmpty = !Directory.EnumerateFileSystemEntries(dir, "*", SearchOption.TopDirectoryOnly).Any();

                if (isDirEmpty)
                    {
                    var ddw = new DeleteDirSet(2, 200) {
                        Dirs = {
                            dir
                            }
                        };
                    var fdel = ddw.DeleteSafe();
                    failedDeletes.AddRange(fdel);
                    }
                }

            foreach (var f in failedDeletes)
                AlysJobProcessorLogger.HistogramAggregation.DeleteImageHistograms(f);
            }
        }
    }
