using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.Drawing.Tiffs
{
    /// <summary>
    /// Reads values from the XML of <see cref="SnTiffTags.SolletraMetadata"/>: each value is the
    /// text of the first element of that name; a value the metadata lacks (or metadata that is not
    /// XML) reads as null.
    /// </summary>
    public class SolletraMetadataHandler
    {
        private readonly XDocument _document;

        public SolletraMetadataHandler(string solletraMetadata)
        {
            try
            {
                _document = string.IsNullOrEmpty(solletraMetadata) ? null : XDocument.Parse(solletraMetadata);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        public string ImageType => Text("ImageType");

        public float? ConversionScale => Number("ConversionScale");

        public float? ConversionBias => Number("ConversionBias");

        public float? GantryCoordinatesX_mm => Number("GantryCoordinatesX_mm");

        public float? GantryCoordinatesY_mm => Number("GantryCoordinatesY_mm");

        public float? FocusPosition_um => Number("FocusPosition_um");

        public float? ObjectiveMagnificationFactor => Number("ObjectiveMagnificationFactor");

        public float? Temperature_DegreeCelsius => Number("Temperature_DegreeCelsius");

        /// <summary>
        /// The emission wavelength of colour channel <paramref name="channel"/> (0 green, 1 red),
        /// from the channel-th "ColorEmissionWavelength_nm" element.
        /// </summary>
        public int? GetColorEmissionWavelength_nm(int channel)
        {
            string text = _document?.Descendants("ColorEmissionWavelength_nm").Skip(channel).Select(e => e.Value).FirstOrDefault();
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : (int?)null;
        }

        private string Text(string name)
        {
            return _document?.Descendants(name).Select(e => e.Value).FirstOrDefault();
        }

        private float? Number(string name)
        {
            return float.TryParse(Text(name), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : (float?)null;
        }
    }
}
