namespace Solletra.IncuCyte.Server.DomainModel
{
	using System.Collections.Generic;
    using Solletra.Validation;

    /// <summary>
    /// Class Vessel - Represents one vessel that was scanned by the instrument. Vessel
    /// includes a reference to its Experiment.
    /// </summary>
    public class Vessel
    {
        #region Construction
        public Vessel()
        {
            // Each vessel gets its own validator instance.
            this._fieldValidator = new PrimitiveTypeValidator();
        }
        #endregion
        #region Data
        /// <summary>
        /// Maximum length of barcode character string.
        /// Value of 20 as of 06.17.2011
        /// </summary>
        public const int BarCodeMaxLength = 20;

        /// <summary>
        /// Returned by GetVesselID for a null vessel and set by ScanOnDemandReset, so callers can
        /// tell an unsaved or missing vessel apart from a stored one.
        /// </summary>
        public const int InvalidVesselID = -1;

        public const int CustomPropertyNameMaxLength = 20;
        public const int CustomPropertyValueMaxLength = 20;
        public const int CustomScanPropertyNameMaxLength = 20;
        public const int CustomScanPropertyValueMaxLength = 20;

        private PrimitiveTypeValidator _fieldValidator = null;
        #endregion
        #region Properties
        private PrimitiveTypeValidator FieldValidator
        {
            get { return _fieldValidator; }
        }

        /// <summary>
        /// Unique vessel ID.
        /// </summary>
        public int VesselID
        {
            get;
            set;
        }

        /// <summary>
        /// The experiment associated with this vessel.
        /// </summary>
        public Experiment Experiment
        {
            get;
            set;
        }

        /// <summary>
        /// The vessel type of this vessel.
        /// </summary>
        public VesselType VesselType
        {
            get;
            set;
        }

        /// <summary>
        /// Calculated metrics applied for this vessel on this scan. One or more
        /// entries; though not enforced by data type because once was sometimes more;
        /// now there is exactly one.
        /// </summary>
        public List<Metric> Metrics
        {
            get;
            set;
        }

        /// <summary>
        /// Scan pattern used to scan this vessel.
        /// </summary>
        public ScanPattern ScanPattern
        {
            get;
            set;
        }

        /// <summary>
        /// List of scanned images for this vessel.
        /// </summary>
        public List<VesselImage> Images
        {
            get;
            set;
        }

        /// <summary>
        /// Optional barcode as read by barcode scanner if available. Null if there is no barcode string.
        /// A valid barcode string is not normally longer than Vessel.BarCodeMaxLength characters.
        /// </summary>
        public string BarCode
        {
            get;
            set;
        }

        /// <summary>
        /// Optional list of used defined vessel custom properties associated
        /// with this vessel and its experiment that are saved in the database
        /// as part of the vessel record.
        /// </summary>
        public List<CustomVesselProperty> CustomVesselProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Optional list of used defined read only data that was provided to the instrument by
        /// a system that controlled the scanner and which may be important to the processing and or analysis
        /// of the metric or other data at a future date.
        /// </summary>
        public List<CustomVesselProperty> CustomScanVesselProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Delay, in seconds, that the algorithm slept for just before imaging the vessel.
        /// Valid only if > 0. -1 means not yet calculated or should not be written to DB.
        /// </summary>
        public int PostScanDelaySeconds
        {
            get;
            set;
        }

        /// <summary>
        /// Defines the order in which the image should be acquired withing the imaging plane
        /// Valid only if between 0 and 15.
        /// </summary>
        public byte ScanOrderIndex
        {
            // Byte type stops negative values, but nothing here enforces the 0 to 15 limit.
            get;
            set;
        }


        /// <summary>
        /// Returns 'true' if the vessel has been successfully scanned. If
        /// this property is 'false', all other instance variables other than BarCode
        /// are/is suspect - unknown. If 'false' and BarCode is not set, BarCode
        /// should be discarded: it probably relates to the last known vessel scanned,
        /// not the vessel currently occupying the cutout.
        ///
        /// All vessel properties are to be ignored and the class instance discarded if
        /// HasBeenScanned is false.
        /// </summary>
        public bool HasBeenScanned
        {
            get;
            set;
        }

        #endregion Construction

        #region Methods

        /// <summary>
        /// Static so a barcode can be checked before a vessel exists; the three false flags are
        /// passed to IsValid unchanged.
        /// </summary>
        public static bool IsBarCodeValid(string barCode)
        {
            PrimitiveTypeValidator validator = new PrimitiveTypeValidator();
            return validator.IsValid(barCode, Vessel.BarCodeMaxLength, "BarCode", false, false, false).IsValid;
        }

        /// <summary>
        /// Convenience function to return first defined, valid metric in a saved vessel or null
        /// if null or no metrics or invalid metrics.
        /// </summary>
        public Metric GetFirstMetric()
        {
            // Checks are ordered so Count and indexing run only on a non-null list; only the first
            // entry is checked, and if it is invalid null is returned even when a later one is
            // valid.
            if ((this.Metrics != null) && (this.Metrics.Count > 0) && (this.Metrics[0].IsValid))
            {
                return this.Metrics[0];
            }

            return null;
        }

        /// <summary>
        /// Gets the vessel ID of this or Vessel.InvalidVesselID  if null.
        /// </summary>
        public static int GetVesselID(Vessel v)
        {
            if (v != null)
            {
                return v.VesselID;
            }

            return InvalidVesselID;
        }

        //reset the vessel and experimnet to default one. prepare for the new read barcode scan
        public void ScanOnDemandReset()
        {
            this.VesselID = InvalidVesselID;
            // The barcode is cleared because it would belong to the vessel read before the new
            // scan.
            this.BarCode = null;
            if (this.Experiment != null)
            {
                // Also clears the experiment so no earlier name or plate map carries over to the
                // next scan.
                this.Experiment.ScanOnDemandReset();
            }
        }


        #endregion Methods
    }
}
