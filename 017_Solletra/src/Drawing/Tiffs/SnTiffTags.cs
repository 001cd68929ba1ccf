/*
 * Reads, writes and builds a set of custom TIFF tags with LibTiff.Net: a file version, an image
 * guid and XML metadata. The four tag definitions are added to each opened image through a
 * reference-counted tag extender, and every static read or write wraps its library calls in
 * RegisterTags and UnregisterTags. A pointer tag in directory 0 holds the offset of the directory
 * that carries the other three tags, and ReadTags walks the directory chain to find it. The
 * constructors build new tag sets in three ways: copying one set, merging several into a "Merged"
 * XML document with their guids joined, or describing a sub-tile or job manipulation as
 * "ImageInfo" XML.
 */
using System;
using System.Xml;
using BitMiracle.LibTiff.Classic;

namespace Solletra.Drawing.Tiffs
{
    public class SnTiffTags
    {
        /// <summary>
        /// Pointer tag, read and written only in directory 0; its value is the offset of the
        /// directory that holds the three tags below.
        /// </summary>
        internal const TiffTag TIFFTAG_SOLLETRA_IFD = (TiffTag)60000;
        private const TiffTag TIFFTAG_SOLLETRA_FILE_VERSION = (TiffTag)60010;
        private const TiffTag TIFFTAG_SOLLETRA_IMAGE_GUID = (TiffTag)60011;
        private const TiffTag TIFFTAG_SOLLETRA_METADATA = (TiffTag)60020;

        /// <summary>
        /// Default guid, and the only non-null guid that IsEmpty still counts as empty.
        /// </summary>
        public const string ValueTIFFTAG_SOLLETRA_IMAGE_GUID = "unknown";
        /// <summary>
        /// Written into ZoomMetadataVersion by the SubTile constructor; the Job constructor writes
        /// the 1.1 value below.
        /// </summary>
        public const string ValueTIFFTAG_SOLLETRA_METADATA_ZoomMetadataVersion_1_0 = "1.0";
        public const string ValueTIFFTAG_SOLLETRA_METADATA_ZoomMetadataVersion_1_1 = "1.1";

        public static readonly Version ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_0_0_0 = new Version(1, 0, 0, 0);
        public static readonly Version ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_1_0_0 = new Version(1, 1, 0, 0);
        /// <summary>
        /// Default version for new instances, and the version WriteTags writes when
        /// SolletraFileVersion is null.
        /// </summary>
        public static readonly Version ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_2_0_0 = new Version(1, 2, 0, 0);

        /// <summary>
        /// Read and write counts of -1 mark the ASCII tags as variable length. Of the four, only
        /// the metadata entry passes true for the sixth argument, the library's okToChange flag.
        /// </summary>
        private static TiffFieldInfo[] _tiffFieldInfos = new TiffFieldInfo[]
        {
            new TiffFieldInfo(TIFFTAG_SOLLETRA_IFD, 1, 1, TiffType.IFD, FieldBit.Custom, false, false, "SolletraIFD"),
            new TiffFieldInfo(TIFFTAG_SOLLETRA_FILE_VERSION, -1, -1, TiffType.ASCII, FieldBit.Custom, false, false, "SolletraFileVersion"),
            new TiffFieldInfo(TIFFTAG_SOLLETRA_IMAGE_GUID, -1, -1, TiffType.ASCII, FieldBit.Custom, false, false, "SolletraImageGuid"),
            new TiffFieldInfo(TIFFTAG_SOLLETRA_METADATA, -1, -1, TiffType.ASCII, FieldBit.Custom, true, false, "SolletraMetadata")
        };

        /// <summary>
        /// Holds the extender that was installed before the first RegisterTags call, so TagExtender
        /// can chain to it and the last UnregisterTags can put it back.
        /// </summary>
        private static Tiff.TiffExtendProc _parentTiffExtender = null;
        /// <summary>
        /// Counts RegisterTags calls not yet matched by UnregisterTags. The extender is swapped
        /// only when this count moves between 0 and 1.
        /// </summary>
        private static int _parentTiffExtenderInstanceCounter = 0;
        private static object RegisterUnregisterTagsLock = new object();

        /// <summary>
        /// The three public values map to tags 60010, 60011 and 60020. WriteTags writes the guid
        /// and metadata only when they are non-empty.
        /// </summary>
        public Version SolletraFileVersion;
        public string SolletraImageGuid;
        public string SolletraMetadata;

