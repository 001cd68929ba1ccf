/*
 * Builds display text for an image position within a well. The text is "Image n of m", or
 * "description, Image n of m" when an area description is given; every overload ends in the
 * string-based one.
 */
using System;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain
{
    /// <summary>
    /// Provides display descriptions of image positions within a well.
    /// </summary>
    public static class IncuCyteDomainModelDescriber
    {
        /// <summary>
        /// Turns the zero-based site index into a one-based number and takes the image count from
        /// the scan pattern. Only sp and site go to SnAssert.NotNull, and a null area just leaves
        /// out the prefix. Example: an area described "B2", site index 0 and 4 images per well give
        /// "B2, Image 1 of 4".
        /// </summary>
        public static string DescribeSwellSite(
            ScanPattern sp,
            Swell area,
            SwellSite site)
        {
            SnAssert.NotNull(sp, site);
            string areaDesc = null;
            if (area != null)
            {
                areaDesc = area.Description;
            }

            return DescribeSwellSite(areaDesc, site.ValueZeroBased + 1, sp.ImagesPerSwell);
        }

        /// <summary>
        /// Unlike the overload above, this one uses the well's ToString rather than its
        /// Description.
        /// </summary>
        public static string DescribeSwellSite(
            Swell selectedSector, int onesBasedImageNumber, int onesBasedImageCount)
        {
            string descSector = null;
            if (selectedSector != null)
            {
                descSector = selectedSector.ToString();
            }
            return DescribeSwellSite(descSector, onesBasedImageNumber, onesBasedImageCount);
        }

        public static string DescribeSwellSite(int onesBasedImageNumber, int onesBasedImageCount)
        {
            // The cast picks the string overload; a bare null would be ambiguous between the Swell
            // and string overloads.
            return DescribeSwellSite((string)null, onesBasedImageNumber, onesBasedImageCount);
        }

        public static string DescribeSwellSite(
            string selectedImageAreaDescription, int onesBasedImageNumber, int onesBasedImageCount)
        {
            return selectedImageAreaDescription == null 
                       ? String.Format("Image {0} of {1}", onesBasedImageNumber, onesBasedImageCount)
                       : String.Format("{0}, Image {1} of {2}", selectedImageAreaDescription, onesBasedImageNumber, onesBasedImageCount);
        }
    }
}
