/*
 * Exports image series in MetaImagingSeriesTiffWriter's format as one file per scan time. The
 * extension, display name and file naming are taken from that writer. The base class is given a
 * new writer instance, and Filenames prefers the names that writer has already written. Before
 * writing, Filenames predicts one name per time point, passing the base class's name without
 * extension and the time index to the writer's naming rule. The file count comes from
 * MovieProcessorBase and is always reported as an estimate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.ImageSets;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class MetaImagingSeriesTiffExportProcessor : ImageSetProcessorBase
    {
        public  static string DotlessExtension
        { get { return MetaImagingSeriesTiffWriter.DotlessExtension; } }
        public static string DisplayName
            { get { return MetaImagingSeriesTiffWriter.DisplayName; } }

        /// <summary>
        /// Accepts a provider that has any of the HDR, LDR or plain image kinds.
        /// </summary>
        public static bool AcceptsExportFormat(MetaMorphExportFormatDescription provider)
        {
            return (provider.HasHdrImage || provider.HasLdrImage || provider.HasImage);
        }

        public static string GetFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // The scan time is left out, so this is the series base name rather than a per-time
            // name.
            return exportFilenameContext.GetFilename(withoutDirectory, withScanDateTime: false);
        }

        public static int GetFileCount(ExportFilenameContext exportFilenameContext)
        {
            // Uses the movie count rule, although each scan time produces its own file in
            // Filenames.
            return MovieProcessorBase.GetFileCount(exportFilenameContext);
        }

        public static bool IsFileCountEstimated(ExportFilenameContext exportFilenameContext)
        {
            // Always an estimate, so callers should not treat the count as exact.
            return true;
        }

        public override IEnumerable<string> Filenames
        {
            get
            {
                // After writing, the writer's own list is returned, so the result reflects what
                // was actually produced rather than a prediction.
                if ((Writer != null) && (Writer.WrittenFilenames != null))
                    return Writer.WrittenFilenames;

                var filenames = new List<string>();
                // Before writing, names are predicted from Spec.Times: for example, three times
                // give calls with indices 0, 1 and 2.
                for (int i = 0; i < Spec.Times.Count; ++i)
                    filenames.Add(BuildSplitFilename(Spec.Times[i], i));
                // Distinct drops repeats when two times map to the same name.
                return filenames.Distinct();
            }
        }

        public MetaImagingSeriesTiffExportProcessor
        (
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ExportFilenameContext exportFilenameContext
        )
            : base(spec, referenceFormatTypeCode, new MetaImagingSeriesTiffWriter(), exportFilenameContext)
        {
        }

        protected override string GetFilename(ExportFilenameContext exportFilenameContext)
        {
            // This uses the _exportFilename field, not the parameter, and includes the directory.
            return GetFilename(_exportFilename, withoutDirectory: false);
        }

        private string BuildSplitFilename(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // The index is passed both to the base name and to the writer's rule, so each time
            // point gets its own name.
            return MetaImagingSeriesTiffWriter.GetFilename
                (BuildFilenameWithoutExtension(scanDateTime, scanDateTimeIndex), scanDateTimeIndex);
        }
    }  // MetaImagingSeriesTiffExportProcessor
}  // Solletra.IncuCyte.Win.Exports.Sequences
