/*
 * Base for sequence writers that place each exported item as a plane in a metadata-bearing TIFF
 * writer and record the files produced. Subclasses create the MetaImagingSeriesTiffFileWriter,
 * pass each item to Add, and hand the writer to Close. Close gathers the writer's output file
 * names into WrittenFilenames before closing and disposing it. Abort sets the protected _stopped
 * flag, which is left for subclasses to read, and raises the cancel event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Reflections;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Exports.Sequences.ImageSets
{
    public abstract class MetaSequenceWriterBase : SequenceWriterBase
    {
        /// <summary>
        /// Stays null until a Close call finds output files, so WrittenFilenames returns null when
        /// nothing has been written.
        /// </summary>
        protected List<String> _writtenFilenames;
        protected bool _stopped;

        public override IEnumerable<String> WrittenFilenames
        {
            get { return this._writtenFilenames; }
        }

        public MetaSequenceWriterBase()
        {
            this._writtenFilenames = null;
            this._stopped = false;
        }

        public override void Abort()
        {
            _stopped = true;
            OnSequenceCanceled(new EventArgs());
        }

        protected abstract String BaseDisplayName { get; }

        /// <summary>
        /// Writes one item as a TIFF plane. It picks the pixel source in the order HDR image, LDR
        /// image, plain Image, and takes the metadata tags from that same source. An item with none
        /// of the three throws UnexpectedCaseException.
        /// </summary>
        protected virtual void Add(MetaImagingSeriesTiffFileWriter tiffFile, ISequenceItem item)
        {
            /* figure out the tags to use for the metadata we want to write to the tiff file */
            SnTiffTags tags = null;
            if (item.HasHdrImage)
            {
                tags = item.HdrImage.Tags;
            }
            else if (item.HasLdrImage)
            {
                tags = item.LdrImage.Tags;
            }
            else if (item.HasImage)
            {
                tags = item.Image.GetSnTiffTags();
            }
            else
            {
                throw new UnexpectedCaseException();
            }
            // A source without tags gets an empty tag set, so the metadata reads below still have
            // an object to query.
            if (tags == null)
            {
                tags = new SnTiffTags();
            }
            var planeType = MetaImagingSeriesTiffHandler.PlaneType.plane;
            var Comment = "Exported as \"" + this.BaseDisplayName + "\"";
            var applicationName = SnAssembly.GetCurrentProductName();
            var assemblyInformationDetails = SnAssembly.GetCurrentAssemblyInformationDetails();
            // Optional item fields stay null when the item lacks them and are passed to AddPlane
            // as null.
            var imageTypeDescription = item.HasImageTypeDescription ? item.ImageTypeDescription : null;
            DateTime? planeTime_KnownUtc = null;
            if (item.HasDateTime)
            {
                planeTime_KnownUtc = item.DateTime;
            }
            var gantryCoordinatesX_mm = tags.SolletraMetadataReader.GantryCoordinatesX_mm;
            var gantryCoordinatesY_mm = tags.SolletraMetadataReader.GantryCoordinatesY_mm;
            var imageSourceDescription = item.HasImageSourceDescription ? item.ImageSourceDescription : null;
            var focusPosition_um = tags.SolletraMetadataReader.FocusPosition_um;

            float? wavelength_nm = null;
            // Converted to Single to fit the float? local handed to AddPlane.
            if (item.HasWavelengthNm) wavelength_nm = Convert.ToSingle(item.WavelengthNm);
            var objectiveMagnificationFactor = tags.SolletraMetadataReader.ObjectiveMagnificationFactor;
            var temperature_DegreeCelsius = tags.SolletraMetadataReader.Temperature_DegreeCelsius;
            float? calibrationX_perPixelShape = null;
            float? calibrationY_perPixelShape = null;
            String calibrationUnit_perPixelShape = null;
            if (item.HasCalibration)
            {
                calibrationX_perPixelShape = item.Calibration.CalibrationX;
                calibrationY_perPixelShape = item.Calibration.CalibrationY;
                // Only a calibration in µm/pixel is accepted, and its unit is written as µm. Any
                // other unit throws UnexpectedCaseException before the plane is added.
                if (item.Calibration.Unit == "µm/pixel")
                {
                    calibrationUnit_perPixelShape = "µm";
                }
                else
                {
                    throw new UnexpectedCaseException();
                }
            }

            if (item.HasHdrImage)
            {
                var hdrImage = item.HdrImage;
                // The HDR image is flipped vertically before it is written and flipped back right
                // after, so the item's own image leaves Add in the orientation it came in. The LDR
                // branch does the same, while a plain Image is written unflipped.
                hdrImage.FlipVertical();
                // Only HDR planes pass true and their own two trailing values; the LDR and plain
                // Image branches share false, 0 and 99.
                tiffFile.AddPlane(
                    hdrImage, planeType, Comment, applicationName, assemblyInformationDetails, imageTypeDescription, planeTime_KnownUtc,
                    gantryCoordinatesX_mm, gantryCoordinatesY_mm, imageSourceDescription, focusPosition_um,
                    wavelength_nm, objectiveMagnificationFactor, temperature_DegreeCelsius,
                    calibrationX_perPixelShape, calibrationY_perPixelShape, calibrationUnit_perPixelShape,
                    true, 35f, 0.3000021f
                );
                hdrImage.FlipVertical();
                return;
            }
            else if (item.HasLdrImage)
            {
                var ldrImage = item.LdrImage;
                ldrImage.FlipVertical();
                tiffFile.AddPlane(
                    ldrImage, planeType, Comment, applicationName, assemblyInformationDetails, imageTypeDescription, planeTime_KnownUtc,
                    gantryCoordinatesX_mm, gantryCoordinatesY_mm, imageSourceDescription, focusPosition_um,
                    wavelength_nm, objectiveMagnificationFactor, temperature_DegreeCelsius,
                    calibrationX_perPixelShape, calibrationY_perPixelShape, calibrationUnit_perPixelShape,
                    false, 0f, 99f
                );
                ldrImage.FlipVertical();
                return;
            }
            else if (item.HasImage)
            {
                Image image = item.Image;
                tiffFile.AddPlane(
                    image, planeType, Comment, applicationName, assemblyInformationDetails, imageTypeDescription, planeTime_KnownUtc,
                    gantryCoordinatesX_mm, gantryCoordinatesY_mm, imageSourceDescription, focusPosition_um,
                    wavelength_nm, objectiveMagnificationFactor, temperature_DegreeCelsius,
                    calibrationX_perPixelShape, calibrationY_perPixelShape, calibrationUnit_perPixelShape,
                    false, 0f, 99f
                );
                return;
            }

            throw new UnexpectedCaseException();
        }

        protected virtual void Close(MetaImagingSeriesTiffFileWriter tiffFile)
        {
            // A null writer is skipped without error.
            if (tiffFile != null)
            {
                // Output names are collected before Close and Dispose. The list is created on
                // first use, so later writers append to the same list.
                if (tiffFile.OutputFiles != null && tiffFile.OutputFiles.Any())
                {
                    if (_writtenFilenames == null) _writtenFilenames = new List<string>();
                    _writtenFilenames.AddRange(tiffFile.OutputFiles);
                }
                tiffFile.Close();
                tiffFile.Dispose();
                tiffFile = null;
            }
        }
    }
}
