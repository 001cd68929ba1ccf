/*
 * Exports a time series as separate image files, one per scan time, rather than rendering movie
 * frames. ImageSetProcessorBase.Start advances Spec.SequenceProvider in step with Spec.Times,
 * builds each output path from the shared ExportFilenameContext, and hands the export format
 * provider with that extension-less path to Writer. Naming goes through BuildFilename, which
 * updates the context's time info before asking it for a name, so each name depends on the latest
 * UpdateTimeInfo call. BulkImageExportProcessor supplies a BulkImageWriter and accepts only
 * formats that carry bytes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.Log;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.ImageSets;
using Solletra.IncuCyte.Exports.Sequences.Movies;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Win.PictureShowing;
using Solletra.IncuCyte.Win.PictureShowing;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;


namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public abstract class ImageSetProcessorBase : SequenceProcessorBase, ISequenceProcessor, ISequenceEventer
	{
        #region Construction

        /// <summary>
        /// Asserts that spec, the format code and the filename context are non-null; imageSetWriter
        /// is not checked.
        /// </summary>
        protected ImageSetProcessorBase(
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ISequenceWriter imageSetWriter,
            ExportFilenameContext exportFilenameContext)
            : base(spec)
        {
            SnAssert.NotNull(new object[] { spec, referenceFormatTypeCode, exportFilenameContext });

            _referenceFormatTypeCode = referenceFormatTypeCode;
            Writer = imageSetWriter;
            _exportFilename = exportFilenameContext;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Passes true as the second flag to the context, unlike the movie variant.
        /// </summary>
        public static string GetFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            return exportFilenameContext.GetFilename(withoutDirectory, true);
        }
        /// <summary>
        /// One file per site and scan time, so 4 sites and 10 times give 40. The result is zero if
        /// either count is not positive.
        /// </summary>
        public static int GetFileCount(ExportFilenameContext exportFilenameContext)
        {
            int count = 0;

            if (exportFilenameContext.NumberOfSwellSites > 0 &&
                exportFilenameContext.NumberOfScanDateTimes > 0)
            {
                count = exportFilenameContext.NumberOfSwellSites *
                        exportFilenameContext.NumberOfScanDateTimes;
            }

            return count;
        }
        public static bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
        {
            return false;
        }
        
        #endregion

        #region Events

        public event SequenceItemAddedHandler FrameAdded;

        #endregion

        #region ISequenceGenerator Members

        /// <summary>
        /// Before the writer reports names, it predicts one name per scan time. Doing so calls
        /// UpdateTimeInfo on the shared context, leaving it at the last time, and Distinct drops
        /// names the pattern makes identical.
        /// </summary>
        public virtual IEnumerable<string> Filenames
        {
            get
            {
                if (Writer != null
                    && Writer.WrittenFilenames != null)
                {
                    return Writer.WrittenFilenames;
                }
                else
                {
                    var list = new List<string>();
                     
                    for (int i = 0; i < Spec.Times.Count; i++)
                    {
                        list.Add(BuildFilename(Spec.Times[i], i));
                    }

                    return list.Distinct();
                }
            }
        }

        /// <summary>
        /// Same loop and error handling as the movie processor, but no frame is rendered. The
        /// writer receives the provider and an extension-less path, and FrameAdded reports
        /// NumberOfImagesPerSwellSite images per step.
        /// </summary>
        public void Start()
        {
            try
            {
                int frame = 0;

                foreach (DateTime dt in Spec.Times)
                {
                    // break out of loop when canceled
                    if (_cancel) break;

                    bool exception = false;

                    // get the image
                    try
                    {
                        if (!Spec.SequenceProvider.MoveNext()) throw new InvalidOperationException("SequenceProvider out of step with SequenceSpec date/time list.");

                        using (Spec.SequenceProvider.CurrentImageExportProviderState)
                        {
                            IExportFormatProvider imageFormatProvider =
                                Spec.SequenceProvider.CurrentImageExportProviderState.
                                    ExportFormatProvider(_referenceFormatTypeCode);

                            var filenameNoExt = BuildFilenameWithoutExtension(dt, frame);

                            if (_cancel) break;

                            // The name passed here has no extension.
                            Writer.Add(imageFormatProvider, filenameNoExt);
                        }
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        exception = true;
                    }

                    // notify parent of a completed frame
                    if (FrameAdded != null)
                        FrameAdded(this, dt, frame++, Spec.Times.Count, _exportFilename.NumberOfImagesPerSwellSite, exception);
                }

                // commit to disk if everything appears to have gone OK
                if (!_cancel)
                {
                    Writer.Finish();
                }
            }
            catch (Exception ex)
            {
                GUILogger.Instance.WriteLog(ex.GetFullReport());
                SnTrace.WriteLine(ex);
                writerError(this, new EventArgs());
            }
        }

        public void Abort()
        {
            _cancel = true;
            Writer.Abort();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Ignores its argument and names from _exportFilename with the directory included.
        /// </summary>
        protected virtual string GetFilename(ExportFilenameContext exportFilenameContext)
        {
            return GetFilename(_exportFilename, false);
        }


        protected virtual string BuildFilename(DateTime scanDateTime, int scanDateTimeIndex)
        {
            _exportFilename.UpdateTimeInfo(new ScanDateTime(scanDateTime), scanDateTimeIndex);
            return this.GetFilename(_exportFilename);
        }
        /// <summary>
        /// Keeps the directory and drops only the extension, so out\A1_1.tif becomes out\A1_1.
        /// </summary>
        protected virtual string BuildFilenameWithoutExtension(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // DT2690
            var fName = BuildFilename(scanDateTime, scanDateTimeIndex);
            return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(fName), System.IO.Path.GetFileNameWithoutExtension(fName));
            
        }

        #endregion
        #region Variables
        readonly string _referenceFormatTypeCode;
        /// <summary>
        /// Shared naming context, updated by every BuildFilename call.
        /// </summary>
        protected ExportFilenameContext _exportFilename;
        private bool _cancel;
        #endregion

        /// <summary>
        /// Stops Start at its next check without telling the writer to abort, unlike Abort.
        /// </summary>
        public void ErrorCancel()
        {
            _cancel = true;
        }
    }

    public class BulkImageExportProcessor : ImageSetProcessorBase, ISequenceProcessor, ISequenceEventer
    {
        #region Construction
        /// <summary>
        /// Only formats whose description reports HasBytes can be exported in bulk.
        /// </summary>
        public static bool AcceptsExportFormat(GenericImageFormatProviderDescription provider)
        {
            return provider.HasBytes;
        }

        public BulkImageExportProcessor(
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ExportFilenameContext exportFilenameContext)
            : base(spec, referenceFormatTypeCode, new BulkImageWriter(), exportFilenameContext) { }
        #endregion
    }
}
