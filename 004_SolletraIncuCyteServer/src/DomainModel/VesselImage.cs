namespace Solletra.IncuCyte.Server.DomainModel
{
    using System;
    using System.Text;
    using Solletra.IncuCyte.DomainModel;

    /// <summary>
    /// Class VesselImage - Represents one image of a sector of a vessel.
    /// </summary>
    public class VesselImage
    {
        #region Construction
        public VesselImage()
        {
        }
        #endregion Construction

        #region Properties
        /// <summary>
        /// Type of this image.
        /// </summary>
        public ImageTypeCode ImageType { get; set; }

        /// <summary>
        /// Sector this image belongs to.
        /// </summary>
        public Sector Sector { get; set; }

        /// <summary>
        /// Index of this image within its sector.
        /// </summary>
        public byte ImageIndex { get; set; }

        /// <summary>
        /// Unique vessel image ID.
        /// </summary>
        public int VesselImageID { get; set; }

        /// <summary>
        /// Date and time of this image.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// True if this is a thumbnail image.
        /// </summary>
        public bool Thumbnail { get; set; }

        /// <summary>
        /// Image scaling factor in microns per pixel.
        /// </summary>
        public float MicronsPerPixel { get; set; }

        public float Scale { get; set; }

        public float Bias { get; set; }

        /// <summary>
        /// File type of this image.
        /// </summary>
        public ImageFileTypeCode ImageFileType { get; set; }

        /// <summary>
        /// Long form debug description.
        /// </summary>
        public string DebugDescription
        {
            get
            {
                var sb = new StringBuilder();
                this.AppendDebugDescription(sb);
                return sb.ToString();
            }
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Virtual so derived image types can add their own fields.
        /// </summary>
        public virtual void AppendDebugDescription(StringBuilder sb)
        {
            // Sector must be set, or this throws. The date uses a fixed, culture-independent
            // layout so lines sort as text.
            sb.AppendFormat("ID={0} ({1},{2},{3}) {4} {5} {6} {7} {8} {9} {10}",
                  VesselImageID, this.Sector.Column, this.Sector.Row, ImageIndex,
                  ImageType, MicronsPerPixel, Scale, Bias,
                  DateTime.ToString("yyyy/MM/dd HH:mm:ss"), ImageFileType, Thumbnail);
        }
        #endregion Methods
    }
}
