/*
 * Holds the geometry and properties of one vessel type as a plain set of fields with matching
 * get/set properties, plus an extension that classifies a vessel type category. The manufacturer
 * and the three lists of catalog entries, valid experiment types and valid images per sector start
 * as empty objects. The vertex lists, the valid sectors list and every numeric or size field keep
 * their defaults until a caller assigns them. No property validates or copies what it is given, so
 * a caller that assigns a list shares that same list instance with this object.
 */
namespace Solletra.IncuCyte.Server.DomainModel
{
    using System.Collections.Generic;
    using System.Drawing;
    using Solletra.IncuCyte.DomainModel;

    /// <summary>
    /// Class VesselType - Describes the geometry and properties of one type of vessel.
    /// </summary>
    public class VesselType
    {
        #region Data
        private int vesselTypeID;
        private VesselTypeCategory vesselTypeCategory;
        private string name;
        private float growthArea;
        private float thickness;
        private PointF offset;
        private SizeF sectorSize;
        /// <summary>
        /// An integer Size, unlike the floating-point SizeF used for the sector dimensions and
        /// separation.
        /// </summary>
        private Size sizeInSectors;
        private bool generic;
        /// <summary>
        /// Starts null, as do innerVertices and validSectors; callers must assign these lists
        /// before reading from them.
        /// </summary>
        private List<PointF> outerVertices;
        private List<PointF> innerVertices;
        private float flaskLipDepth;
        private List<Sector> validSectors;
        private SizeF sectorSeparation;
        private float plateWellDepth;
        private int plateWellShape;
        private float plateWellMeniscus;
        private SizeF fieldOfView;
        /// <summary>
        /// These four start non-null, so a freshly built vessel type can be read or added to
        /// without a null check, unless a setter later assigns null.
        /// </summary>
        private VesselTypeManufacturer vesselTypeManufacturer = new VesselTypeManufacturer();
        private List<string> vesselCatalogEntries = new List<string>();
        private List<ExperimentTypeCode> validExperimentTypes = new List<ExperimentTypeCode>();
        private List<int> validImagesPerSector = new List<int>();
        #endregion Data

        #region Construction
        /// <summary>
        /// Leaves the ID, the name and every numeric, point and size field at their defaults (zero,
        /// or null for the name).
        /// </summary>
        public VesselType()
        {
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// The getter returns the stored instance, so changes made through it show up on this
        /// vessel type.
        /// </summary>
        public VesselTypeManufacturer VesselTypeManufacturer
        {
            get { return vesselTypeManufacturer; }
            set { vesselTypeManufacturer = value; }
        }

        public List<string> VesselCatalogEntries
        {
            get { return vesselCatalogEntries; }
            set { vesselCatalogEntries = value; }
        }

        /// <summary>
        /// Unique vessel type ID.
        /// </summary>
        public int VesselTypeID
        {
            get { return vesselTypeID; }
            set { vesselTypeID = value; }
        }

        public VesselTypeCategory VesselTypeCategory
        {
            get { return vesselTypeCategory; }
            set { vesselTypeCategory = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public float GrowthArea
        {
            get { return growthArea; }
            set { growthArea = value; }
        }

        public float Thickness
        {
            get { return thickness; }
            set { thickness = value; }
        }

        public PointF Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public SizeF SectorSize
        {
            get { return sectorSize; }
            set { sectorSize = value; }
        }

        public Size SizeInSectors
        {
            get { return sizeInSectors; }
            set { sizeInSectors = value; }
        }

        public bool Generic
        {
            get { return generic; }
            set { generic = value; }
        }

        public List<PointF> OuterVertices
        {
            get { return outerVertices; }
            set { outerVertices = value; }
        }

        public List<PointF> InnerVertices
        {
            get { return innerVertices; }
            set { innerVertices = value; }
        }

        public float FlaskLipDepth
        {
            get { return flaskLipDepth; }
            set { flaskLipDepth = value; }
        }

        public List<Sector> ValidSectors
        {
            get { return validSectors; }
            set { validSectors = value; }
        }

        public SizeF SectorSeparation
        {
            get { return sectorSeparation; }
            set { sectorSeparation = value; }
        }

        public float PlateWellDepth
        {
            get { return plateWellDepth; }
            set { plateWellDepth = value; }
        }

        public int PlateWellShape
        {
            get { return plateWellShape; }
            set { plateWellShape = value; }
        }

        public float PlateWellMeniscus
        {
            get { return plateWellMeniscus; }
            set { plateWellMeniscus = value; }
        }

        /// <summary>
        /// Empty by default; nothing here checks the values, so any range rule lives with the
        /// callers.
        /// </summary>
        public List<int> ValidImagesPerSector
        {
            get { return validImagesPerSector; }
            set { validImagesPerSector = value; }
        }

        public List<ExperimentTypeCode> ValidExperimentTypes
        {
            get { return validExperimentTypes; }
            set { validExperimentTypes = value; }
        }

        public SizeF FieldOfView
        {
            get { return fieldOfView; }
            set { fieldOfView = value; }
        }
        #endregion Properties
    }

    /// <summary>
    /// Extension methods on VesselTypeCategory, so callers can write category.IsPlateOrSlide().
    /// </summary>
    public static class VesselTypeCategoryExtensions
    {
        /// <summary>
        /// Returns true if the category is a plate or a slide.
        /// </summary>
        public static bool IsPlateOrSlide(this VesselTypeCategory category)
        {
            // Exactly two categories match: Plate gives true, Slide gives true, and every other
            // category gives false.
            return category == VesselTypeCategory.Plate || category == VesselTypeCategory.Slide;
        }
    }
}