        /// <summary>
        /// Input for the Job constructor. Each field becomes the text of one element in the JobInfo
        /// or JobEngineInfo block.
        /// </summary>
        public struct ManipulationJobData
        {
            public string SolletraImageGuid;
            public string JobID;
            public string JobType;
            public string ProcessingDefinition;
            public string VesselID;
            public string SourceSolletraImageGuid;
            public string JobEngineVersion;
            public string MivoVioInfo;
            public string VelveVoInfo;
            public string SolletraIncuCyteInfo;
            public string SolletraIncuCyteClientInfo;
        }

        /// <summary>
        /// Input for the SubTile constructor. It is written out as TopLeft X and Y, Width and
        /// Height.
        /// </summary>
        public struct ManipulationSubTileData
        {
            public int TopLeftX;
            public int TopLeftY;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// JobData has the same value as Job, so both take the Job branch of the manipulation
        /// constructor.
        /// </summary>
        public enum ManipulationType
        {
            SubTile = 1,
            Job = 2,
            JobData = Job,
        }

        /// <summary>
        /// The library calls this for each image it sets up. It merges the four definitions first,
        /// then calls any previous extender so that its fields are still added too.
        /// </summary>
        private static void TagExtender(Tiff tif)
        {
            tif.MergeFieldInfo(_tiffFieldInfos, _tiffFieldInfos.Length);
            if (_parentTiffExtender != null)
                _parentTiffExtender(tif);
        }

        /// <summary>
        /// Any number of nested callers may register at once. Only the first call replaces the
        /// global extender, and each call must be matched by one UnregisterTags call.
        /// </summary>
        public static void RegisterTags()
        {
            lock (RegisterUnregisterTagsLock)
            {
                if (_parentTiffExtenderInstanceCounter == 0)
                    _parentTiffExtender = Tiff.SetTagExtender(TagExtender);
                _parentTiffExtenderInstanceCounter++;
            }
        }

        public static void UnregisterTags()
        {
            lock (RegisterUnregisterTagsLock)
            {
                // Extra calls made when the count is already 0 are ignored, so the count never
                // goes negative.
                if (_parentTiffExtenderInstanceCounter > 0)
                {
                    _parentTiffExtenderInstanceCounter--;
                    // The last matching call restores the saved extender, which may be null.
                    if (_parentTiffExtenderInstanceCounter == 0)
                        Tiff.SetTagExtender(_parentTiffExtender);
                }
            }
        }

        public SolletraMetadataHandler SolletraMetadataReader
        {
            // Builds a new handler from the current SolletraMetadata string each time the property
            // is read.
            get { return new SolletraMetadataHandler(SolletraMetadata); }
        }

        public SnTiffTags()
        {
            SolletraFileVersion = ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_2_0_0;
            SolletraImageGuid = ValueTIFFTAG_SOLLETRA_IMAGE_GUID;
            SolletraMetadata = null;
        }

        /// <summary>
        /// A null source leaves the defaults from the chained constructor.
        /// </summary>
        public SnTiffTags(SnTiffTags snTiffTags) : this()
        {
            if (snTiffTags != null)
            {
                SolletraFileVersion = snTiffTags.SolletraFileVersion;
                SolletraImageGuid = snTiffTags.SolletraImageGuid;
                SolletraMetadata = snTiffTags.SolletraMetadata;
            }
        }

