/*
 * Partial mirrors of the device archive service's data types for XML serialization.
 * VesselDocumentationState holds a vessel's documentation, using the domain PlateMapState for its
 * plate map. ImageSize pairs a pixel size with a microns-per-pixel scale, and AcquisitionTypeCode
 * lists the service's acquisition codes. The image channel specs form a hierarchy under an
 * abstract base. Its XmlInclude list lets the serializer handle the concrete phase and colour
 * types wherever the base type is declared.
 */
using System.Drawing;
using Solletra.IncuCyte.Models.Domain.PlateMaps;

namespace Solletra.IncuCyte.Client.DeviceArchiveWebServices
{
    public partial class VesselDocumentationState
    {
        /// <summary>
        /// Nullable, so a documentation can be sent without an ID.
        /// </summary>
        public int? ID { get; set; }
        public string Label { get; set; }
        public string Notes { get; set; }
        public string CellType { get; set; }
        public int Passage { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// A domain type used directly, not a service mirror.
        /// </summary>
        public PlateMapState PlateMap { get; set; }
        public byte[] Version { get; set; }
    }

    public partial class ImageSize
    {
        public Size Size_pixels { get; set; }
        public float MicronsPerPixel { get; set; }
    }

    public enum AcquisitionTypeCode
    {
        Standard = 1,
        ImageLock = 2,
        ScratchWound = 3,
        /// <summary>
        /// The numbering skips 4, so the codes cannot be treated as contiguous indexes.
        /// </summary>
        Chemotaxis = 5,
        WholeWell = 6,
        DilutionCloning = 7,
        Spheroid = 8,
        SpontaneousSynapticActivity = 9,
        MultiSpheroid = 10,
        Atp = 11,
        ImageLockQC = 12,
        FLRCalibrationSlideQC = 13,
        OrganoidQC = 14
    }

    /// <summary>
    /// Whether an image channel is on; the phase and colour specs below carry only that.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(PhaseChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color2ChannelCoreSpecState))]
    [System.Xml.Serialization.XmlInclude(typeof(Color1ActivityChannelCoreSpecState))]
    public abstract partial class ImageChannelCoreSpecState
    {
        public bool On { get; set; }
    }

    public partial class PhaseChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public abstract partial class ColorChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public partial class Color2ChannelCoreSpecState : ColorChannelCoreSpecState
    {
    }

    public abstract partial class ColorActivityChannelCoreSpecState : ImageChannelCoreSpecState
    {
    }

    public partial class Color1ActivityChannelCoreSpecState : ColorActivityChannelCoreSpecState
    {
    }
}
