/*
 * Settable columns of a vessel record: identity and type ids, scan time range, image size and
 * orientation, microns per pixel, deletion time, and an on flag for each channel.
 */
namespace Solletra.IncuCyte.Models.Data.Interfaces
{
    using System;

    public interface IDataVessel
    {
        byte AcquisitionTypeID { get; set; }

        DateTime? DeletedAt { get; set; }

        /// <summary>
        /// First and last scan times are nullable and are set independently. IDataVesselExt adds
        /// HasFirstAndLastScanDateTime to test both at once.
        /// </summary>
        DateTime? FirstScanDateTime { get; set; }

        bool ImageMirrored { get; set; }

        short ImageRotation { get; set; }

        DateTime? LastScanDateTime { get; set; }

        bool ImmutablesOn { get; set; }

        int VesselDocumentationID { get; set; }
        
        int VesselID { get; set; }
        
        int VesselTypeID { get; set; }

        bool WideMode { get; set; }

        /// <summary>
        /// Pixel sizes pair with MicronsPerPixel. For example, 1000 pixels at 1.5 µm per pixel
        /// spans 1500 µm.
        /// </summary>
        int Width_pixels { get; set; }

        int Height_pixels { get; set; }

        float MicronsPerPixel { get; set; }

        bool PhaseOn { get; set; }

        bool Color1On { get; set; }

        bool Color2On { get; set; }

        bool Color3On { get; set; }
    }
}