        /// <summary>
        /// A null or zero-length array, or a single null element, leaves the defaults. With two or
        /// more sources the file version stays at the default, and only the guids and metadata are
        /// combined.
        /// </summary>
        public SnTiffTags(SnTiffTags[] snTiffTagsArray) : this()
        {
            if (snTiffTagsArray == null)
                return;

            if (snTiffTagsArray.Length > 1)
            {
                // Cleared so the first source's guid is not placed after the default "unknown".
                SolletraImageGuid = null;
                int index = 0;
                foreach (SnTiffTags item in snTiffTagsArray)
                {
                    // A null entry counts as a default instance, so it adds "unknown" to the guid
                    // list and an EmptySolletraMetadata marker to the metadata.
                    SnTiffTags source = item ?? new SnTiffTags();
                    // Captured before the concatenation below, so that the accumulated metadata is
                    // labelled with the guids joined up to the previous item.
                    string previousGuid = SolletraImageGuid;

                    if (index == 0)
                        SolletraImageGuid = source.SolletraImageGuid;
                    else
                        SolletraImageGuid = SolletraImageGuid + ";" + source.SolletraImageGuid;

                    if (index == 0)
                    {
                        SolletraMetadata = source.SolletraMetadata;
                    }
                    else
                    {
                        string mergedMetadata = null;
                        try
                        {
                            XmlDocument merged = new XmlDocument();
                            merged.AppendChild(merged.CreateElement("Merged"));
                            // From the third source on, SolletraMetadata is already a "Merged"
                            // document. AppendMergeSource then copies its children into the new
                            // one, so the result stays flat and previousGuid is not recorded
                            // again.
                            AppendMergeSource(merged, previousGuid, SolletraMetadata);
                            AppendMergeSource(merged, source.SolletraImageGuid, source.SolletraMetadata);
                            mergedMetadata = merged.InnerXml;
                        }
                        catch (Exception ex)
                        {
                            SnTrace.WriteLine(ex);
                            // Fallback when building the merged document itself throws. The
                            // accumulated and the new metadata are kept as raw text inside an
                            // error element, which a later merge step treats as ordinary metadata.
                            mergedMetadata = StringExtensions.FormatSafe(
                                "<MergedWithException><EXCEPTION>{0}</EXCEPTION><SourceSolletraImageGuid>{1}</SourceSolletraImageGuid><SourceMetadata>{2}</SourceMetadata><SourceSolletraImageGuid>{3}</SourceSolletraImageGuid><SourceMetadata>{4}</SourceMetadata></MergedWithException>",
                                new object[] { ex.ToString(), previousGuid, SolletraMetadata, source.SolletraImageGuid, source.SolletraMetadata });
                        }
                        SolletraMetadata = mergedMetadata;
                    }
                    index++;
                }

                // Resets the combined guid to "unknown" if it came out empty.
                if (string.IsNullOrEmpty(SolletraImageGuid))
                    SolletraImageGuid = ValueTIFFTAG_SOLLETRA_IMAGE_GUID;
            }
            else if (snTiffTagsArray.Length == 1 && snTiffTagsArray[0] != null)
            {
                SolletraFileVersion = snTiffTagsArray[0].SolletraFileVersion;
                SolletraImageGuid = snTiffTagsArray[0].SolletraImageGuid;
                SolletraMetadata = snTiffTagsArray[0].SolletraMetadata;
            }
        }

