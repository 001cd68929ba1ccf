/*
 * Exports a time series as MetaMorph-style multi-dimensional data: one TIFF per added image, named
 * by wavelength, site and time point, plus ND index files written in Finish. The static methods
 * derive these names and counts from an ExportFilenameContext, so callers can predict the outputs.
 * Add fills the placeholder wavelength with an index assigned per distinct image type description,
 * records one stage label per writer and counts time points. CarryOverData lets a writer hand its
 * wave names, stage labels and time-point count to another, so the overall ND file can describe
 * data gathered by several writers.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Solletra.Drawing.Tiffs;

namespace Solletra.IncuCyte.Exports.Sequences.ImageSets
{
    public class MetaMorphMultiDimensionalFileWriter : MetaSequenceWriterBase
    {
        #region CarryOverDataContext

        /// <summary>
        /// Snapshot passed between writers through CarryOverData; its lists are the writer's own
        /// list instances, not copies.
        /// </summary>
        private class CarryOverDataContext
        {
            public int NdNTimePoints { get; set; }
            public List<string> NdWaveNames { get; set; }
            public List<string> NdStageLabels { get; set; }

            public CarryOverDataContext()
            {
                NdNTimePoints = 0;
                NdWaveNames = null;
                NdStageLabels = null;
            }
        }

        #endregion CarryOverDataContext

        #region MetaMorphMultiDimensionalFileWriter

        public static string DotlessExtension => MetaImagingSeriesTiffFileWriter.DotlessExtension;
        private static string Extension => "." + DotlessExtension;

        private static string DotlessNdExtension => MetaImagingSeriesTiffHandler.DotlessNdExtension;
        private static string NdExtension => "." + DotlessNdExtension;

        public static string DisplayName => "MetaMorph Multi Dimensional File v2.0";

        /// <summary>
        /// Returns the concrete TIFF names for the context's current time point. There is one name
        /// when there is at most one image per site, otherwise one per wavelength; for example,
        /// three images per site give the placeholder name with _w### replaced by _w1, _w2 and _w3.
        /// </summary>
        public static IEnumerable<string> GetFilenames(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            IEnumerable<string> filenames = null;

            string wavelengthPlaceholderFilename = GetWavelengthPlaceholderFilename(exportFilenameContext, withoutDirectory);

            IEnumerable<string> ndWavelengthStrings = null;
            if (exportFilenameContext.NumberOfImagesPerSwellSite > 1)
            {
                for (int i = 0; i < exportFilenameContext.NumberOfImagesPerSwellSite; ++i)
                {
                    if (ndWavelengthStrings == null)
                        ndWavelengthStrings = new List<string>();
                    ((List<string>)ndWavelengthStrings).Add("_" + $"w{i + 1}");
                }
            }

            // With at most one image per site, the placeholder holds no _w### token, so
            // GetFilename returns it unchanged.
            if (ndWavelengthStrings == null || !ndWavelengthStrings.Any())
            {
                if (filenames == null)
                    filenames = new List<string>();
                ((List<string>)filenames).Add(GetFilename(wavelengthPlaceholderFilename, string.Empty));
            }
            else
            {
                foreach (var ndWavelengthString in ndWavelengthStrings)
                {
                    if (filenames == null)
                        filenames = new List<string>();
                    ((List<string>)filenames).Add(GetFilename(wavelengthPlaceholderFilename, ndWavelengthString));
                }
            }

            return filenames;
        }

        /// <summary>
        /// Example: Prefix P, two sites, IndexOfSwellSite 1, three images per site and
        /// IndexOfScanDateTime 0 give P_w###_s2_t1 plus the TIFF extension. With a single site,
        /// SwellString and SwellSiteString follow the prefix and no site part is added.
        /// </summary>
        public static string GetWavelengthPlaceholderFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            string filename = null;

            string prefix = exportFilenameContext.Prefix;
            string swellStuff = string.Empty;
            if (exportFilenameContext.NumberOfSwellSites == 1)
                swellStuff = "_" + exportFilenameContext.SwellString + "_" + exportFilenameContext.SwellSiteString;
            string ndWavelengthString = string.Empty;
            if (exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                ndWavelengthString = "_w###";
            string ndSiteString = string.Empty;
            if (exportFilenameContext.NumberOfSwellSites > 1)
                ndSiteString = "_" + $"s{exportFilenameContext.IndexOfSwellSite + 1}";
            // Time points are numbered from one; the default index of -1 yields _t0.
            string ndTimeString = "_" + $"t{exportFilenameContext.IndexOfScanDateTime + 1}";

            string prefixAndStuff = prefix + swellStuff + ndWavelengthString + ndSiteString + ndTimeString;
            string actualFilename = prefixAndStuff + Extension;

            if (withoutDirectory)
                filename = actualFilename;
            else
                filename = Path.Combine(exportFilenameContext.Directory, actualFilename);

            return filename;
        }

        /// <summary>
        /// Passing an empty string drops the token together with its leading underscore.
        /// </summary>
        private static string GetFilename(string wavelengthPlaceholderFilename, string wavelength)
        {
            // Replaces the placeholder content for the wavelength.
            return wavelengthPlaceholderFilename.Replace("_w###", wavelength);
        }

        /// <summary>
        /// Names the per-wavelength ND file for one site; it has no time part because one ND file
        /// covers every time point. With more than one image per site, the name carries
        /// _w(index+1), so the default index of -1 would give _w0.
        /// </summary>
        public static string GetImagePerSwellSiteNdFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory, int wavelengthIndex = -1)
        {
            string filename = null;

            string prefix = exportFilenameContext.Prefix;
            string swellStuff = string.Empty;
            if (exportFilenameContext.NumberOfSwellSites == 1)
                swellStuff = "_" + exportFilenameContext.SwellString + "_" + exportFilenameContext.SwellSiteString;
            string ndWavelengthString = string.Empty;
            if (exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                ndWavelengthString = "_" + $"w{wavelengthIndex + 1}";
            string ndSiteString = string.Empty;
            if (exportFilenameContext.NumberOfSwellSites > 1)
                ndSiteString = "_" + $"s{exportFilenameContext.IndexOfSwellSite + 1}";

            string prefixAndStuff = prefix + swellStuff + ndWavelengthString + ndSiteString;
            string actualFilename = prefixAndStuff + NdExtension;

            if (withoutDirectory)
                filename = actualFilename;
            else
                filename = Path.Combine(exportFilenameContext.Directory, actualFilename);

            return filename;
        }

        /// <summary>
        /// Names the ND file shared across all sites and wavelengths: only the prefix, plus the
        /// swell strings when there is a single site.
        /// </summary>
        public static string GetOverallNdFilename(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            string filename = null;

            string prefix = exportFilenameContext.Prefix;
            string swellStuff = string.Empty;
            if (exportFilenameContext.NumberOfSwellSites == 1)
                swellStuff = "_" + exportFilenameContext.SwellString + "_" + exportFilenameContext.SwellSiteString;

            string actualFilename = prefix + swellStuff + NdExtension;

            if (withoutDirectory)
                filename = actualFilename;
            else
                filename = Path.Combine(exportFilenameContext.Directory, actualFilename);

            return filename;
        }

        /// <summary>
        /// Lazily yields the ND names for one site: one per image when there are several images per
        /// site, otherwise a single name. The overall name follows when there are several sites or
        /// several images. Zero sites or zero images yields nothing.
        /// </summary>
        public static IEnumerable<string> GetNdFilenames(ExportFilenameContext exportFilenameContext, bool withoutDirectory)
        {
            if (exportFilenameContext.NumberOfSwellSites > 0 && exportFilenameContext.NumberOfImagesPerSwellSite > 0)
            {
                if (exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                {
                    for (int i = 0; i < exportFilenameContext.NumberOfImagesPerSwellSite; ++i)
                    {
                        yield return GetImagePerSwellSiteNdFilename(exportFilenameContext, withoutDirectory, i);
                    }
                }
                else
                {
                    yield return GetImagePerSwellSiteNdFilename(exportFilenameContext, withoutDirectory);
                }

                if (exportFilenameContext.NumberOfSwellSites > 1 || exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                    yield return GetOverallNdFilename(exportFilenameContext, withoutDirectory);
            }
        }

        /// <summary>
        /// Counts ND files across all sites. With several images it is sites times images,
        /// otherwise one per site, plus one overall file if there are several sites or images.
        /// Example: 3 sites with 2 images give 3*2+1 = 7; 1 site with 1 image gives 1.
        /// </summary>
        public static int GetNdFileCount(ExportFilenameContext exportFilenameContext)
        {
            int result = 0;

            if (exportFilenameContext.NumberOfSwellSites > 0 && exportFilenameContext.NumberOfImagesPerSwellSite > 0)
            {
                if (exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                {
                    result = exportFilenameContext.NumberOfSwellSites * exportFilenameContext.NumberOfImagesPerSwellSite;
                }
                else
                {
                    result = exportFilenameContext.NumberOfSwellSites;
                }

                if (exportFilenameContext.NumberOfSwellSites > 1 || exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                    result += 1;
            }

            return result;
        }

        #endregion MetaMorphMultiDimensionalFileWriter

        #region MetaSequenceWriterBase members

        protected override string BaseDisplayName => DisplayName;

        /// <summary>
        /// The getter reports the larger of the carried-in and locally counted time points, so the
        /// count passed along never drops. The setter ignores any value that is not a
        /// CarryOverDataContext. Because the lists are handed over by reference, names and labels
        /// appended by either writer are visible to both.
        /// </summary>
        public object CarryOverData
        {
            get
            {
                return new CarryOverDataContext
                {
                    NdNTimePoints = System.Math.Max(_carryOverDataNdNTimePoints, _ndNTimePoints),
                    NdWaveNames = _ndWaveNames,
                    NdStageLabels = _ndStageLabels
                };
            }
            set
            {
                if (value is CarryOverDataContext codc)
                {
                    _carryOverDataNdNTimePoints = codc.NdNTimePoints;
                    _ndWaveNames = codc.NdWaveNames;
                    _ndStageLabels = codc.NdStageLabels;
                }
            }
        }

        #endregion MetaSequenceWriterBase members

        private ExportFilenameContext _exportFilenameContext;
        /// <summary>
        /// Time-point count received through CarryOverData; it is kept apart from _ndNTimePoints,
        /// which counts only this writer's Add calls.
        /// </summary>
        private int _carryOverDataNdNTimePoints;

        private int _ndNTimePoints;
        private List<string> _ndWaveNames;
        /// <summary>
        /// Ensures that only the first stage label this writer sees is recorded, so each writer
        /// contributes one label to the possibly shared list.
        /// </summary>
        private bool _ndStageLabelSet;
        private List<string> _ndStageLabels;

        public MetaMorphMultiDimensionalFileWriter(ExportFilenameContext exportFilenameContext)
        {
            _exportFilenameContext = exportFilenameContext;
            _carryOverDataNdNTimePoints = 0;
            _ndNTimePoints = 0;
            _ndWaveNames = null;
            _ndStageLabelSet = false;
            _ndStageLabels = null;
        }

        /// <summary>
        /// The filename argument is the placeholder form from GetWavelengthPlaceholderFilename.
        /// Each image goes to its own TIFF, with _w### replaced by its wavelength index plus one.
        /// </summary>
        public override void Add(ISequenceItem item, string wavelengthPlaceholderFilenameWithoutExtension)
        {
            SnAssert.NotNull(item);
            if (!item.HasMultipleImages && !item.HasHdrImage && !item.HasLdrImage && !item.HasImage)
                throw new System.ArgumentException("Sequence item must have either standard, LDR, HDR image or multiple images.");

            if (_stopped) return; // We are stopped!

            // A multi-image item writes one file per sub-image, each with a wavelength index taken
            // from that sub-image's type description.
            if (item.HasMultipleImages)
            {
                foreach (var subItem in item.MultipleImages)
                {
                    // Declared outside the try block so that the finally block can close the file
                    // whether the write succeeded or threw.
                    MetaImagingSeriesTiffFileWriter tiffFile = null;
                    try
                    {
                        SetNdStageLabel(subItem.ImageSourceDescription);

                        int ndWavelengthIndex = GetNdWavelengthIndex(subItem.ImageTypeDescription);

                        tiffFile = new MetaImagingSeriesTiffFileWriter(GetFilename(wavelengthPlaceholderFilenameWithoutExtension, $"_w{ndWavelengthIndex + 1}"), true);
                        Add(tiffFile, subItem);
                    }
                    catch (System.Exception ex)
                    {
                        SnTrace.WriteLine(ex);
                        _stopped = true;
                        OnSequenceErrored(new System.EventArgs());
                    }
                    finally
                    {
                        Close(tiffFile);
                    }
                }
            }
            else
            {
                MetaImagingSeriesTiffFileWriter tiffFile = null;
                try
                {
                    SetNdStageLabel(item.ImageSourceDescription);

                    int ndWavelengthIndex = GetNdWavelengthIndex(item.ImageTypeDescription);

                    tiffFile = new MetaImagingSeriesTiffFileWriter(GetFilename(wavelengthPlaceholderFilenameWithoutExtension, $"_w{ndWavelengthIndex + 1}"), true);
                    Add(tiffFile, item);
                }
                catch (System.Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    _stopped = true;
                    OnSequenceErrored(new System.EventArgs());
                }
                finally
                {
                    Close(tiffFile);
                }
            }

            // Counts one time point per Add call that passes the stop check, whether its writes
            // succeeded or not.
            _ndNTimePoints++;
        }

        public override void Finish()
        {
            // A stopped writer raises no further event; Add has already raised the error event.
            if (_stopped) return; // We are stopped!
            // Nothing was written or no wavelength was seen, so there is no data for an ND file to
            // describe.
            if (_writtenFilenames == null || !_writtenFilenames.Any() || _ndWaveNames == null || !_ndWaveNames.Any())
            {
                Abort();
                return;
            }

            try
            {
                // Writes one ND file per wavelength name seen so far, including names carried in
                // from other writers.
                for (int ndWaveNameIndex = 0; ndWaveNameIndex < _ndWaveNames.Count; ++ndWaveNameIndex)
                {
                    string ndFilename = GetImagePerSwellSiteNdFilename(ndWaveNameIndex);
                    string comment = "Exported as \"" + DisplayName + "\"";

                    // When this writer recorded a label, its ND file lists only that label, which
                    // is the last one in the possibly shared list; otherwise the whole carried
                    // list is passed.
                    List<string> siteStageLabels = _ndStageLabelSet ? new List<string> { _ndStageLabels.Last() } : _ndStageLabels;
                    MetaImagingSeriesTiffHandler.WriteNdFile(ndFilename, comment, _ndWaveNames, siteStageLabels, _ndNTimePoints, false);
                    if (_writtenFilenames == null)
                        _writtenFilenames = new List<string>();
                    _writtenFilenames.Add(ndFilename);
                }

                // The overall ND file uses the carried-over totals, so it spans every site and
                // wavelength recorded so far and uses the larger time-point count.
                if (_exportFilenameContext.NumberOfSwellSites > 1 || _exportFilenameContext.NumberOfImagesPerSwellSite > 1)
                {
                    // The getter always builds a CarryOverDataContext, so this cast succeeds here.
                    var data = CarryOverData as CarryOverDataContext;
                    if (data != null)
                    {
                        string ndFilename = GetOverallNdFilename();
                        string comment = "Exported as \"" + DisplayName + "\"";

                        MetaImagingSeriesTiffHandler.WriteNdFile(ndFilename, comment, data.NdWaveNames, data.NdStageLabels, data.NdNTimePoints, true);
                        if (_writtenFilenames == null)
                            _writtenFilenames = new List<string>();
                        _writtenFilenames.Add(ndFilename);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while writing ND files turns completion into Abort.
                SnTrace.WriteLine(ex);
                Abort();
                return;
            }

            OnSequenceCompleted(new System.EventArgs());
        }

        /// <summary>
        /// Maps a wave name to a stable zero-based index, appending names not yet seen. Example: A,
        /// B, A give 0, 1, 0.
        /// </summary>
        private int GetNdWavelengthIndex(string waveName)
        {
            if (_ndWaveNames == null)
                _ndWaveNames = new List<string>();

            int ndWavelengthIndex = _ndWaveNames.FindIndex(value => value == waveName);
            if (ndWavelengthIndex < 0)
            {
                _ndWaveNames.Add(waveName);
                return _ndWaveNames.Count - 1;
            }
            return ndWavelengthIndex;
        }

        private void SetNdStageLabel(string stageLabel)
        {
            if (!_ndStageLabelSet)
            {
                if (_ndStageLabels == null)
                    _ndStageLabels = new List<string>();
                _ndStageLabels.Add(stageLabel);
                _ndStageLabelSet = true;
            }
        }

        /// <summary>
        /// Instance shortcuts that always build full paths from the stored context.
        /// </summary>
        private string GetImagePerSwellSiteNdFilename(int wavelengthIndex = -1)
        {
            return GetImagePerSwellSiteNdFilename(_exportFilenameContext, false, wavelengthIndex);
        }

        private string GetOverallNdFilename()
        {
            return GetOverallNdFilename(_exportFilenameContext, false);
        }
    }
}
