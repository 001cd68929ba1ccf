/*
 * Builds and writes a multi-page TIFF image series with an XML metadata block in each page's
 * ImageDescription tag, plus a binary catalog appended to the TIFF and a separate text ND file
 * describing the series. CreateTiffTags fills a TiffTags object and builds the XML through
 * CreateImageDescriptionXmlTags and the CreatePropTag overloads. WritePage then writes one
 * LZW-compressed page per call and returns its directory offset. Once the page count is known,
 * WriteNumberOfPlanes replaces the placeholder count in the first directory's description.
 * WriteHintCatalog appends the catalog with its start position as the final four bytes.
 * WriteNdFile is independent of the TIFF and produces the text index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using Solletra.IO;
using System.Xml;
using BitMiracle.LibTiff.Classic;

namespace Solletra.Drawing.Tiffs
{
    public class MetaImagingSeriesTiffHandler : TiffHandler
    {
        #region Types

        /// <summary>
        /// Pixel layouts supported when building tags: GRAY_8 gives 8 bits per pixel, GRAY_16 gives
        /// 16, and RGB_24 gives three 8-bit samples, which is 24 bits per pixel.
        /// </summary>
        public enum TiffImageType { GRAY_8 = 1, GRAY_16 = 2, RGB_24 = 3 };

        /// <summary>
        /// One page listed in the hint catalog; CreateHintCatalog reads PlaneType to choose the
        /// plane or overlay section and writes Index next to the entry's position in the list.
        /// </summary>
        internal struct HintCatalogEntry
        {
            /// <summary>
            /// Only plane and overlay are accepted by CreateHintCatalog; a thumbnail entry makes it
            /// throw.
            /// </summary>
            public PlaneType PlaneType;
            public uint Index;
            public uint Offset;
        }

        /// <summary>
        /// The lower-cased member name is written as the plane-type property value, so renaming a
        /// member changes the metadata text.
        /// </summary>
        public enum PlaneType { plane = 1, overlay = 2, thumbnail = 3 };

        #endregion


        #region Constants

        /// <summary>
        /// Written as the number-of-planes value of single-page descriptions and later found, in
        /// quotes, by WriteNumberOfPlanes and replaced with the real count, so the two uses must
        /// stay identical.
        /// </summary>
        private const string _placeholderNumberOfPlanes = "######";

        #endregion


        #region Public Properties

        /// <summary>
        /// File extension of the series images, without the leading period.
        /// </summary>
        public static string DotlessExtension
        {
            get
            {
                return "tif";
            }
        }

        /// <summary>
        /// File extension of the text index written by WriteNdFile, without the leading period.
        /// </summary>
        public static string DotlessNdExtension
        {
            get
            {
                return "ND";
            }
        }

        #endregion


        #region Tiff Methods

        /// <summary>
        /// Fills the geometry, resolution and sample layout for one page and attaches the XML
        /// description; the optional metadata arguments are passed straight to
        /// CreateImageDescriptionXmlTags, where null or empty ones are left out. The autoscale
        /// defaults take effect only when autoscaleState is true.
        /// </summary>
        internal static TiffTags CreateTiffTags(TiffImageType imageType, PlaneType planeType, int pageNumberTotal, int imageWidth, int imageLength, double xResolution = 72.0, double yResolution = 72.0, string description = null, string applicationName = null, string applicationVersion = null, string imageName = null, DateTime? dateTime = null, float? stagePositionXMm = null, float? stagePositionYMm = null, string stageLabel = null, float? zPositionUm = null, float? wavelengthNm = null, float? magSetting = null, float? temperatureDegreeCelsius = null, float? spatialCalibrationX = null, float? spatialCalibrationY = null, string spatialCalibrationUnits = null, bool autoscaleState = false, float? autoscaleMinPercent = 0.0f, float? autoscaleMaxPercent = 99.0f, SnTiffTags snTiffTags = null)
        {
            var tiffTags = new TiffTags();
            tiffTags.SetNull();
            var bitsPerPixel = 0;
            var monochrome = false;

            tiffTags.ImageWidth = imageWidth;
            tiffTags.ImageLength = imageLength;
            tiffTags.XResolution = xResolution;
            tiffTags.YResolution = yResolution;
            // The x and y resolutions are stored as pixels per inch, so the default 72.0 means 72
            // dpi.
            tiffTags.ResolutionUnit = ResUnit.INCH;

            // bitsPerPixel and monochrome are used only in the XML: bitsPerPixel becomes
            // bits-per-pixel, and monochrome decides whether look-up-table properties are written.
            switch (imageType)
            {
                case TiffImageType.GRAY_8:
                    {
                        tiffTags.BitsPerSample = 8;
                        tiffTags.SamplesPerPixel = 1;
                        tiffTags.SampleFormat = SampleFormat.UINT;
                        tiffTags.PhotometricInterpretation = Photometric.MINISBLACK;
                        bitsPerPixel = 8;
                        monochrome = true;
                        break;
                    }
                case TiffImageType.GRAY_16:
                    {
                        tiffTags.BitsPerSample = 16;
                        tiffTags.SamplesPerPixel = 1;
                        tiffTags.SampleFormat = SampleFormat.UINT;
                        tiffTags.PhotometricInterpretation = Photometric.MINISBLACK;
                        bitsPerPixel = 16;
                        monochrome = true;
                        break;
                    }
                case TiffImageType.RGB_24:
                    {
                        tiffTags.BitsPerSample = 8;
                        tiffTags.SamplesPerPixel = 3;
                        tiffTags.PhotometricInterpretation = Photometric.RGB;
                        // RGB pixels are three interleaved 8-bit samples, hence 3 × 8 = 24 bits
                        // per pixel.
                        bitsPerPixel = 24;
                        monochrome = false;
                        break;
                    }
                default:
                    {
                        // Reached only for values outside the three members, for example a cast
                        // integer such as 4.
                        throw new UnexpectedCaseException();
                    }
            }

            // Top-left orientation and contiguous (interleaved) planar configuration describe how
            // the pixel bytes handed to WritePage must be laid out.
            tiffTags.Orientation = Orientation.TOPLEFT;
            tiffTags.PlanarConfiguration = PlanarConfig.CONTIG;
            // The image width and length become pixel-size-x and pixel-size-y in the XML, so the
            // tags and the metadata always agree on the dimensions.
            tiffTags.ImageDescription = CreateImageDescriptionXmlTags(pageNumberTotal, description, applicationName, applicationVersion, planeType, imageWidth, imageLength, bitsPerPixel, monochrome, autoscaleState, autoscaleMinPercent, autoscaleMaxPercent, spatialCalibrationX, spatialCalibrationY, spatialCalibrationUnits, imageName, dateTime, stagePositionXMm, stagePositionYMm, stageLabel, zPositionUm, wavelengthNm, magSetting, temperatureDegreeCelsius, snTiffTags);

            return tiffTags;
        }
        #endregion


        #region Public Methods

        /// <summary>
        /// Builds a MetaData root with optional top-level properties, a PlaneInfo element holding
        /// the per-plane properties, and a SetInfo element for single-page files only, and returns
        /// the markup as a string. Elements appear in the order they are appended. Each optional
        /// value is included only when present, and pairs such as stage X/Y or calibration X/Y are
        /// written only when both halves have values.
        /// </summary>
        private static string CreateImageDescriptionXmlTags(int pageNumberTotal, string description, string applicationName, string applicationVersion, PlaneType planeType, int pixelSizeX, int pixelSizeY, int bitsPerPixel, bool monochrome, bool autoscaleState, float? autoscaleMinPercent, float? autoscaleMaxPercent, float? spatialCalibrationX, float? spatialCalibrationY, string spatialCalibrationUnits, string imageName, DateTime? dateTime, float? stagePositionXMm, float? stagePositionYMm, string stageLabel, float? zPositionUm, float? wavelengthNm, float? magSetting, float? temperatureDegreeCelsius, SnTiffTags snTiffTags)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("MetaData"));

            XmlElement xmlElement;

            // The string overloads of CreatePropTag return null for empty values, so each append
            // is guarded by a null check even though the surrounding condition already excludes
            // empty strings.
            if (!string.IsNullOrEmpty(description))
            {
                xmlElement = CreatePropTag(doc, "Description", description);
                if (xmlElement != null) { doc.DocumentElement.AppendChild(xmlElement); }
            }

            // The metadata version is always written, as a float property with value 1.
            xmlElement = CreatePropTag(doc, "MetaDataVersion", 1.0f);
            if (xmlElement != null) { doc.DocumentElement.AppendChild(xmlElement); }

            if (!string.IsNullOrEmpty(applicationName))
            {
                xmlElement = CreatePropTag(doc, "ApplicationName", applicationName);
                if (xmlElement != null) { doc.DocumentElement.AppendChild(xmlElement); }
            }

            if (!string.IsNullOrEmpty(applicationVersion))
            {
                xmlElement = CreatePropTag(doc, "ApplicationVersion", applicationVersion);
                if (xmlElement != null) { doc.DocumentElement.AppendChild(xmlElement); }
            }

            // PlaneInfo is filled first and attached to the root only after all of its children
            // have been added.
            XmlElement eltPlane = doc.CreateElement("PlaneInfo");

            XmlElement eltPlaneInfo;

            eltPlaneInfo = CreatePropTag(doc, "plane-type", planeType.ToString().ToLower());
            if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

            eltPlaneInfo = CreatePropTag(doc, "pixel-size-x", pixelSizeX);
            if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

            eltPlaneInfo = CreatePropTag(doc, "pixel-size-y", pixelSizeY);
            if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

            eltPlaneInfo = CreatePropTag(doc, "bits-per-pixel", bitsPerPixel);
            if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

            // All three autoscale properties are written together or none are: the state must be
            // true and both percentages set. With the defaults, that gives on, 0 and 99.
            if (autoscaleState && autoscaleMinPercent.HasValue && autoscaleMaxPercent.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "autoscale-state", autoscaleState);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "autoscale-min-percent", autoscaleMinPercent.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "autoscale-max-percent", autoscaleMaxPercent.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // The calibration state is written as on only when both axis values exist; units are
            // added only inside this branch, so units without values are dropped.
            if (spatialCalibrationX.HasValue && spatialCalibrationY.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "spatial-calibration-state", true);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "spatial-calibration-x", spatialCalibrationX.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "spatial-calibration-y", spatialCalibrationY.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                if (!string.IsNullOrEmpty(spatialCalibrationUnits))
                {
                    eltPlaneInfo = CreatePropTag(doc, "spatial-calibration-units", spatialCalibrationUnits);
                    if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
                }
            }

            if (!string.IsNullOrEmpty(imageName))
            {
                eltPlaneInfo = CreatePropTag(doc, "image-name", imageName);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // Only grayscale images get a look-up table entry: wavelength-based when a wavelength
            // is known, otherwise the standard monochrome table. RGB images get neither.
            if (monochrome && wavelengthNm.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "look-up-table-type", "by-wavelength");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "look-up-table-name", "Set By Wavelength");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }
            else if (monochrome)
            {
                eltPlaneInfo = CreatePropTag(doc, "look-up-table-type", "standard");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "look-up-table-name", "Monochrome");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // Acquisition time is optional, while modification time is always added from the local
            // clock, so two runs with identical inputs produce different descriptions.
            if (dateTime.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "acquisition-time-local", dateTime.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            eltPlaneInfo = CreatePropTag(doc, "modification-time-local", DateTime.Now);
            if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

            // Stage coordinates are written in millimetres and only when both X and Y are set; the
            // matching units custom property below uses the same condition.
            if (stagePositionXMm.HasValue && stagePositionYMm.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "stage-position-x", stagePositionXMm.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }

                eltPlaneInfo = CreatePropTag(doc, "stage-position-y", stagePositionYMm.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (!string.IsNullOrEmpty(stageLabel))
            {
                eltPlaneInfo = CreatePropTag(doc, "stage-label", stageLabel);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (zPositionUm.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "z-position", zPositionUm.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (wavelengthNm.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "wavelength", wavelengthNm.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (magSetting.HasValue)
            {
                // Written as a string with an x suffix, for example 10 becomes 10x; unlike the
                // float overload, it uses the current culture's number format.
                eltPlaneInfo = CreatePropTag(doc, "_MagSetting_", magSetting.Value.ToString() + "x");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (temperatureDegreeCelsius.HasValue)
            {
                eltPlaneInfo = CreatePropTag(doc, "_Temperature_", temperatureDegreeCelsius.Value);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // --- customized props
            if (stagePositionXMm.HasValue && stagePositionYMm.HasValue)
            {
                // The custom unit properties mirror the conditions of the values they describe, so
                // a unit appears only when its value was written.
                eltPlaneInfo = CreateCustomPropTag(doc, "Plane Stage Position Units", "mm");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (zPositionUm.HasValue)
            {
                eltPlaneInfo = CreateCustomPropTag(doc, "Plane Z Position Units", "µm");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            if (wavelengthNm.HasValue)
            {
                eltPlaneInfo = CreateCustomPropTag(doc, "Plane Wavelength Units", "nm");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }
            
            if (temperatureDegreeCelsius.HasValue)
            {
                eltPlaneInfo = CreateCustomPropTag(doc, "Temperature Units", "°C");
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // --- end customized props

            if (snTiffTags != null && !string.IsNullOrEmpty(snTiffTags.SolletraImageGuid))
            {
                // The image GUID is added only when snTiffTags is given and its GUID text is not
                // empty.
                eltPlaneInfo = CreateCustomPropTag(doc, "Solletra BioScience Image GUID", snTiffTags.SolletraImageGuid);
                if (eltPlaneInfo != null) { eltPlane.AppendChild(eltPlaneInfo); }
            }

            // The root holds the optional top-level properties first, then PlaneInfo, then SetInfo
            // when present.
            doc.DocumentElement.AppendChild(eltPlane);

            // Only descriptions built for a one-page total carry the number-of-planes placeholder;
            // for any other total, WriteNumberOfPlanes finds nothing to replace.
            if (pageNumberTotal == 1)
            {
                XmlElement eltSetInfo = doc.CreateElement("SetInfo");

                eltPlaneInfo = CreatePropTagPlaceholderNumberOfPlanes(doc);
                if (eltPlaneInfo != null) { eltSetInfo.AppendChild(eltPlaneInfo); }

                doc.DocumentElement.AppendChild(eltSetInfo);
            }
            // XmlDocument writes attribute values in double quotes, which WriteNumberOfPlanes
            // relies on when it searches for the quoted placeholder.
            return doc.InnerXml;
        }

        /// <summary>
        /// Serializes the catalog entries into a framed byte block: a 4-byte marker, a 4-byte data
        /// length, the marker again, the data, a 2-byte checksum over the data, and the marker a
        /// third time. Numbers go through BitConverter, so they use the host's byte order. The data
        /// holds a version, a plane section, an overlay section, a dimension-name field and two
        /// zero-terminated file names.
        /// </summary>
        private static byte[] CreateHintCatalog(string filename, List<HintCatalogEntry> hintCatalogEntries, string firstFilename, string nextFilename)
        {
            SnAssert.NotNull(filename, hintCatalogEntries);

            List<byte> hintCatalogFile = new List<byte>();

            // The marker is the 4-byte encoding of an int constant and is written three times
            // around the data.
            var magic = System.BitConverter.GetBytes(0xff00ff);
            uint length = 0;

            List<byte> hintCatalogData = new List<byte>();
            ushort checkSum = 0;

            // AFIM version (1)
            hintCatalogData.AddRange(BitConverter.GetBytes((ushort)1));

            // Planes
            ushort dimensionNameIndex = 0;
            // Section identifiers written before each section's offset and count: 1 for planes and
            // 2 for overlays.
            ushort planeDimension = 1;
            uint planeObjectOffset = 0;
            uint nPlanes = 0;
            List<byte> planes = new List<byte>();

            // Overlays
            ushort overlayDimension = 2;
            uint overlayObjectOffset = 0;
            uint nOverlays = 0;
            List<byte> overlays = new List<byte>();

            // i counts every entry in list order, so an overlay's recorded position also counts
            // the planes before it: for plane, overlay, plane, the positions are 0, 1 and 2.
            int i = 0;
            foreach (HintCatalogEntry hintCatalogEntry in hintCatalogEntries)
            {
                // Each entry takes 8 bytes in its section: the 4-byte list position followed by
                // the 4-byte Index.
                if (hintCatalogEntry.PlaneType == PlaneType.plane)
                {
                    planes.AddRange(BitConverter.GetBytes(i));
                    planes.AddRange(BitConverter.GetBytes(hintCatalogEntry.Index));
                    nPlanes++;
                }
                else if (hintCatalogEntry.PlaneType == PlaneType.overlay)
                {
                    overlays.AddRange(BitConverter.GetBytes(i));
                    overlays.AddRange(BitConverter.GetBytes(hintCatalogEntry.Index));
                    nOverlays++;
                }
                else
                {
                    // Any other plane type, such as thumbnail, stops the whole catalog from being
                    // built.
                    throw new UnexpectedCaseException();
                }

                i++;
            }

            // The section size is the entry bytes plus the 4-byte count: three planes give 3 × 8 +
            // 4 = 28, and an empty section gives 4.
            planeObjectOffset = System.Convert.ToUInt32(planes.Count) + 4;

            hintCatalogData.AddRange(BitConverter.GetBytes(planeDimension));
            hintCatalogData.AddRange(BitConverter.GetBytes(planeObjectOffset));
            hintCatalogData.AddRange(BitConverter.GetBytes(nPlanes));
            hintCatalogData.AddRange(planes);

            // Computed the same way as the plane section: two overlays give 2 × 8 + 4 = 20.
            overlayObjectOffset = System.Convert.ToUInt32(overlays.Count) + 4;

            hintCatalogData.AddRange(BitConverter.GetBytes(overlayDimension));
            hintCatalogData.AddRange(BitConverter.GetBytes(overlayObjectOffset));
            hintCatalogData.AddRange(BitConverter.GetBytes(nOverlays));
            hintCatalogData.AddRange(overlays);

            // Dimension Name Index
            hintCatalogData.AddRange(BitConverter.GetBytes(dimensionNameIndex));
            // A 2-byte dimension-name index of 0 is followed by a 4-byte zero.
            hintCatalogData.AddRange(BitConverter.GetBytes((uint)0));

            // Only file names are kept, with their directories stripped. The next name is written
            // before the first name, and each is followed by a 0 byte. If the first name is given
            // but the next is empty, the next name is written as an empty string.
            if (!string.IsNullOrEmpty(firstFilename))
            {
                UTF8Encoding utf8 = new UTF8Encoding();
                hintCatalogData.AddRange(utf8.GetBytes(!string.IsNullOrEmpty(nextFilename) ? Path.GetFileName(nextFilename) : string.Empty));
                hintCatalogData.Add(0);
                hintCatalogData.AddRange(utf8.GetBytes(Path.GetFileName(firstFilename)));
                hintCatalogData.Add(0);
            }
            else
            {
                // Without a first file name, the block ends with two bare 0 bytes, one for each
                // empty name.
                UTF8Encoding utf8 = new UTF8Encoding();
                hintCatalogData.AddRange(utf8.GetBytes(string.Empty));
                hintCatalogData.Add(0);
                hintCatalogData.AddRange(utf8.GetBytes(string.Empty));
                hintCatalogData.Add(0);
            }

            // The length covers only the data, not the markers, the length field itself or the
            // checksum.
            length = System.Convert.ToUInt32(hintCatalogData.Count);

            // The checksum is the byte sum truncated to 16 bits, since the ushort addition wraps:
            // bytes summing to 70000 give 70000 − 65536 = 4464.
            foreach (byte b in hintCatalogData)
            {
                checkSum += b;
            }

            // The frame is marker, length, marker, data, checksum, marker, so the result is 18
            // bytes longer than the data.
            hintCatalogFile.AddRange(magic);
            hintCatalogFile.AddRange(BitConverter.GetBytes(length));
            hintCatalogFile.AddRange(magic);
            hintCatalogFile.AddRange(hintCatalogData);
            hintCatalogFile.AddRange(BitConverter.GetBytes(checkSum));
            hintCatalogFile.AddRange(magic);

            return hintCatalogFile.ToArray();
        }

        /// <summary>
        /// Writes one page as a new directory and returns that directory's file offset, or -1 when
        /// the image is null or width, length, bits per sample or samples per pixel is missing; in
        /// that case nothing is written.
        /// </summary>
        internal static long WritePage(byte[] outputData, TiffTags tiffTags, Tiff outputImage)
        {
            long tiffDirCurrentOffset = -1;

            if (tiffTags.ImageWidth.HasValue && tiffTags.ImageLength.HasValue && tiffTags.BitsPerSample.HasValue && tiffTags.SamplesPerPixel.HasValue && outputImage != null)
            {
                outputImage.CreateDirectory();
                // Each directory is marked as one page of a multi-page file.
                outputImage.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                // Software and DateTime are overwritten on the caller's TiffTags object, so values
                // set there before the call are replaced.
                tiffTags.Software = "MetaSeries";
                tiffTags.DateTime = FormatDateTime(DateTime.Now);
                TiffHandler.WriteTiffTags(outputImage, tiffTags);
                // Pixel data is written LZW-compressed after the tags, in the contiguous layout
                // chosen in CreateTiffTags.
                TiffHandler.WriteOutputData(outputImage, outputData, TiffCompression.Lzw);

                // Checkpointing writes the directory out, so CurrentDirOffset has a real file
                // position to report before WriteDirectory closes this directory and starts the
                // next one.
                outputImage.CheckpointDirectory();

                tiffDirCurrentOffset = outputImage.CurrentDirOffset();
                outputImage.WriteDirectory();
            }

            return tiffDirCurrentOffset;
        }

        /// <summary>
        /// Reopens a finished file and puts the final page count into the first directory's
        /// description by replacing the quoted placeholder text. It throws ApplicationException if
        /// LibTiff cannot open the file.
        /// </summary>
        internal static void WriteNumberOfPlanes(string filename, int numberOfPlanes)
        {
            // Mode "a" opens the existing file for appending, so the directories already written
            // are kept and the changed directory is written out again.
            using (Tiff outputImage = Tiff.Open(filename, "a"))
            {
                if (outputImage != null)
                {
                    // Only directory 0 is changed, because only a description built with a
                    // one-page total holds the placeholder.
                    outputImage.SetDirectory(0);

                    FieldValue[] result = outputImage.GetField(TiffTag.IMAGEDESCRIPTION);

                    string imageDescription = null;

                    if (result != null)
                    {
                        imageDescription = result[0].ToString();
                    }

                    if (!string.IsNullOrEmpty(imageDescription))
                    {
                        // Matching the placeholder with its quotes replaces only the whole
                        // attribute value: value="######" becomes value="12" for 12 planes.
                        imageDescription = imageDescription.Replace("\"" + _placeholderNumberOfPlanes + "\"", "\"" + numberOfPlanes.ToString() + "\"");
                        outputImage.SetField(TiffTag.IMAGEDESCRIPTION, imageDescription);
                    }

                    // The directory is written back even when no description was found or nothing
                    // was replaced.
                    outputImage.WriteDirectory();
                }
                else
                {
                    throw new System.ApplicationException("File is not accessible. (" + filename + ")");
                }
            }
        }

        /// <summary>
        /// Appends the catalog built by CreateHintCatalog to the end of the file and then writes
        /// the offset where the catalog begins, so the file's last four bytes point back to it.
        /// </summary>
        internal static void WriteHintCatalog(string filename, List<HintCatalogEntry> hintCatalogEntries, string firstFilename = null, string nextFilename = null)
        {
            SnAssert.NotNull(filename, hintCatalogEntries);

            SnIO.Asserts.FileWriteable(filename);

            var hintCatalog = CreateHintCatalog(filename, hintCatalogEntries, firstFilename, nextFilename);

            uint position = 0;
            // Append mode places both the catalog and its position after all existing bytes,
            // including the TIFF data.
            using (var writer = new BinaryWriter(File.Open(filename, FileMode.Append)))
            {
                // The start offset is the file length before appending; Convert.ToUInt32 throws
                // OverflowException for files larger than uint.MaxValue bytes.
                position = Convert.ToUInt32(writer.BaseStream.Position);

                writer.Write(hintCatalog);
                // The position follows the catalog as four bytes in host byte order.
                writer.Write(BitConverter.GetBytes(position));
            }
        }
        #endregion


        #region Public Tag Creation Methods

        /// <summary>
        /// Writes a text index of quoted keys and values describing a time-lapse with stage
        /// positions and wavelengths, overwriting any existing file. description must not be null
        /// because it is used without a check. The sequences are enumerated many times, so they
        /// must return the same items on every pass.
        /// </summary>
        public static void WriteNdFile(string filename, string description, IEnumerable<string> waveNames, IEnumerable<string> stageLabels, int nTimePoints, bool allowMultiWaveNamesAndOrStageLabels)
        {
            SnIO.Asserts.FileCreatable(filename);

            SnAssert.NotNull(waveNames, stageLabels);

            // At least one wavelength, one stage label and one time point are required; any empty
            // or non-positive input throws ArgumentOutOfRangeException.
            if (!waveNames.Any())
            {
                throw new System.ArgumentOutOfRangeException("!waveNames.Any()");
            }

            if (!stageLabels.Any())
            {
                throw new System.ArgumentOutOfRangeException("!stageLabels.Any()");
            }

            if (nTimePoints <= 0)
            {
                throw new System.ArgumentOutOfRangeException("nTimePoints <= 0");
            }

            string ndFile = string.Empty;
            ndFile += @"""NDInfoFile"", Version 2.0" + Environment.NewLine;
            // Line breaks in the description are replaced by "; " so the value stays on one line.
            ndFile += @"""Description"", " + description.Replace(Environment.NewLine, "; ") + Environment.NewLine;

            ndFile += @"""DoTimelapse"", " + NdFileTrueFalse(true) + Environment.NewLine;
            ndFile += @"""NTimePoints"", " + nTimePoints.ToString() + Environment.NewLine;

            // DoStage is TRUE only for more than one label with the flag set: three labels with
            // the flag false give FALSE, yet NStagePositions 3 and Stage1 to Stage3 are still
            // written.
            ndFile += @"""DoStage"", " + NdFileTrueFalse(stageLabels.Count() > 1 && allowMultiWaveNamesAndOrStageLabels) + Environment.NewLine;
            ndFile += @"""NStagePositions"", " + stageLabels.Count().ToString() + Environment.NewLine;

            // Stage keys are numbered from 1, so the first label is written under Stage1.
            for (int i = 0; i < stageLabels.Count(); i++)
            {
                ndFile += @"""Stage" + (i + 1).ToString() + @""", " + stageLabels.ElementAt(i) + Environment.NewLine;
            }

            // DoWave follows the same rule as DoStage, and each wavelength gets a one-based
            // WaveName entry and a WaveDoZ entry that is always FALSE.
            ndFile += @"""DoWave"", " + NdFileTrueFalse(waveNames.Count() > 1 && allowMultiWaveNamesAndOrStageLabels) + Environment.NewLine;
            ndFile += @"""NWavelengths"", " + waveNames.Count().ToString() + Environment.NewLine;

            for (int i = 0; i < waveNames.Count(); i++)
            {
                ndFile += @"""WaveName" + (i + 1).ToString() + @""", " + waveNames.ElementAt(i) + Environment.NewLine;
                ndFile += @"""WaveDoZ" + (i + 1).ToString() + @""", " + NdFileTrueFalse(false) + Environment.NewLine;
            }

            ndFile += @"""DoZSeries"", " + NdFileTrueFalse(false) + Environment.NewLine;

            ndFile += @"""WaveInFileName"", " + NdFileTrueFalse(false) + Environment.NewLine;

            ndFile += @"""EndFile""" + Environment.NewLine;

            // StreamWriter creates or truncates the file and writes the whole text at once.
            using (TextWriter writer = new StreamWriter(filename))
            {
                writer.Write(ndFile);
            }
        }

        /// <summary>
        /// Every prop element carries id, type and value attributes; for bool, the value is written
        /// as on or off rather than true or false.
        /// </summary>
        private static XmlElement CreatePropTag(XmlDocument xmlDocument, string id, bool value)
        {
            XmlElement tag = xmlDocument.CreateElement("prop");
            tag.SetAttribute("id", id);
            tag.SetAttribute("type", "bool");
            // CreateImageDescriptionXmlTags calls this with true for spatial-calibration-state,
            // and with autoscaleState only after checking that it is true, so in practice the
            // value written is on.
            tag.SetAttribute("value", value ? "on" : "off");

            return tag;
        }

        private static XmlElement CreatePropTag(XmlDocument xmlDocument, string id, DateTime value)
        {
            XmlElement tag = xmlDocument.CreateElement("prop");
            tag.SetAttribute("id", id);
            tag.SetAttribute("type", "time");
            // The time is formatted as year, two-digit month and two-digit day, then a space, then
            // hours, minutes and seconds with colons, then a period and three-digit milliseconds.
            // The year is not zero-padded.
            tag.SetAttribute("value", string.Format(@"{0}{1:00}{2:00} {3:00}:{4:00}:{5:00}.{6:000}", value.Year, value.Month, value.Day, value.Hour, value.Minute, value.Second, value.Millisecond));

            return tag;
        }

        private static XmlElement CreatePropTag(XmlDocument xmlDocument, string id, float value)
        {
            XmlElement tag = xmlDocument.CreateElement("prop");
            tag.SetAttribute("id", id);
            tag.SetAttribute("type", "float");
            // The invariant culture keeps the decimal separator a period on every machine.
            tag.SetAttribute("value", value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            return tag;
        }

        /// <summary>
        /// Integers use the current culture's formatting; the values passed here are pixel sizes
        /// and bit depths.
        /// </summary>
        private static XmlElement CreatePropTag(XmlDocument xmlDocument, string id, int value)
        {
            XmlElement tag = xmlDocument.CreateElement("prop");
            tag.SetAttribute("id", id);
            tag.SetAttribute("type", "int");
            tag.SetAttribute("value", value.ToString());

            return tag;
        }

        /// <summary>
        /// Unlike the numeric overloads, this returns null for a null or empty value, so callers
        /// must check the result before appending it.
        /// </summary>
        private static XmlElement CreatePropTag(XmlDocument xmlDocument, string id, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                XmlElement tag = xmlDocument.CreateElement("prop");
                tag.SetAttribute("id", id);
                tag.SetAttribute("type", "string");
                tag.SetAttribute("value", value);

                return tag;
            }

            // Returning null rather than an empty element lets callers leave out missing strings
            // entirely.
            return null;
        }

        /// <summary>
        /// Builds the number-of-planes property with the placeholder as its value;
        /// WriteNumberOfPlanes later swaps the placeholder for the real integer, which matches the
        /// int type declared here.
        /// </summary>
        private static XmlElement CreatePropTagPlaceholderNumberOfPlanes(XmlDocument xmlDocument)
        {
            XmlElement tag = xmlDocument.CreateElement("prop");
            tag.SetAttribute("id", "number-of-planes");
            tag.SetAttribute("type", "int");
            tag.SetAttribute("value", _placeholderNumberOfPlanes);

            return tag;
        }

        /// <summary>
        /// Same shape and null-on-empty rule as the string prop overload, but written as a
        /// custom-prop element so it is kept apart from the standard properties.
        /// </summary>
        private static XmlElement CreateCustomPropTag(XmlDocument xmlDocument, string id, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                XmlElement tag = xmlDocument.CreateElement("custom-prop");
                tag.SetAttribute("id", id);
                tag.SetAttribute("type", "string");
                tag.SetAttribute("value", value);

                return tag;
            }

            return null;
        }

        /// <summary>
        /// ND files use upper-case TRUE and FALSE, not the .NET True and False produced by
        /// bool.ToString().
        /// </summary>
        private static string NdFileTrueFalse(bool value)
        {
            if (value == true)
            {
                return "TRUE";
            }

            return "FALSE";
        }

        #endregion
    }
}
