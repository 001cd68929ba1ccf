/*
 * Read-only IImageSiteVesselType view over a VesselType. Every property reads the wrapped object
 * on each access, so it follows later changes to it, and a null vt throws only when a property is
 * first read. SwellCount is the width times the height of SizeInSwells; for example, 12 by 8 gives
 * 96.
 */
using Solletra.IncuCyte.Models;
using System;
using System.Drawing;
using BitMiracle.LibTiff.Classic;

using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class ImageSiteVesselTypeDerived : IImageSiteVesselType
    {
        public ImageSiteVesselTypeDerived(VesselType vt)
        {
            VesselType = vt;
        }

        public VesselType VesselType { get; private set; }

        public VesselTypeCategoryCode TypeCode { get { return VesselType.TypeCode; } }
        public int SwellCount { get { return VesselType.SizeInSwells.Width * VesselType.SizeInSwells.Height; } }
        public bool SwellCircular { get { return VesselType.IsSwellCircular; } }
        public SizeF SwellSize { get { return VesselType.SwellSize; } }
        public int VesselTypeID { get { return VesselType.ID; } }
        public string VesselTypeName { get { return VesselType.Name; } }
        public float GrowthArea { get { return VesselType.GrowthArea; } }

    }
}
