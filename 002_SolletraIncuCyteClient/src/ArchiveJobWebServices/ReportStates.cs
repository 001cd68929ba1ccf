/*
 * Mirrors the archive job service's task report states as XML-serializable classes that also
 * satisfy the domain reporting interfaces. Each class keeps its serialized properties in the
 * service's mirror types and implements the interface members explicitly, converting them on every
 * read. Scan times are wrapped in the domain ScanDateTimeState, and start and stop times go
 * through DateTimeState.Create. The XmlType namespace on each class lets the serializer match
 * these types by their XML name in the service namespace.
 */
namespace Solletra.IncuCyte.Client.ArchiveJobWebServices {
    using Reporting = Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;

    /// <summary>
    /// The service's task report states that the generated mirrors lacked: without them the
    /// report types named in StartStopErrorState's XmlInclude list fell through to the domain
    /// types of the same XML name, and no ArchiveJobs client could be built.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyScanDirTaskReportState : StartStopErrorState, Reporting.ICopyScanDirTaskReportState {
        /// <summary>
        /// Serialized in the mirror type; the domain interface reaches it only through the explicit
        /// member below.
        /// </summary>
        public ScanDateTimeState ScanDateTime { get; set; }

        Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState Reporting.ICopyScanDirTaskReportState.ScanDateTime {
            // A new domain object is built from the mirror on every read; nothing is cached.
            get { return new Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState(this.ScanDateTime); }
        }

        /// <summary>
        /// StartAt and StopAt keep their mirror form for XML, and these explicit members convert
        /// them for the domain interface on each read.
        /// </summary>
        Solletra.DateTimeState Reporting.IStartStopErrorState.StartAt { get { return Solletra.DateTimeState.Create(this.StartAt); } }
        Solletra.DateTimeState Reporting.IStartStopErrorState.StopAt { get { return Solletra.DateTimeState.Create(this.StopAt); } }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyJobScanDirTaskReportState : StartStopErrorState, Reporting.ICopyJobScanDirTaskReportState {
        public ScanDateTimeState ScanDateTime { get; set; }

        /// <summary>
        /// A plain int, so unlike the scan time it needs no conversion.
        /// </summary>
        public int JobID { get; set; }

        Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState Reporting.ICopyJobScanDirTaskReportState.ScanDateTime {
            get { return new Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState(this.ScanDateTime); }
        }

        Solletra.DateTimeState Reporting.IStartStopErrorState.StartAt { get { return Solletra.DateTimeState.Create(this.StartAt); } }
        Solletra.DateTimeState Reporting.IStartStopErrorState.StopAt { get { return Solletra.DateTimeState.Create(this.StopAt); } }
    }

    /// <summary>
    /// Takes its serialized fields from JobIdTaskReportState and adds only the explicit time
    /// conversions.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyJobDbTaskReportState : JobIdTaskReportState, Reporting.ICopyJobDbTaskReportState {
        Solletra.DateTimeState Reporting.IStartStopErrorState.StartAt { get { return Solletra.DateTimeState.Create(this.StartAt); } }
        Solletra.DateTimeState Reporting.IStartStopErrorState.StopAt { get { return Solletra.DateTimeState.Create(this.StopAt); } }
    }

    /// <summary>
    /// Adds no serialized fields of its own, only the explicit time conversions.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyLicenseFilesTaskReportState : StartStopErrorState, Reporting.ICopyLicenseFilesTaskReportState {
        Solletra.DateTimeState Reporting.IStartStopErrorState.StartAt { get { return Solletra.DateTimeState.Create(this.StartAt); } }
        Solletra.DateTimeState Reporting.IStartStopErrorState.StopAt { get { return Solletra.DateTimeState.Create(this.StopAt); } }
    }
}
