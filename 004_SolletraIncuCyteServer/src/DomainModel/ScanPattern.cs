namespace Solletra.IncuCyte.Server.DomainModel
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Solletra.IncuCyte.Models.Devices.Optics;

    /// <summary>
    /// Class ScanPattern - Represents the layout of sectors, and with directives.
    /// For now it's just a list of sectors.
    /// </summary>
    public class ScanPattern
    {

        #region Data
        private int scanPatternID;
        private int vesselTypeID;
        private string name = "";
        private string userName = "";
        /// <summary>
        /// New patterns default to sample patterns, not custom ones.
        /// </summary>
        private bool isSample = true;
        private int imagesPerSector;
        /// <summary>
        /// Null until assigned; AppendDebugDescription reads Sectors.Count and throws while it is
        /// null.
        /// </summary>
        private List<Sector> sectors;
        #endregion Data

        #region Construction
        public ScanPattern()
        {
        }
        #endregion Construction


        #region Properties
        /// <summary>
        /// Unique scanpattern ID of this scan pattern.
        /// </summary>
        public int ScanPatternID
        {
            get
            {
                return scanPatternID;
            }

            set
            {
                scanPatternID = value;
            }
        }

        /// <summary>
        /// Vessel type ID, [0 = unassigned].
        /// </summary>
        public int VesselTypeID
        {
            get
            {
                return vesselTypeID;
            }

            set
            {
                vesselTypeID = value;
            }
        }

        /// <summary>
        /// Scanpattern name.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// User who last modified this object.
        /// </summary>
        public string UserName
        {
            get
            {
                return userName;
            }

            set
            {
                userName = value;
            }
        }

        /// <summary>
        /// True if this is a factory or Solletra scanpattern, false if this is a custom scanpattern.
        /// </summary>
        public bool IsSample
        {
            get
            {
                return isSample;
            }
            set
            {
                isSample = value;
            }
        }

        /// <summary>
        /// Number of images (of 1 color) per sector to create.
        /// </summary>
        public int ImagesPerSector
        {
            get
            {
                return imagesPerSector;
            }
            set
            {
                imagesPerSector = value;
            }
        }

        /// <summary>
        /// List of valid sectors.
        /// </summary>
        public List<Sector> Sectors
        {
            get
            {
                return sectors;
            }
            set
            {
                sectors = value;
            }
            
        }

        /// <summary>
        /// Magnification code for sample scan selection
        /// </summary>
        public ObjectiveMagnificationCode MagnificationCode { get; set; }

        #endregion Properties

        #region Methods


        public void AppendDebugDescription(StringBuilder sb)
        {
            // Expects Sectors to be set; the sector entries themselves are not listed.
            sb.AppendFormat("ID={0} VesselTypeID={1} Name={2} UserName={3} IsSample={4} = ImagePerSector={5} Sectors={6}:", 
                                this.scanPatternID, this.vesselTypeID, this.Name, this.UserName, this.IsSample, 
                                    this.imagesPerSector, this.Sectors.Count);
            sb.Append("{todo}");
        }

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
        #endregion Methods
    }
}
