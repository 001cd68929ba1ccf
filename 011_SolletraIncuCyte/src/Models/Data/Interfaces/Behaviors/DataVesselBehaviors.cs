/*
 * Static helpers that read an IDataVessel's channel flags, scan times, deletion mark and pixel
 * geometry. Most of them treat a null vessel as collecting nothing and return false, zero or an
 * empty size rather than throwing. The per-color checks feed both the code-based lookup and the
 * channel count.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;

namespace Solletra.IncuCyte.Models.Data.Interfaces.Behaviors
{
    public static class DataVesselBehaviors
    {
        public static bool CollectsPhase(IDataVessel v)
        {
            if (v == null) return false;
            return v.PhaseOn;
        }

        public static bool CollectsColor1(IDataVessel v)
        {
            if (v == null) return false;
            return v.Color1On;
        }

        public static bool CollectsColor2(IDataVessel v)
        {
            if (v == null) return false;
            return v.Color2On;
        }

        public static bool CollectsColor3(IDataVessel v)
        {
            if (v == null) return false;
            return v.Color3On;
        }

        /// <summary>
        /// Dispatches to the matching single-color check. Any code other than C1, C2 or C3 reports
        /// false, and a null vessel also reports false through those checks.
        /// </summary>
        public static bool CollectsColor(IDataVessel v, ColorChannelTypeCode code)
        {
            switch (code)
            {
                case ColorChannelTypeCode.C1:
                    return CollectsColor1(v);
                case ColorChannelTypeCode.C2:
                    return CollectsColor2(v);
                case ColorChannelTypeCode.C3:
                    return CollectsColor3(v);
                default:
                    return false;
            }
        }

        public static ImageSize GetImageSize(IDataVessel v)
        {
            return new ImageSize(v.Width_pixels, v.Height_pixels, v.MicronsPerPixel);
        }

        /// <summary>
        /// Counts enabled channels out of four. For example, Color1 and Phase on with Color2 and
        /// Color3 off gives 2. A null vessel gives 0 because every check returns false for null.
        /// </summary>
        public static int GetChannelCount(IDataVessel v)
        {
            int channelCount = 0;

            if (CollectsColor1(v))
                channelCount++;
            if (CollectsColor2(v))
                channelCount++;
            if (CollectsColor3(v))
                channelCount++;
            if (CollectsPhase(v))
                channelCount++;

            return channelCount;
        }
        
        public static Boolean HasFirstAndLastScanDateTime(IDataVessel v)
        {
            if (v != null)
            {
                return v.FirstScanDateTime.HasValue && v.LastScanDateTime.HasValue;
            }

            return false;
        }

        /// <summary>
        /// A vessel counts as deleted as soon as DeletedAt holds any value.
        /// </summary>
        public static Boolean IsDeleted(IDataVessel v)
        {
            if (v != null)
            {
                return v.DeletedAt != null;
            }
            return false;
        }

        public static ImageSize GetAssertedChannelSize(IDataVessel v)
        {
            if (v != null)
            {
                return new ImageSize(v.Width_pixels, v.Height_pixels, v.MicronsPerPixel);
            }
            // A null vessel yields a default-constructed ImageSize instead of an exception.
            return new ImageSize();
        }
    }
}
