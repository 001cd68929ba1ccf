/*
 * Holds the display and conversion settings for one fluorescence channel, found by its Key. The
 * constructor sets the fixed defaults. Colour, conversion scale and conversion bias stay null
 * until they are filled from image metadata, either from a metadata reader or from the TIFF tags
 * of a file. By default only values that are still null are filled, and overwriteExistingValues
 * replaces all three.
 */
using System;
using System.Drawing;
using Solletra.Drawing.Tiffs;

namespace Solletra.IncuCyte.Client.DeepView.BlendedImages
{
    public class FlrParameters
    {
        public FlrParameters()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Copies every property, Key included, so the copy is looked up under the same key as the
        /// source.
        /// </summary>
        public FlrParameters(FlrParameters other)
        {
            if (other == null)
            {
                throw new ArgumentNullException("other");
            }

            Key = other.Key;
            IsEnabled = other.IsEnabled;
            AutoScaleIntensity = other.AutoScaleIntensity;
            ConversionBias = other.ConversionBias;
            Color = other.Color;
            HighAutoScaleThreshold = other.HighAutoScaleThreshold;
            HighDisplayCalibrationRange = other.HighDisplayCalibrationRange;
            LowAutoScaleThreshold = other.LowAutoScaleThreshold;
            LowDisplayCalibrationRange = other.LowDisplayCalibrationRange;
            MaximumIntensity = other.MaximumIntensity;
            MinimumIntensity = other.MinimumIntensity;
            ConversionScale = other.ConversionScale;
            Weight = other.Weight;
            PerformBackgroundSubtraction = other.PerformBackgroundSubtraction;
            AutoScaleKeepoutMask = other.AutoScaleKeepoutMask;
        }

        public bool AutoScaleIntensity { get; set; }

        public bool AutoScaleKeepoutMask { get; set; }

        public Color? Color { get; set; }

        public float? ConversionBias { get; set; }

        public float? ConversionScale { get; set; }

        public float HighAutoScaleThreshold { get; set; }

        public float HighDisplayCalibrationRange { get; set; }

        public bool IsEnabled { get; set; }

        public string Key { get; set; }

        public float LowAutoScaleThreshold { get; set; }

        public float LowDisplayCalibrationRange { get; set; }

        public float MaximumIntensity { get; set; }

        public float MinimumIntensity { get; set; }

        public bool PerformBackgroundSubtraction { get; set; }

        public float Weight { get; set; }

        public void InitializeDynamicParametersFromSolletraMetadata(SolletraMetadataHandler solletraMetadataReader,
                                                                 bool overwriteExistingValues)
        {
            if (solletraMetadataReader == null)
            {
                throw new ArgumentNullException("solletraMetadataReader");
            }
            // Each of the three nullable values is filled on its own, so a colour that is already
            // set survives while a missing scale is still read from the metadata.
            if (overwriteExistingValues || Color.HasValue == false)
            {
                int? emissionWavelengthOfChannel = null;
                // Green images take emission channel 0 and red images take channel 1. Any other
                // image type keeps a null wavelength and falls back to 350 below.
                if (solletraMetadataReader.ImageType == "Green Image")
                {
                    emissionWavelengthOfChannel = solletraMetadataReader.GetColorEmissionWavelength_nm(0);
                }
                else if (solletraMetadataReader.ImageType == "Red Image")
                {
                    emissionWavelengthOfChannel = solletraMetadataReader.GetColorEmissionWavelength_nm(1);
                }
                var color =
                    Solletra.Drawing.ColorWavelengthConverter.WavelengthToColor(emissionWavelengthOfChannel ?? 350);
                Color = color;
            }
            if (overwriteExistingValues || ConversionScale.HasValue == false)
            {
                // When the metadata has no value, scale falls back to 1 and bias to 0.
                ConversionScale = solletraMetadataReader.ConversionScale ?? 1f;
            }
            if (overwriteExistingValues || ConversionBias.HasValue == false)
            {
                ConversionBias = solletraMetadataReader.ConversionBias ?? 0f;
            }
        }

        public void InitializeDynamicParametersFromFile(string path, bool overwriteExistingValues)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            // Returns before reading the file when nothing would change, so no TIFF is opened for
            // a channel that is already fully initialised.
            if (!overwriteExistingValues && ConversionBias.HasValue && ConversionScale.HasValue && Color.HasValue)
            {
                return;
            }

            var tags = SnTiffTags.ReadTags(path);
            // When no tags can be read, the nullable values stay as they are, so Color,
            // ConversionScale and ConversionBias may still be null afterwards.
            if (tags == null)
            {
                return;
            }

            InitializeDynamicParametersFromSolletraMetadata(tags.SolletraMetadataReader, overwriteExistingValues);
        }

        /// <summary>
        /// Key, the minimum and maximum intensity, background subtraction and the keep-out flag
        /// keep their type defaults here.
        /// </summary>
        private void SetDefaultValues()
        {
            IsEnabled = true;
            Weight = 1f;
            AutoScaleIntensity = true;
            LowDisplayCalibrationRange = 0.08f;
            HighDisplayCalibrationRange = 1f;
            LowAutoScaleThreshold = IncuCyteConstants.ColorImageAutoScaleLowerThreshold;
            HighAutoScaleThreshold = IncuCyteConstants.ColorImageAutoScaleUpperThreshold;
        }
    }
}
