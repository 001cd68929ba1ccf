/*
 * A plain mutable data row holding one vessel's settings: acquisition type, scan times, image
 * orientation, pixel geometry and channel flags. It can be filled from individual values, copied
 * from any IDataVessel, or created empty and filled through setters. The derived members at the
 * end are not stored. Each read passes this row to DataVesselBehaviors, so the result always
 * reflects the current property values.
 */
using System;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Data.Interfaces.Behaviors;

namespace Solletra.IncuCyte.Models.Data.TableRows
{
    public class VesselDataRow : IDataVesselExt
    {

        /// <summary>
        /// Parameter order differs from the property order below. The copy constructor relies on it
        /// positionally: width before height, then microns per pixel, then the phase flag and the
        /// three colour flags.
        /// </summary>
        public VesselDataRow(
            byte aAcquisitionTypeID,
            DateTime? aDeletedAt,
            DateTime? aFirstScanDateTime,
            bool aImageMirrored,
            short aImageRotation,
            DateTime? aLastScanDateTime,

            bool immutablesOn,

            int aVesselDocumentationID, 
            int aVesselID,
            int aVesselTypeID,
            bool aWideMode,
            int width_pixels,
            int height_pixels,
            float micronsPerPixel,
            bool phaseOn, bool c1On, bool c2On, bool c3On)
        {
            AcquisitionTypeID = aAcquisitionTypeID;
            DeletedAt = aDeletedAt;
            FirstScanDateTime = aFirstScanDateTime;
            ImageMirrored = aImageMirrored;
            ImageRotation = aImageRotation;
            LastScanDateTime = aLastScanDateTime;
            ImmutablesOn = immutablesOn;
            VesselDocumentationID = aVesselDocumentationID;
            VesselID = aVesselID;
            VesselTypeID = aVesselTypeID;
            WideMode = aWideMode;

            PhaseOn = phaseOn;
            Color1On = c1On;
            Color2On = c2On;
            Color3On = c3On;

            Width_pixels = width_pixels;
            Height_pixels = height_pixels;
            MicronsPerPixel = micronsPerPixel;
        }

        /// <summary>
        /// Arguments are positional, and several neighbours share a type (width and height, for
        /// example), so a swapped pair would still compile.
        /// </summary>
        public VesselDataRow(IDataVessel v) : 
            this(v.AcquisitionTypeID, v.DeletedAt, v.FirstScanDateTime, v.ImageMirrored, v.ImageRotation, v.LastScanDateTime, v.ImmutablesOn, v.VesselDocumentationID, v.VesselID, v.VesselTypeID, v.WideMode, v.Width_pixels, v.Height_pixels, v.MicronsPerPixel, v.PhaseOn, v.Color1On, v.Color2On, v.Color3On)
        {

        }

        /// <summary>
        /// Leaves every property at its default: zero, false or null.
        /// </summary>
        public VesselDataRow()
        {

        }

        public byte AcquisitionTypeID { get; set; }

        public int Height_pixels { get; set; }

        public float MicronsPerPixel { get; set; }

        public int Width_pixels { get; set; }
        public DateTime? DeletedAt { get; set; }

        public DateTime? FirstScanDateTime { get; set; }

        public bool ImageMirrored { get; set; }

        public short ImageRotation { get; set; }

        public DateTime? LastScanDateTime { get; set; }

        public bool ImmutablesOn { get; set; }


        public int VesselDocumentationID { get; set; }


        public int VesselID { get; set; }


        public int VesselTypeID { get; set; }

        public bool WideMode { get; set; }

        public bool PhaseOn { get; set; }

        public bool Color1On { get; set; }

        public bool Color2On { get; set; }

        public bool Color3On { get; set; }

        /// <summary>
        /// Evaluated on each read from the current flags, so a change to a setter is seen at once.
        /// </summary>
        public bool CollectsPhase => DataVesselBehaviors.CollectsPhase(this);

        public bool CollectsColor1 => DataVesselBehaviors.CollectsColor1(this);

        public bool CollectsColor2 => DataVesselBehaviors.CollectsColor2(this);

        public bool CollectsColor3 => DataVesselBehaviors.CollectsColor3(this);

        /// <summary>
        /// Derived by DataVesselBehaviors from this row on each read, not stored.
        /// </summary>
        public int ChannelCount => DataVesselBehaviors.GetChannelCount(this);

        public bool HasFirstAndLastScanDateTime => DataVesselBehaviors.HasFirstAndLastScanDateTime(this);
        
        public bool IsDeleted => DataVesselBehaviors.IsDeleted(this);

        /// <summary>
        /// Delegates to DataVesselBehaviors with this row's current values on each call.
        /// </summary>
        public ImageSize GetAssertedChannelSize() => DataVesselBehaviors.GetAssertedChannelSize(this);
    }


}
