using System;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Server.DomainModel
{
    /// <summary>
    /// Cutout is the association between a Vessel and its
    /// position in a tray. This object may not represent a
    /// specific record in the database, but represents the
    /// association between a specfic vessel row in the database
    /// and its position in the tray cutout structure.
    /// </summary>
    public class Cutout
    {
        private int cutoutPosition;
        private Vessel vessel;
        private int orientation;
        /// <summary>
        /// Null until set, since the constructor allocates nothing; the same holds for
        /// CutoutVesselTypes.
        /// </summary>
        private List<PointF> vertices;
        private string name;
        private List<CutoutVesselType> cutoutVesselTypes;

        public Cutout()
        { }

        public int CutoutPosition
        {
            get { return cutoutPosition; }
            set { cutoutPosition =  value; }
        }

        public Vessel Vessel
        {
            get { return vessel;  }
            set { vessel = value; }
        }

        public int Orientation
        {
            get { return orientation; }
            set { orientation = value; }
        }

        public List<PointF> Vertices
        {
            get { return vertices; }
            set { vertices = value; }
        }
        
        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public List<CutoutVesselType> CutoutVesselTypes
        {
            get { return cutoutVesselTypes;  }
            set { cutoutVesselTypes = value; }
        }

    }

    /// <summary>
    /// Links a vessel type ID to a PointF offset within a cutout; both are set freely with no
    /// checks.
    /// </summary>
    public class CutoutVesselType
    {
        int vesselTypeID;
        PointF offset;

        public CutoutVesselType()
        {
        }

        public CutoutVesselType(int vesselTypeID, PointF offset)
        {
            this.vesselTypeID = vesselTypeID;
            this.offset = offset;
        }

        /// <summary>
        /// Shorthand that builds the PointF from the two floats and calls the other constructor.
        /// </summary>
        public CutoutVesselType(int vesselTypeID, float offsetX, float offsetY) :
            this(vesselTypeID, new PointF(offsetX, offsetY))
        {
        }

        public int VesselTypeID
        {
            get { return vesselTypeID; }
            set { vesselTypeID = value; }
        }

        public PointF Offset
        {
            get { return offset; }
            set { offset = value; }
        }
    }
}
