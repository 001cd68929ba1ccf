namespace Solletra.IncuCyte.Server.DomainModel
{

    using System;

    /// <summary>
    /// Class SearchOptions - Encapsulates a set of query options supported by the IncuCyte Server API.
    /// </summary>
    public class SearchOptions
    {
        #region Data
        private DateTime scanDateTime1;
        private DateTime scanDateTime2;
        private bool retrieveCustomVesselProperties;
        private bool retrieveCustomScanVesselProperties;
        private bool retrieveLocation;
        #endregion Data
        #region Construction
        public SearchOptions()
        {
        }

        /// <summary>
        /// Both dates are set to MinValue, which HasDateRange treats as no date filter.
        /// </summary>
        public SearchOptions( bool retrieveCustomVesselProperties, bool retrieveCustomScanVesselProperties,
            bool retrieveLocation )
            : this(DateTime.MinValue, DateTime.MinValue, retrieveCustomVesselProperties, retrieveCustomScanVesselProperties, retrieveLocation)
        {
        }

        public SearchOptions(DateTime scanDateTime1, DateTime scanDateTime2, bool retrieveCustomVesselProperties, bool retrieveCustomScanVesselProperties,
            bool retrieveLocation)
        {
            this.scanDateTime1 = scanDateTime1;
            this.scanDateTime2 = scanDateTime2;
            this.retrieveCustomVesselProperties = retrieveCustomVesselProperties;
            this.retrieveCustomScanVesselProperties = retrieveCustomScanVesselProperties;
            this.retrieveLocation = retrieveLocation;
        }
        #endregion // Construction
        #region Properties

        /// <summary>
        /// Optional DateTime of first scan during range; must be DateTime.MinValue if 
        /// ScanDateTime2 is also MinValue.
        /// </summary>
        public DateTime ScanDateTime1
        {
            get
            {
                return this.scanDateTime1;
            }
            set
            {
                this.scanDateTime1 = value;
            }
        }

        /// <summary>
        /// Optional DateTime of 'now'; must be DateTime.MinValue if
        /// ScanDateTime1 is also MinValue.
        /// </summary>
        public DateTime ScanDateTime2
        {
            get
            {
                return this.scanDateTime2;
            }
            set
            {
                this.scanDateTime2 = value;
            }
        }

        /// <summary>
        /// Returns 'true' if the beginning and end date range are both set. If true
        /// then it doesn't matter which is the beginning and which is the end, a comparison operator
        /// will be used, not an equals  (exact match) comparison operator. 
        /// </summary>
        public bool HasDateRange
        {
            get
            {
                // A single date set on its own is not a range; only both set turns on the range
                // comparison.
                return this.ScanDateTime1 != DateTime.MinValue && this.ScanDateTime2 != DateTime.MinValue;
            }
        }
        /// <summary>
        /// Indicates whether custom vessel properties are returned by a query. A request
        /// to retrieve custom vessel properties will decrease performance. The default
        /// is to return no custom properties.
        /// </summary>
        public bool RetrieveCustomVesselProperties
        {
            get
            {
                return this.retrieveCustomVesselProperties;
            }
            set
            {
                this.retrieveCustomVesselProperties = value;
            }
        }

        /// <summary>
        /// Indicates whether custom scan vessel properties are returned by a query. A request
        /// to retrieve custom scan vessel properties will decrease performance. The default
        /// is to return no custom properties.
        /// </summary>
        public bool RetrieveCustomScanVesselProperties
        {
            get
            {
                return this.retrieveCustomScanVesselProperties;
            }
            set
            {
                this.retrieveCustomScanVesselProperties = value;
            }
        }

        /// <summary>
        /// Indicates whether location is to be retrieved by a query.
        /// </summary>
        public bool RetrieveLocation
        {
            get
            {
                return this.retrieveLocation;
            }
            set
            {
                this.retrieveLocation = value;
            }
        }

        #endregion // Properties
    }

}
