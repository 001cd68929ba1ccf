namespace Solletra.IncuCyte.Client.ArchiveJobWebServices {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyScanVesselDirTaskReportState : StartStopErrorState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.ICopyScanVesselDirTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState {
        
        private  ScanDateTimeState scanDateTimeField ;
        
        private  int vesselIDField;
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StartAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StartAt);
            }
        }
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StopAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StopAt);
            }
        }
        
        Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.ICopyScanVesselDirTaskReportState.ScanDateTime {
            get {
                return new Solletra.IncuCyte.Models.Domain.Vessels.ScanDateTimeState(this.ScanDateTime);
            }
        }

        /// <remarks/>
        public ScanDateTimeState ScanDateTime {
            get {
                return this .scanDateTimeField ;
            }
            set {
                this .scanDateTimeField =value ;
            }
        }
        
        /// <remarks/>
        public int VesselID {
            get {
                return this.vesselIDField;
            }
            set {
                this.vesselIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopySwimDirTaskReportState : JobIdTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.ICopySwimDirTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IJobIdTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState {
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StartAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StartAt);
            }
        }
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StopAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StopAt);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CreateIncuCyteDbTaskReportState : StartStopErrorState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.ICreateIncuCyteDbTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState {
        
        private  int? getSchema_secField ;
        
        private  int? validateTables_secField ;
        
        private  int? createSdf_secField ;
        
        private  int? copyData_secField ;
        
        private  int? applySchema_secField ;
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StartAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StartAt);
            }
        }
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StopAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StopAt);
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? GetSchema_sec {
            get {
                return this .getSchema_secField ;
            }
            set {
                this .getSchema_secField =value ;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ValidateTables_sec {
            get {
                return this .validateTables_secField ;
            }
            set {
                this .validateTables_secField =value ;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CreateSdf_sec {
            get {
                return this .createSdf_secField ;
            }
            set {
                this .createSdf_secField =value ;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? CopyData_sec {
            get {
                return this .copyData_secField ;
            }
            set {
                this .copyData_secField =value ;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public int? ApplySchema_sec {
            get {
                return this .applySchema_secField ;
            }
            set {
                this .applySchema_secField =value ;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class CopyIncuCyteDbTaskReportState : StartStopErrorState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.ICopyIncuCyteDbTaskReportState, Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState {
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StartAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StartAt);
            }
        }
        
        Solletra.DateTimeState Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Reporting.IStartStopErrorState.StopAt
        {
            get
            {
                return Solletra.DateTimeState.Create(this.StopAt);
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://archive-service.example/IncuCyteWS/")]
    public class UserState : object, Solletra.IncuCyte.Models.Domain.Users.IUserState {
        
        private  int idField ;
        
        private string userNameField ;
        
        private string passwordField ;
        
        private  bool availableField ;
        
        private  UserPermissionLevelTypeCode permissionLevelField ;
        
        private  bool cloakedField ;
        
        Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode Solletra.IncuCyte.Models.Domain.Users.IUserState.PermissionLevel
        {
            get
            {
                return ((Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode)(System.Enum.Parse(typeof(Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevelTypeCode), this.PermissionLevel.ToString())));
            }
        }

        /// <remarks/>
        public int ID {
            get {
                return this .idField ;
            }
            set {
                this .idField =value ;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this .userNameField ;
            }
            set {
                this .userNameField =value ;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this .passwordField ;
            }
            set {
                this .passwordField =value ;
            }
        }
        
        /// <remarks/>
        public bool Available {
            get {
                return this .availableField ;
            }
            set {
                this .availableField =value ;
            }
        }
        
        /// <remarks/>
        public UserPermissionLevelTypeCode PermissionLevel {
            get {
                return this .permissionLevelField ;
            }
            set {
                this .permissionLevelField =value ;
            }
        }
        
        /// <remarks/>
        public bool Cloaked {
            get {
                return this .cloakedField ;
            }
            set {
                this .cloakedField =value ;
            }
        }
    }
}
