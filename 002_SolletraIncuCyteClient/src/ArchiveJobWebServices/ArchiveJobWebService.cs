namespace Solletra.IncuCyte.Client.ArchiveJobWebServices {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
    using Solletra.IncuCyte.Models.Domain.Users;
    using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting;

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://archive-service.example/IncuCyteWS/")]
    public class ArchJobReportState: IArchJobReportState {

        private string archiveDirField;
        
        private string archiveWebServiceVersionField;
        
        private DateTimeState completedAtField;
        
        private CopyJobDbTaskReportState[] copyJobDBsField;
        
        private CopyJobScanDirTaskReportState[] copyJobScanDirsField;
        
        private CopyLicenseFilesTaskReportState copyLicenseFilesField;
        
        private CopyScanDirTaskReportState[] copyScanDirsField;
        
        private CopyScanVesselDirTaskReportState[] copyScanVesselDirsField;
        
        private CopySwimDirTaskReportState[] copySwimDirsField;
        
        private DateTimeState createBeginAtField;
        
        private CreateIncuCyteDbTaskReportState createIncuCyteDbField;
        
        private CopyIncuCyteDbTaskReportState copyIncuCyteDbField;
        
        private DateTimeState createEndAtField;
        
        private int idField;
        
        private ArchiveJobTypeCode jobTypeField;
        
        private string[] otherErrorsField;
        
        private ArchiveJobStatusCode statusField;
        
        private UserState userField;
        
        Solletra.DateTimeState IArchJobReportState.CompletedAt {
            get {
                return new Solletra.DateTimeState(this.CompletedAt);
            }
        }

        ICopyJobDbTaskReportState[] IArchJobReportState.CopyJobDBs {
            get {
                return this.CopyJobDBs;
            }
        }
        
        ICopyJobScanDirTaskReportState[] IArchJobReportState.CopyJobScanDirs {
            get {
                return this.CopyJobScanDirs;
            }
        }
        
        ICopyLicenseFilesTaskReportState IArchJobReportState.CopyLicenseFiles {
            get {
                return this.CopyLicenseFiles;
            }
        }
        
        ICopyScanDirTaskReportState[] IArchJobReportState.CopyScanDirs {
            get {
                return this.CopyScanDirs;
            }
        }
        
        ICopyScanVesselDirTaskReportState[] IArchJobReportState.CopyScanVesselDirs {
            get {
                return this.CopyScanVesselDirs;
            }
        }

        ICopySwimDirTaskReportState[] IArchJobReportState.CopySwimDirs {
            get {
                return this.CopySwimDirs;
            }
        }

        Solletra.DateTimeState IArchJobReportState.CreateBeginAt {
            get {
                return new Solletra.DateTimeState(this.CreateBeginAt);
            }
        }
        
        ICreateIncuCyteDbTaskReportState IArchJobReportState.CreateIncuCyteDB {
            get {
                return this.CreateIncuCyteDb;
            }
        }
        
        ICopyIncuCyteDbTaskReportState IArchJobReportState.CopyIncuCyteDB {
            get {
                return this.CopyIncuCyteDb;
            }
        }
        
        Solletra.DateTimeState IArchJobReportState.CreateEndAt {
            get {
                return new Solletra.DateTimeState(this.CreateEndAt);
            }
        }

        Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobTypeCode IArchJobReportState.JobType {
            get {
                return (Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobTypeCode)Enum.Parse(typeof(Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobTypeCode), this.JobType.ToString());
            }
        }
        
        Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobStatusCode IArchJobReportState.Status {
            get {
                return (Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobStatusCode)Enum.Parse(typeof(Solletra.IncuCyte.Models.Domain.Archiving.Jobs.ArchiveJobStatusCode), this.Status.ToString());
            }
        }

        IUserState IArchJobReportState.User {
            get {
                return new Solletra.IncuCyte.Models.Domain.Users.UserState(this.User);
            }
        }

        public string ArchiveDir {
            get {
                return this.archiveDirField;
            }
            set {
                this.archiveDirField = value;
            }
        }
        
        public string ArchiveWebServiceVersion {
            get {
                return this.archiveWebServiceVersionField;
            }
            set {
                this.archiveWebServiceVersionField = value;
            }
        }

        public DateTimeState CompletedAt {
            get {
                return this.completedAtField;
            }
            set {
                this.completedAtField = value;
            }
        }
        
        public CopyJobDbTaskReportState[] CopyJobDBs {
            get {
                return this.copyJobDBsField;
            }
            set {
                this.copyJobDBsField = value;
            }
        }
        
        public CopyJobScanDirTaskReportState[] CopyJobScanDirs {
            get {
                return this.copyJobScanDirsField;
            }
            set {
                this.copyJobScanDirsField = value;
            }
        }
        
        public CopyLicenseFilesTaskReportState CopyLicenseFiles {
            get {
                return this.copyLicenseFilesField;
            }
            set {
                this.copyLicenseFilesField = value;
            }
        }
        
        public CopyScanDirTaskReportState[] CopyScanDirs {
            get {
                return this.copyScanDirsField;
            }
            set {
                this.copyScanDirsField = value;
            }
        }
        
        public CopyScanVesselDirTaskReportState[] CopyScanVesselDirs {
            get {
                return this.copyScanVesselDirsField;
            }
            set {
                this.copyScanVesselDirsField = value;
            }
        }
        
        public CopySwimDirTaskReportState[] CopySwimDirs {
            get {
                return this.copySwimDirsField;
            }
            set {
                this.copySwimDirsField = value;
            }
        }

        public DateTimeState CreateBeginAt {
            get {
                return this.createBeginAtField;
            }
            set {
                this.createBeginAtField = value;
            }
        }
        
        public CreateIncuCyteDbTaskReportState CreateIncuCyteDb {
            get {
                return this.createIncuCyteDbField;
            }
            set {
                this.createIncuCyteDbField = value;
            }
        }
        
        public CopyIncuCyteDbTaskReportState CopyIncuCyteDb {
            get {
                return this.copyIncuCyteDbField;
            }
            set {
                this.copyIncuCyteDbField = value;
            }
        }
        
        public DateTimeState CreateEndAt {
            get {
                return this.createEndAtField;
            }
            set {
                this.createEndAtField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        public ArchiveJobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public string[] OtherErrors {
            get {
                return this.otherErrorsField;
            }
            set {
                this.otherErrorsField = value;
            }
        }
        
        public ArchiveJobStatusCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public UserState User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class GetArchEstPlanResp : WebServicesResponse {
        
        private ArchEstPlan valueField;
        
        public ArchEstPlan Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ArchEstPlan {
        
        private ScanDateTimeState[] scanDirsField;
        
        private VesselArchEstPlan[] vesselDirsField;
        
        private int[] alysJobDirsField;
        
        public ScanDateTimeState[] ScanDirs {
            get {
                return this.scanDirsField;
            }
            set {
                this.scanDirsField = value;
            }
        }
        
        public VesselArchEstPlan[] VesselDirs {
            get {
                return this.vesselDirsField;
            }
            set {
                this.vesselDirsField = value;
            }
        }
        
        public int[] AlysJobDirs {
            get {
                return this.alysJobDirsField;
            }
            set {
                this.alysJobDirsField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class SwellState {
        
        private byte rowZeroBasedField;
        
        private byte columnZeroBasedField;
        
        public byte RowZeroBased {
            get {
                return this.rowZeroBasedField;
            }
            set {
                this.rowZeroBasedField = value;
            }
        }
        
        public byte ColumnZeroBased {
            get {
                return this.columnZeroBasedField;
            }
            set {
                this.columnZeroBasedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class StatusArchJob {
        
        private int archiveJobIDField;
        
        private string archJobNameField;
        
        private string userField;
        
        private string destinationField;
        
        private string statusField;
        
        private int remainingTasksField;
        
        private bool isViaClientField;
        
        private int userIDField;
        
        public int ArchiveJobID {
            get {
                return this.archiveJobIDField;
            }
            set {
                this.archiveJobIDField = value;
            }
        }
        
        public string ArchJobName {
            get {
                return this.archJobNameField;
            }
            set {
                this.archJobNameField = value;
            }
        }
        
        public string User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public string Destination {
            get {
                return this.destinationField;
            }
            set {
                this.destinationField = value;
            }
        }
        
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int RemainingTasks {
            get {
                return this.remainingTasksField;
            }
            set {
                this.remainingTasksField = value;
            }
        }
        
        public bool IsViaClient {
            get {
                return this.isViaClientField;
            }
            set {
                this.isViaClientField = value;
            }
        }
        
        public int UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobDbTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopySwimDirTaskReportState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class JobIdTaskReportState : StartStopErrorState {
        
        private int jobIDField;
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateIncuCyteDbTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanDirTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobDbTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobIdTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopySwimDirTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanVesselDirTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyIncuCyteDbTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobScanDirTaskReportState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyLicenseFilesTaskReportState))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class StartStopErrorState {
        
        private string errorField;
        
        private DateTimeState startAtField;
        
        private DateTimeState stopAtField;
        
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        public DateTimeState StartAt {
            get {
                return this.startAtField;
            }
            set {
                this.startAtField = value;
            }
        }

        public DateTimeState StopAt {
            get {
                return this.stopAtField;
            }
            set {
                this.stopAtField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyDirArchiveJobTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopySwimDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobDbTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanVesselDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobScanDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyPlateMapTask))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public abstract class ArchiveJobTask {
        
        private int archiveJobIDField;
        
        private bool createIncuCyteDbTaskFailedField;
        
        private bool isJobDeletedField;
        
        public int ArchiveJobID {
            get {
                return this.archiveJobIDField;
            }
            set {
                this.archiveJobIDField = value;
            }
        }
        
        public bool CreateIncuCyteDbTaskFailed {
            get {
                return this.createIncuCyteDbTaskFailedField;
            }
            set {
                this.createIncuCyteDbTaskFailedField = value;
            }
        }
        
        public bool IsJobDeleted {
            get {
                return this.isJobDeletedField;
            }
            set {
                this.isJobDeletedField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyJobDbTask : ArchiveJobTask {
        
        private int jobIDField;
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyPlateMapTask : ArchiveJobTask {
        
        private int vesselIDField;
        
        private int plateMapIDField;
        
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
        
        public int PlateMapID {
            get {
                return this.plateMapIDField;
            }
            set {
                this.plateMapIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyJobScanDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopySwimDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanDirTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyScanVesselDirTask))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public abstract class CopyDirArchiveJobTask : ArchiveJobTask {
        
        private string[] relativeFileNamesField;
        
        public string[] RelativeFileNames {
            get {
                return this.relativeFileNamesField;
            }
            set {
                this.relativeFileNamesField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopySwimDirTask : CopyDirArchiveJobTask {
        
        private int jobIDField;
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyJobScanDirTask : CopyDirArchiveJobTask {
        
        private int jobIDField;
        
        private ScanDateTimeState scanDateTimeField;
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        public ScanDateTimeState ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyScanVesselDirTask : CopyDirArchiveJobTask {
        
        private ScanDateTimeState scanDateTimeField;
        
        private int vesselIDField;
        
        public ScanDateTimeState ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
        
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyScanDirTask : CopyDirArchiveJobTask {
        
        private ScanDateTimeState scanDateTimeField;
        
        public ScanDateTimeState ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ProcessingGuide {
        
        private ArchiveJobStatusCode statusField;
        
        private bool createIncuCyteDbTaskOutstandingField;
        
        private bool copyLicenseFilesTaskOutstandingField;
        
        private TotalAndRemainingCount copyScanDirField;
        
        private TotalAndRemainingCount copyScanVesselDirField;
        
        private TotalAndRemainingCount copyPlateMapsField;
        
        private TotalAndRemainingCount copyJobScanDirField;
        
        private TotalAndRemainingCount copySwimDirField;
        
        private TotalAndRemainingCount copyJobDbField;
        
        private bool copyIncuCyteDbTaskOutstandingField;
        
        private bool createCopyCreationLogTaskOutstandingField;

        public ArchiveJobStatusCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public bool CreateIncuCyteDbTaskOutstanding {
            get {
                return this.createIncuCyteDbTaskOutstandingField;
            }
            set {
                this.createIncuCyteDbTaskOutstandingField = value;
            }
        }
        
        public bool CopyLicenseFilesTaskOutstanding {
            get {
                return this.copyLicenseFilesTaskOutstandingField;
            }
            set {
                this.copyLicenseFilesTaskOutstandingField = value;
            }
        }
        
        public TotalAndRemainingCount CopyScanDir {
            get {
                return this.copyScanDirField;
            }
            set {
                this.copyScanDirField = value;
            }
        }
        
        public TotalAndRemainingCount CopyScanVesselDir {
            get {
                return this.copyScanVesselDirField;
            }
            set {
                this.copyScanVesselDirField = value;
            }
        }
        
        public TotalAndRemainingCount CopyPlateMaps {
            get {
                return this.copyPlateMapsField;
            }
            set {
                this.copyPlateMapsField = value;
            }
        }
        
        public TotalAndRemainingCount CopyJobScanDir {
            get {
                return this.copyJobScanDirField;
            }
            set {
                this.copyJobScanDirField = value;
            }
        }
        
        public TotalAndRemainingCount CopySwimDir {
            get {
                return this.copySwimDirField;
            }
            set {
                this.copySwimDirField = value;
            }
        }

        public TotalAndRemainingCount CopyJobDb {
            get {
                return this.copyJobDbField;
            }
            set {
                this.copyJobDbField = value;
            }
        }

        public bool CopyIncuCyteDbTaskOutstanding {
            get {
                return this.copyIncuCyteDbTaskOutstandingField;
            }
            set {
                this.copyIncuCyteDbTaskOutstandingField = value;
            }
        }
        
        public bool CreateCopyCreationLogTaskOutstanding {
            get {
                return this.createCopyCreationLogTaskOutstandingField;
            }
            set {
                this.createCopyCreationLogTaskOutstandingField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ArchiveJobWideSpec {
        
        private int archiveJobIDField;
        
        private ArchiveJobTypeCode jobTypeField;
        
        private string archiveDirField;
        
        private ProcessingGuide guideField;
        
        private bool isDemoField;
        
        private System.Nullable<long> sizeEstimate_bytesField;

        public int ArchiveJobID {
            get {
                return this.archiveJobIDField;
            }
            set {
                this.archiveJobIDField = value;
            }
        }

        public ArchiveJobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public string ArchiveDir {
            get {
                return this.archiveDirField;
            }
            set {
                this.archiveDirField = value;
            }
        }

        public ProcessingGuide Guide {
            get {
                return this.guideField;
            }
            set {
                this.guideField = value;
            }
        }
        
        public bool IsDemo {
            get {
                return this.isDemoField;
            }
            set {
                this.isDemoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SizeEstimate_bytes {
            get {
                return this.sizeEstimate_bytesField;
            }
            set {
                this.sizeEstimate_bytesField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ScanVesselAllDirsArchEst {
        
        private ScanVesselDirArchEst[] estimatesField;
        
        public ScanVesselDirArchEst[] Estimates {
            get {
                return this.estimatesField;
            }
            set {
                this.estimatesField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ScanVesselDirArchEst : ArchEstTask {
        
        private ScanDateTimeState scanDateTimeField;
        
        public ScanDateTimeState ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AlysJobDirArchEst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IcDbArchEst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScanVesselDirArchEst))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScanDirArchEst))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public abstract class ArchEstTask {
        
        private System.Nullable<long> size_bytesField;
        
        private string exceptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Size_bytes {
            get {
                return this.size_bytesField;
            }
            set {
                this.size_bytesField = value;
            }
        }

        public string Exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class AlysJobDirArchEst : ArchEstTask {
        
        private int alysJobIDField;
        
        public int AlysJobID {
            get {
                return this.alysJobIDField;
            }
            set {
                this.alysJobIDField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class ScanDirArchEst : ArchEstTask {
        
        private ScanDateTimeState scanDateTimeField;
        
        public ScanDateTimeState ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class IcDbArchEst : ArchEstTask { }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class VesselArchEstPlan {
        
        private int vesselIDField;
        
        private ScanDateTimeState[] scanDirsField;
        
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
        
        public ScanDateTimeState[] ScanDirs {
            get {
                return this.scanDirsField;
            }
            set {
                this.scanDirsField = value;
            }
        }
    }
}
