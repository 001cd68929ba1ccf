/*
 * Exports a sequence in MetaMorph's multidimensional layout through
 * MetaMorphMultiDimensionalFileWriter. That layout has image files for each scan time plus overall
 * ND files listed separately. The single-name methods throw InvalidOperationException. Names come
 * instead from the writer's static helpers, after UpdateTimeInfo sets the time and index on the
 * shared _exportFilename context. Filenames prefers the names the writer has already written.
 * Otherwise it predicts the image names for each time and then appends the ND names. CarryOverData
 * is passed straight through to and from the writer. The file count adds the images for each site
 * and the ND file count to the base count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Exports.Sequences.ImageSets;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win.Exports.Sequences
{
    public class MetaMorphMultiDimensionalFileExportProcessor : ImageSetProcessorBase
    {
        public  static string DotlessExtension
        { get { return MetaMorphMultiDimensionalFileWriter.DotlessExtension; } }
        public static string DisplayName { get { return MetaMorphMultiDimensionalFileWriter.DisplayName; } }

        public static bool AcceptsExportFormat(MetaMorphExportFormatDescription provider)
        {
            // Also accepts providers with multiple images, which the image-series TIFF processor
            // does not.
            return (provider.HasMultipleImages || provider.HasHdrImage || provider.HasLdrImage || provider.HasImage);
        }

        public static string GetFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // Always throws: no single filename describes this export, so callers need
            // GetOverallNdFilename or Filenames.
            throw new InvalidOperationException();
        }

        public static string GetOverallNdFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            // Returns the name of the overall ND file, not of an image file.
            return MetaMorphMultiDimensionalFileWriter.GetOverallNdFilename(exportFilenameContext, withoutDirectory);
        }

        public static int GetFileCount(ExportFilenameContext exportFilenameContext)
        {
            // Example: a base count of 5 with 2 images per site and 1 ND file gives 5 × 2 + 1 =
            // 11.
            return ImageSetProcessorBase.GetFileCount(exportFilenameContext) *
                exportFilenameContext.NumberOfImagesPerSwellSite +
                MetaMorphMultiDimensionalFileWriter.GetNdFileCount(exportFilenameContext);
        }

        public override object CarryOverData
        {
            get
            {
                // Returns null when Writer is not a MetaMorphMultiDimensionalFileWriter.
                return (Writer as MetaMorphMultiDimensionalFileWriter)?.CarryOverData;
            }
            set
            {
                var writer = Writer as MetaMorphMultiDimensionalFileWriter;
                if (Writer != null)
                    writer.CarryOverData = value;
            }
        }

        public override IEnumerable<string> Filenames
        {
            get
            {
                // After writing, the writer's list replaces the prediction below.
                if ((Writer != null) && (Writer.WrittenFilenames != null))
                    return Writer.WrittenFilenames;

                var filenames = new List<string>();
                for (int i = 0; i < Spec.Times.Count; ++i)
                    filenames.AddRange(BuildFilenames(Spec.Times[i], i));
                // ND names are added after all per-time names, so they come last in the list.
                filenames.AddRange(MetaMorphMultiDimensionalFileWriter.GetNdFilenames(_exportFilename, withoutDirectory: false));
                // Distinct removes names shared between time points or between the two groups.
                return filenames.Distinct();
            }
        }

        public MetaMorphMultiDimensionalFileExportProcessor
        (
            SequenceSpec spec,
            string referenceFormatTypeCode,
            ExportFilenameContext exportFilenameContext
        )
            : base(spec, referenceFormatTypeCode, new MetaMorphMultiDimensionalFileWriter(exportFilenameContext), exportFilenameContext)
        {
        }

        protected override string GetFilename(ExportFilenameContext exportFilenameContext)
        {
            // Always throws; per-time names come from BuildFilenames, not this override.
            throw new InvalidOperationException();
        }

        protected override string BuildFilename(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // Always throws, for the same reason as GetFilename.
            throw new InvalidOperationException();
        }

        private IEnumerable<string> BuildFilenames(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // This mutates the shared context, so the writer's names below use this time. Because
            // the method is an iterator, the update runs only when the result is enumerated.
            // AddRange enumerates it at once, before the next time is set.
            _exportFilename.UpdateTimeInfo(new ScanDateTime(scanDateTime), scanDateTimeIndex);
            IEnumerable<string> filenames = MetaMorphMultiDimensionalFileWriter.GetFilenames(_exportFilename, false);
            foreach (string filename in filenames)
                yield return filename;
        }

        protected override string BuildFilenameWithoutExtension(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // The placeholder name stands in for a per-wavelength name.
            string filename = BuildWavelengthPlaceholderFilename(scanDateTime, scanDateTimeIndex);
            // Keeps the directory and drops only the extension: for example, C:\out\a.ext becomes
            // C:\out\a.
            return Path.Combine(Path.GetDirectoryName(filename), Path.GetFileNameWithoutExtension(filename));
        }

        private string BuildWavelengthPlaceholderFilename(DateTime scanDateTime, int scanDateTimeIndex)
        {
            // The context has to be set to this time before the writer builds the name.
            _exportFilename.UpdateTimeInfo(new ScanDateTime(scanDateTime), scanDateTimeIndex);
            return MetaMorphMultiDimensionalFileWriter.GetWavelengthPlaceholderFilename(_exportFilename, false);
        }
    }  // MetaMorphMultiDimensionalFileExportProcessor
}  // Solletra.IncuCyte.Win.Exports.Sequences
