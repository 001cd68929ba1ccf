/*
 * Settable IImageSiteVesselType that stores its own vessel-type values: ID, swell count, size and
 * shape, category, growth area and name. The copy constructor takes a snapshot of any other
 * implementation, including ImageSiteVesselTypeDerived, which reads live from a VesselType. Later
 * changes to the source are therefore not reflected in the copy.
 */
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System;
using System.Drawing;
using BitMiracle.LibTiff.Classic;


namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class ImageSiteVesselType : IImageSiteVesselType
    {
        /// <summary>
        /// Leaves the defaults (zeros, false and a null name) for the properties to be set
        /// afterwards.
        /// </summary>
        public ImageSiteVesselType()
        {
        }

        public ImageSiteVesselType(int aVesselTypeID, bool aSwellCircular, SizeF aSwellSize, int aSwellCount, VesselTypeCategoryCode aTypeCode, float aGrowthArea, string aVesselTypeName)
        {
            VesselTypeID = aVesselTypeID;
            SwellCircular = aSwellCircular;
            SwellSize = aSwellSize;
            SwellCount = aSwellCount;
            TypeCode = aTypeCode;
            GrowthArea = aGrowthArea;
            VesselTypeName = aVesselTypeName;
        }

        /// <summary>
        /// v must be non-null; each of its properties is read once, at construction.
        /// </summary>
        public ImageSiteVesselType(IImageSiteVesselType v) :
            this(v.VesselTypeID, v.SwellCircular, v.SwellSize, v.SwellCount, v.TypeCode, v.GrowthArea, v.VesselTypeName)
        {
        }

        public int VesselTypeID { get; set; }
        public int SwellCount { get; set; }
        public SizeF SwellSize { get; set; }
        public bool SwellCircular { get; set; }
        public string VesselTypeName { get; set; }
        public VesselTypeCategoryCode TypeCode { get; set; }
        public float GrowthArea { get; set; }


    }
}
