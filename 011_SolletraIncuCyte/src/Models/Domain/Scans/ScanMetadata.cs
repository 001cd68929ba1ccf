/*
 * These are the smaller types that support scans. ScanVesselState is the field form of a scanned
 * vessel, with its own null check added to the base one. ScanLogEntry and ScanLogEntrySetReporter
 * store timestamped log text and join it into one report string. ScanUltraLight records just a
 * scan time and the IDs of the vessels in it. ScanTimeInfoProviderSource holds one
 * IScanTimeInfoProvider for whoever asks for it. The three exception classes derive from
 * DomainObjectNotFoundException, and each passes its arguments straight to the matching base
 * constructor.
 */
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.SystemNamespaceExtensions;
using Solletra.Statistics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Models.Domain.Scans
{
    public class ScanVesselState : VesselState
    {
        public int ID;
        public DateTime ScanTime;
        public List<ScanVesselImageInfoState> ImageInfos;
        public List<ImagePyramidLevelState> ImagePyramidLevels;
        public List<Gen1ServerMetric> Metrics;
        public List<ImageMarkMetricState> ImageMarkMetrics;
        public bool HasScanVesselMetrics;
        public HardwareConfigState HardwareConfig;
        public ScanOpticsConfigState OpticsConfig;
        public int ImagePreSaveClockwiseRotation;
        public bool HasSvMetricsForCurrentScanDateTime;

        public ScanVesselState()
        {

        }

        /// <summary>
        /// Runs the base VesselState check first, then passes ScanTime, ImageInfos and OpticsConfig
        /// to SnAssert.NotNull. The other fields, such as Metrics and HardwareConfig, are not
        /// passed here.
        /// </summary>
        public override void AssertNotNull()
        {
            base.AssertNotNull();
            SnAssert.NotNull( ScanTime, ImageInfos, OpticsConfig );
        }
    }

    public class ScanLogEntry
    {
        /// <summary>
        /// The default constructor forwards DateTime.MinValue and a null text, so both properties
        /// must be assigned afterwards.
        /// </summary>
        public ScanLogEntry()
            : this( DateTime.MinValue, null )
        {
        }

        public ScanLogEntry( DateTime anEnteredAt, String theText )
        {
            EnteredAt = anEnteredAt;
            Text = theText;
        }

        /// <summary>
        /// Time of entering of the log entry, cannot be null
        /// </summary>
        public DateTime EnteredAt { get; set; }

        /// <summary>
        /// Log entry text, cannot be null
        /// </summary>
        public string Text { get; set; }
    }

    public class ScanLogEntrySetReporter
    {
        /// <summary>
        /// Writes one line per entry in enumeration order, as the timestamp in its default string
        /// form, then ": ", then the text, ending with '\n' rather than Environment.NewLine. No
        /// entries give an empty string, and a null sequence makes the foreach throw.
        /// </summary>
        public String CreateReport( IEnumerable<ScanLogEntry> entries )
        {
            StringBuilder buf = new StringBuilder();
            foreach ( ScanLogEntry entry in entries )
            {
                buf.Append( entry.EnteredAt );
                buf.Append( ": " );
                buf.Append( entry.Text );
                buf.Append( '\n' );
            }
            return buf.ToString();
        }
    }

    /// <summary>
    /// Lightweight class to represent a scan for saving a current scan
    /// </summary>
    public class ScanUltraLight
    {
        /// <summary>
        /// The time for the scan
        /// </summary>
        public DateTime ScanTime;

        /// <summary>
        /// List of vessel ids in the scan
        /// </summary>
        public Int32[] VesselIDs;

        public ScanUltraLight()
        {

        }

        /// <summary>
        /// The array reference is stored as passed, so later changes to the caller's array show up
        /// in VesselIDs.
        /// </summary>
        public ScanUltraLight( DateTime aScanTime, int[] aVesselIDs )
        {
            ScanTime = aScanTime;
            VesselIDs = aVesselIDs;
        }
    }

    public class ScanTimeInfoProviderSource : IScanTimeInfoProviderSource
    {
        /// <summary>
        /// The provider is set once here and is read-only afterwards. It is stored without a null
        /// check.
        /// </summary>
        public ScanTimeInfoProviderSource( IScanTimeInfoProvider aProvider )
        {
            ScanTimeInfoProvider = aProvider;
        }

        public IScanTimeInfoProvider ScanTimeInfoProvider
        {
            get;
            private set;
        }
    }

    [Serializable]
    public class ScanNotFoundException : DomainObjectNotFoundException
    {
        /// <summary>
        /// This message is used by both the parameterless and the inner-exception-only
        /// constructors.
        /// </summary>
        private const String DefaultMessage = "Scan Not Found Error";

        public ScanNotFoundException()
                : base( DefaultMessage )
        {
        }

        public ScanNotFoundException( String message )
                : base( message )
        {
        }

        public ScanNotFoundException( String messageFormat, params Object[] args )
                : base( messageFormat, args )
        {
        }

        public ScanNotFoundException( Exception innerException, String message )
                : base( innerException, message )
        {
        }

        public ScanNotFoundException( Exception innerException )
                : base( innerException, DefaultMessage )
        {
        }

        public ScanNotFoundException( Exception innerException, String messageFormat, params Object[] args )
                : base( innerException, messageFormat, args )
        {
        }

        /// <summary>
        /// This protected constructor is needed for the [Serializable] type to be rebuilt from
        /// SerializationInfo.
        /// </summary>
        protected ScanNotFoundException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
                : base( info, context )
        {
        }
    }

    [Serializable]
    public class ScanVesselNotFoundException : DomainObjectNotFoundException
    {
        /// <summary>
        /// This default message is shared by the parameterless and inner-exception-only
        /// constructors.
        /// </summary>
        private const String DefaultMessage = "Scan Vessel Not Found Error";

        public ScanVesselNotFoundException()
                : base( DefaultMessage )
        {
        }

        public ScanVesselNotFoundException( String message )
                : base( message )
        {
        }

        public ScanVesselNotFoundException( String messageFormat, params Object[] args )
                : base( messageFormat, args )
        {
        }

        public ScanVesselNotFoundException( Exception innerException, String message )
                : base( innerException, message )
        {
        }

        public ScanVesselNotFoundException( Exception innerException )
                : base( innerException, DefaultMessage )
        {
        }

        public ScanVesselNotFoundException( Exception innerException, String messageFormat, params Object[] args )
                : base( innerException, messageFormat, args )
        {
        }

        /// <summary>
        /// This serialization constructor passes info and context to the base type.
        /// </summary>
        protected ScanVesselNotFoundException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
                : base( info, context )
        {
        }
    }

    /// <summary>
    /// Thrown in the event that domain object could not be loaded from persistent storage
    /// due to bugs in data or serialized object, or disc/memory failures.
    /// </summary>
    [Serializable]
    public class SearchVesselLoadException : DomainObjectNotFoundException
    {
        public SearchVesselLoadException()
        {

        }

        public SearchVesselLoadException( String message )
                : base( message )
        {
        }

        public SearchVesselLoadException( String messageFormat, params Object[] args )
                : base( messageFormat, args )
        {
        }

        public SearchVesselLoadException( Exception innerException, String message )
                : base( innerException, message )
        {
        }

        public SearchVesselLoadException( Exception innerException )
                : base( innerException, "" )
        {
        }

        public SearchVesselLoadException( Exception innerException, String messageFormat, params Object[] args )
                : base( innerException, messageFormat, args )
        {
        }

        /// <summary>
        /// This serialization constructor lets the [Serializable] attribute round-trip the
        /// exception.
        /// </summary>
        protected SearchVesselLoadException( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
                : base( info, context )
        {
        }
    }
}