        /// <summary>
        /// Adds one source to the merged document. A source whose root is "Merged" has its children
        /// copied straight in, so repeated merges stay one level deep; empty metadata gives an
        /// "EmptySolletraMetadata" marker; unparsable metadata is kept as text under
        /// "MergedWithException".
        /// </summary>
        private static void AppendMergeSource(XmlDocument merged, string sourceGuid, string sourceMetadata)
        {
            try
            {
                if (!string.IsNullOrEmpty(sourceMetadata))
                {
                    // Parsing comes before AppendMergeInfo, so a parse failure adds only the
                    // failure element and never a half-built MergeInfo.
                    XmlDocument source = new XmlDocument();
                    source.LoadXml(sourceMetadata);
                    if (source.DocumentElement.Name == "Merged")
                    {
                        // These children are the MergeInfo or MergedWithException entries of an
                        // earlier merge, and each already carries its own source guid.
                        foreach (XmlNode child in source.DocumentElement.ChildNodes)
                            merged.DocumentElement.AppendChild(merged.ImportNode(child, true));
                        return;
                    }
                    XmlElement mergeInfo = AppendMergeInfo(merged, sourceGuid);
                    mergeInfo.AppendChild(merged.ImportNode(source.DocumentElement, true));
                }
                else
                {
                    XmlElement mergeInfo = AppendMergeInfo(merged, sourceGuid);
                    mergeInfo.AppendChild(merged.CreateElement("EmptySolletraMetadata"));
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                XmlElement failure = merged.CreateElement("MergedWithException");
                failure.AppendChild(merged.CreateElement("EXCEPTION"));
                failure.LastChild.AppendChild(merged.CreateTextNode(ex.ToString()));
                failure.AppendChild(merged.CreateElement("SourceSolletraImageGuid"));
                failure.LastChild.AppendChild(merged.CreateTextNode(sourceGuid));
                failure.AppendChild(merged.CreateElement("SourceSolletraMetadata"));
                failure.LastChild.AppendChild(merged.CreateTextNode(sourceMetadata));
                merged.DocumentElement.AppendChild(failure);
            }
        }

        /// <summary>
        /// Adds a MergeInfo element under the merged root, holding a SourceSolletraImageGuid child,
        /// and returns it so the caller can add the source metadata beside the guid.
        /// </summary>
        private static XmlElement AppendMergeInfo(XmlDocument merged, string sourceGuid)
        {
            XmlElement mergeInfo = merged.CreateElement("MergeInfo");
            merged.DocumentElement.AppendChild(mergeInfo);
            XmlElement guid = merged.CreateElement("SourceSolletraImageGuid");
            mergeInfo.AppendChild(guid);
            guid.AppendChild(merged.CreateTextNode(sourceGuid));
            return mergeInfo;
        }

        /// <summary>
        /// Builds metadata for a derived image. SubTile records the region and the source's
        /// metadata, and Job records job and engine details. Any other value throws.
        /// </summary>
        public SnTiffTags(ManipulationType manipulationType, object manipulationData, params SnTiffTags[] snTiffTagsArray) : this()
        {
            switch (manipulationType)
            {
                case ManipulationType.SubTile:
                    {
                        SnAssert.NotNull(manipulationData, snTiffTagsArray);
                        SnAssert.IsTrue(snTiffTagsArray.Length == 1);
                        // Unboxing cast: it throws unless manipulationData is a boxed
                        // ManipulationSubTileData.
                        ManipulationSubTileData subTile = (ManipulationSubTileData)manipulationData;
                        // A null source still yields valid metadata, with the "unknown" guid and
                        // an "EmptySolletraMetadata" marker.
                        SnTiffTags source = snTiffTagsArray[0] ?? new SnTiffTags();
                        // The sub-tile keeps the guid of its source image, and the same guid is
                        // also written below as SourceSolletraImageGuid.
                        SolletraImageGuid = source.SolletraImageGuid;

                        XmlDocument doc = new XmlDocument();
                        doc.AppendChild(doc.CreateElement("ImageInfo"));
                        XmlElement version = doc.CreateElement("ZoomMetadataVersion");
                        version.AppendChild(doc.CreateTextNode(ValueTIFFTAG_SOLLETRA_METADATA_ZoomMetadataVersion_1_0));
                        doc.DocumentElement.AppendChild(version);

                        XmlElement info = doc.CreateElement("ManipulationInfo");
                        XmlElement type = doc.CreateElement("ManipulationType");
                        type.AppendChild(doc.CreateTextNode(ManipulationType.SubTile.ToString()));
                        info.AppendChild(type);

                        // Example: TopLeftX 100, TopLeftY 200, Width 512 and Height 256 give
                        // TopLeft with X 100 and Y 200, followed by Width 512 and Height 256,
                        // inside ManipulationInfo.
                        XmlElement topLeft = doc.CreateElement("TopLeft");
                        topLeft.AppendChild(doc.CreateElement("X"));
                        topLeft.LastChild.AppendChild(doc.CreateTextNode(subTile.TopLeftX.ToString()));
                        topLeft.AppendChild(doc.CreateElement("Y"));
                        topLeft.LastChild.AppendChild(doc.CreateTextNode(subTile.TopLeftY.ToString()));
                        info.AppendChild(topLeft);

                        XmlElement width = doc.CreateElement("Width");
                        width.AppendChild(doc.CreateTextNode(subTile.Width.ToString()));
                        info.AppendChild(width);

                        XmlElement height = doc.CreateElement("Height");
                        height.AppendChild(doc.CreateTextNode(subTile.Height.ToString()));
                        info.AppendChild(height);

                        XmlElement sourceGuid = doc.CreateElement("SourceSolletraImageGuid");
                        sourceGuid.AppendChild(doc.CreateTextNode(SolletraImageGuid));
                        info.AppendChild(sourceGuid);

                        try
                        {
                            if (!string.IsNullOrEmpty(source.SolletraMetadata))
                            {
                                XmlDocument sourceDoc = new XmlDocument();
                                sourceDoc.LoadXml(source.SolletraMetadata);
                                // The source's whole root element is nested under
                                // ManipulationInfo, so sub-tiles of sub-tiles build nested
                                // ImageInfo trees.
                                info.AppendChild(doc.ImportNode(sourceDoc.DocumentElement, true));
                            }
                            else
                            {
                                info.AppendChild(doc.CreateElement("EmptySolletraMetadata"));
                            }
                        }
                        catch (Exception ex)
                        {
                            SnTrace.WriteLine(ex);
                            // Parsing fails before anything is appended, so the raw source text is
                            // kept under this error element instead.
                            XmlElement failure = doc.CreateElement("SolletraMetadataWithException");
                            failure.AppendChild(doc.CreateElement("EXCEPTION"));
                            failure.LastChild.AppendChild(doc.CreateTextNode(ex.ToString()));
                            failure.AppendChild(doc.CreateElement("SourceSolletraImageGuid"));
                            failure.LastChild.AppendChild(doc.CreateTextNode(source.SolletraImageGuid));
                            failure.AppendChild(doc.CreateElement("SourceSolletraMetadata"));
                            failure.LastChild.AppendChild(doc.CreateTextNode(source.SolletraMetadata));
                            info.AppendChild(failure);
                        }

                        doc.DocumentElement.AppendChild(info);
                        SolletraMetadata = doc.InnerXml;
                        return;
                    }
                case ManipulationType.Job:
                    {
                        SnAssert.NotNull(manipulationData);
                        // Unboxing cast: it throws unless manipulationData is a boxed
                        // ManipulationJobData. The guid comes from the job data, not from any
                        // source tag set.
                        ManipulationJobData job = (ManipulationJobData)manipulationData;
                        SolletraImageGuid = job.SolletraImageGuid;

                        XmlDocument doc = new XmlDocument();
                        doc.AppendChild(doc.CreateElement("ImageInfo"));
                        XmlElement version = doc.CreateElement("ZoomMetadataVersion");
                        version.AppendChild(doc.CreateTextNode(ValueTIFFTAG_SOLLETRA_METADATA_ZoomMetadataVersion_1_1));
                        doc.DocumentElement.AppendChild(version);

                        XmlElement jobInfo = doc.CreateElement("JobInfo");
                        AppendTextElement(doc, jobInfo, "JobID", job.JobID);
                        AppendTextElement(doc, jobInfo, "JobType", job.JobType);

                        XmlElement definition = null;
                        // A parsable definition is nested as XML, and unparsable text is kept
                        // under ProcessingDefinitionWithException. A null or empty value gives a
                        // ProcessingDefinition element with no nested XML.
                        if (!string.IsNullOrEmpty(job.ProcessingDefinition))
                        {
                            try
                            {
                                definition = doc.CreateElement("ProcessingDefinition");
                                XmlDocument definitionDoc = new XmlDocument();
                                definitionDoc.LoadXml(job.ProcessingDefinition);
                                definition.AppendChild(doc.ImportNode(definitionDoc.DocumentElement, true));
                                jobInfo.AppendChild(definition);
                            }
                            catch (Exception ex)
                            {
                                SnTrace.WriteLine(ex);
                                definition = doc.CreateElement("ProcessingDefinitionWithException");
                                definition.AppendChild(doc.CreateElement("EXCEPTION"));
                                definition.LastChild.AppendChild(doc.CreateTextNode(ex.ToString()));
                                definition.AppendChild(doc.CreateElement("SourceProcessingDefinition"));
                                definition.LastChild.AppendChild(doc.CreateTextNode(job.ProcessingDefinition));
                            }
                        }
                        else
                        {
                            definition = doc.CreateElement("ProcessingDefinition");
                            definition.AppendChild(doc.CreateTextNode(job.ProcessingDefinition));
                        }
                        if (definition != null)
                            jobInfo.AppendChild(definition);

                        // The final order inside JobInfo is JobID, JobType, the definition
                        // element, VesselID and then SourceSolletraImageGuid.
                        AppendTextElement(doc, jobInfo, "VesselID", job.VesselID);
                        AppendTextElement(doc, jobInfo, "SourceSolletraImageGuid", job.SourceSolletraImageGuid);
                        doc.DocumentElement.AppendChild(jobInfo);

                        XmlElement engineInfo = doc.CreateElement("JobEngineInfo");
                        AppendTextElement(doc, engineInfo, "Version", job.JobEngineVersion);
                        AppendTextElement(doc, engineInfo, "MivoVio", job.MivoVioInfo);
                        AppendTextElement(doc, engineInfo, "VelveVo", job.VelveVoInfo);
                        AppendTextElement(doc, engineInfo, "Solletra.IncuCyte", job.SolletraIncuCyteInfo);
                        AppendTextElement(doc, engineInfo, "Solletra.IncuCyte.Client", job.SolletraIncuCyteClientInfo);
                        doc.DocumentElement.AppendChild(engineInfo);

                        SolletraMetadata = doc.InnerXml;
                        return;
                    }
                default:
                    // Reached for values outside the enum, such as (ManipulationType)0.
                    throw new UnexpectedCaseException();
            }
        }

        private static void AppendTextElement(XmlDocument doc, XmlElement parent, string name, string text)
        {
            XmlElement element = doc.CreateElement(name);
            element.AppendChild(doc.CreateTextNode(text));
            parent.AppendChild(element);
        }

        public static bool IsEmpty(SnTiffTags tiffTags)
        {
            if (tiffTags.SolletraImageGuid == null || tiffTags.SolletraFileVersion == ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_2_0_0)
            {
                // Reached with a non-null guid only when the version is the default. Version
                // equality compares component values, not references.
                if (tiffTags.SolletraImageGuid == null || tiffTags.SolletraImageGuid == ValueTIFFTAG_SOLLETRA_IMAGE_GUID)
                {
                    if (tiffTags.SolletraMetadata == null)
                        return true;
                }
            }
            return false;
        }

        public bool IsEmpty()
        {
            return IsEmpty(this);
        }

        /// <summary>
        /// A null argument is ignored.
        /// </summary>
        public static void ResetSolletraFileVersion(SnTiffTags tiffTags)
        {
            if (tiffTags != null)
                tiffTags.SolletraFileVersion = ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_2_0_0;
        }

        public void ResetSolletraFileVersion()
        {
            ResetSolletraFileVersion(this);
        }

        /// <summary>
        /// Returns the offset stored in the pointer tag, or -1 when the tag is absent. Afterwards
        /// the image is left on directory 0.
        /// </summary>
        internal static long ReadSolletraIfdTag(Tiff inputImage)
        {
            long offset = -1L;
            RegisterTags();
            // Re-reads directory 0 after registering, so the extender has added the custom field
            // definitions before GetField looks up tag 60000.
            inputImage.SetDirectory(0);
            FieldValue[] value = inputImage.GetField(TIFFTAG_SOLLETRA_IFD);
            if (value != null)
                offset = value[0].ToInt();
            UnregisterTags();
            return offset;
        }

        /// <summary>
        /// Returns -1 when the bytes cannot be opened as a TIFF.
        /// </summary>
        public static long ReadSolletraIfdTag(byte[] inputData)
        {
            long offset = -1L;
            using (TiffMemoryStream stream = new TiffMemoryStream(inputData))
            using (Tiff image = Tiff.ClientOpen("ReadSolletraIfdTag from Memory", "r", null, stream))
            {
                if (image != null)
                    offset = ReadSolletraIfdTag(image);
            }
            return offset;
        }

        /// <summary>
        /// Returns -1 when the file cannot be opened as a TIFF.
        /// </summary>
        public static long ReadSolletraIfdTag(string inputFile)
        {
            long offset = -1L;
            using (Tiff image = Tiff.Open(inputFile, "r"))
            {
                if (image != null)
                    offset = ReadSolletraIfdTag(image);
            }
            return offset;
        }

        /// <summary>
        /// Writes into the image's current directory. A negative offset, such as the -1 from the
        /// readers, writes nothing.
        /// </summary>
        internal static void WriteSolletraIfdTag(Tiff outputImage, long offset)
        {
            RegisterTags();
            if (offset >= 0L)
                outputImage.SetField(TIFFTAG_SOLLETRA_IFD, offset);
            UnregisterTags();
        }

        /// <summary>
        /// Returns null when directory 0 has no pointer tag or no directory matches the offset.
        /// Afterwards the image is left on whichever directory the search stopped at.
        /// </summary>
        internal static SnTiffTags ReadTags(Tiff inputImage)
        {
            SnTiffTags tags = null;
            RegisterTags();
            inputImage.SetDirectory(0);
            FieldValue[] value = inputImage.GetField(TIFFTAG_SOLLETRA_IFD);
            if (value != null)
            {
                long offset = value[0].ToInt();
                // The do-while reads the next directory before the first comparison, so directory
                // 0 itself is never checked. Example: with three directories and the offset of
                // directory 2, it reads 1, finds no match, then reads 2 and stops there.
                do
                {
                    inputImage.ReadDirectory();
                }
                while (inputImage.CurrentDirOffset() != offset && inputImage.CurrentDirectory() < inputImage.NumberOfDirectories() - 1);

                if (inputImage.CurrentDirOffset() == offset)
                {
                    // Starts from the defaults, so a tag missing from the found directory keeps
                    // its default value.
                    tags = new SnTiffTags();

                    value = inputImage.GetField(TIFFTAG_SOLLETRA_FILE_VERSION);
                    if (value != null)
                    {
                        Version version;
                        // An unparsable version string becomes null. WriteTags would write that
                        // back as 1.2.0.0.
                        if (Version.TryParse(value[0].ToString(), out version))
                            tags.SolletraFileVersion = version;
                        else
                            tags.SolletraFileVersion = null;
                    }

                    value = inputImage.GetField(TIFFTAG_SOLLETRA_IMAGE_GUID);
                    if (value != null)
                        tags.SolletraImageGuid = value[0].ToString();

                    value = inputImage.GetField(TIFFTAG_SOLLETRA_METADATA);
                    if (value != null)
                        tags.SolletraMetadata = value[0].ToString();
                }
            }
            UnregisterTags();
            return tags;
        }

        public static SnTiffTags ReadTags(byte[] inputData)
        {
            SnTiffTags tags = null;
            using (TiffMemoryStream stream = new TiffMemoryStream(inputData))
            using (Tiff image = Tiff.ClientOpen("ReadTags from Memory", "r", null, stream))
            {
                if (image != null)
                    tags = ReadTags(image);
            }
            return tags;
        }

        public static SnTiffTags ReadTags(string inputFile)
        {
            SnTiffTags tags = null;
            using (Tiff image = Tiff.Open(inputFile, "r"))
            {
                if (image != null)
                    tags = ReadTags(image);
            }
            return tags;
        }

        /// <summary>
        /// Writes into the image's current directory, so the caller must select the target
        /// directory first. A null tag set is written as the defaults.
        /// </summary>
        internal static void WriteTags(Tiff outputImage, SnTiffTags tiffTags)
        {
            RegisterTags();
            if (tiffTags == null)
                tiffTags = new SnTiffTags();

            if (tiffTags.SolletraFileVersion != null)
                outputImage.SetField(TIFFTAG_SOLLETRA_FILE_VERSION, tiffTags.SolletraFileVersion.ToString());
            else
                outputImage.SetField(TIFFTAG_SOLLETRA_FILE_VERSION, ValueTIFFTAG_SOLLETRA_FILE_VERSION_1_2_0_0.ToString());

            if (!string.IsNullOrEmpty(tiffTags.SolletraImageGuid))
                outputImage.SetField(TIFFTAG_SOLLETRA_IMAGE_GUID, tiffTags.SolletraImageGuid);

            if (!string.IsNullOrEmpty(tiffTags.SolletraMetadata))
                outputImage.SetField(TIFFTAG_SOLLETRA_METADATA, tiffTags.SolletraMetadata);

            UnregisterTags();
        }

        internal void LoadTags(Tiff inputImage)
        {
            // When no tags are found, the defaults are copied in. When Tiff.Open fails in the
            // overload below, the current values stay as they are.
            SnTiffTags tags = ReadTags(inputImage) ?? new SnTiffTags();
            SolletraFileVersion = tags.SolletraFileVersion;
            SolletraImageGuid = tags.SolletraImageGuid;
            SolletraMetadata = tags.SolletraMetadata;
        }

        public void LoadTags(string inputFile)
        {
            using (Tiff image = Tiff.Open(inputFile, "r"))
            {
                if (image != null)
                    LoadTags(image);
            }
        }

        internal void SaveTags(Tiff outputImage)
        {
            WriteTags(outputImage, this);
        }

        public static void Initialize3rdParty()
        {
            InitializeLibTiffNet();
        }

        /// <summary>
        /// Calls the project's external initializer for the LibTiff.Net assembly.
        /// Initialize3rdParty exposes this call publicly.
        /// </summary>
        private static void InitializeLibTiffNet()
        {
            Solletra.Externals.PathAndAssemblyInitialization.InitializeAssembly("LibTiff.Net");
        }
    }
}
