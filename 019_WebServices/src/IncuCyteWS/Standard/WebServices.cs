using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Configuration;
using System.Xml.Serialization;

namespace WebServices.IncuCyteWS.Standard {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ScanCutoutState {
        
        private ScanVesselState vesselField;
        
        private System.Drawing.PointF offsetField;
        
        private int orientationField;
        
        private System.Drawing.PointF[] verticesField;
        
        private string nameField;
        
        private string emptyReasonField;
        
        public ScanVesselState Vessel {
            get {
                return this.vesselField;
            }
            set {
                this.vesselField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=false)]
        public System.Drawing.PointF Offset {
            get {
                return this.offsetField;
            }
            set {
                this.offsetField = value;
            }
        }
        
        public int Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public System.Drawing.PointF[] Vertices {
            get {
                return this.verticesField;
            }
            set {
                this.verticesField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string EmptyReason {
            get {
                return this.emptyReasonField;
            }
            set {
                this.emptyReasonField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ScanState {
        
        private System.DateTime scanDateTimeField;
        
        private ScanLayoutState scanLayoutField;
        
        private System.Nullable<int> referenceScanLayoutIDField;
        
        public System.DateTime ScanDateTime {
            get {
                return this.scanDateTimeField;
            }
            set {
                this.scanDateTimeField = value;
            }
        }
        
        public ScanLayoutState ScanLayout {
            get {
                return this.scanLayoutField;
            }
            set {
                this.scanLayoutField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ReferenceScanLayoutID {
            get {
                return this.referenceScanLayoutIDField;
            }
            set {
                this.referenceScanLayoutIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchProcDef {
        
        private string nameField;
        
        private string magnificationField;
        
        private JobTypeCode jobTypeField;
        
        private string cubeField;
        
        private int idField;
        
        private string creatorField;
        
        private bool color1OnField;
        
        private bool color2OnField;
        
        private bool phaseOnField;
        
        private int creatorIDField;
        
        private ProcDefUsageTypeCode procDefUsageTypeField;
        
        private bool readOnlyField;
        
        private System.DateTime lastModifiedField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        
        public JobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public string Cube {
            get {
                return this.cubeField;
            }
            set {
                this.cubeField = value;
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
        
        public string Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        public bool Color1On {
            get {
                return this.color1OnField;
            }
            set {
                this.color1OnField = value;
            }
        }
        
        public bool Color2On {
            get {
                return this.color2OnField;
            }
            set {
                this.color2OnField = value;
            }
        }
        
        public bool PhaseOn {
            get {
                return this.phaseOnField;
            }
            set {
                this.phaseOnField = value;
            }
        }
        
        public int CreatorID {
            get {
                return this.creatorIDField;
            }
            set {
                this.creatorIDField = value;
            }
        }
        
        public ProcDefUsageTypeCode ProcDefUsageType {
            get {
                return this.procDefUsageTypeField;
            }
            set {
                this.procDefUsageTypeField = value;
            }
        }
        
        public bool ReadOnly {
            get {
                return this.readOnlyField;
            }
            set {
                this.readOnlyField = value;
            }
        }
        
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchProcDefImageStackSet {
        
        private int idField;
        
        private string nameField;
        
        private bool phaseField;
        
        private string color1Field;
        
        private string color2Field;
        
        private string magnificationField;
        
        private JobTypeCode jobTypeField;
        
        private int stackCountField;
        
        private bool color1OnField;
        
        private bool color2OnField;
        
        private string cubeField;
        
        private string creatorField;
        
        private int creatorIDField;
        
        private bool allChipsField;
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }
        
        public string Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        public string Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }
        
        public string Magnification {
            get {
                return this.magnificationField;
            }
            set {
                this.magnificationField = value;
            }
        }
        
        public JobTypeCode JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public int StackCount {
            get {
                return this.stackCountField;
            }
            set {
                this.stackCountField = value;
            }
        }
        
        public bool Color1On {
            get {
                return this.color1OnField;
            }
            set {
                this.color1OnField = value;
            }
        }
        
        public bool Color2On {
            get {
                return this.color2OnField;
            }
            set {
                this.color2OnField = value;
            }
        }
        
        public string Cube {
            get {
                return this.cubeField;
            }
            set {
                this.cubeField = value;
            }
        }
        
        public string Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        public int CreatorID {
            get {
                return this.creatorIDField;
            }
            set {
                this.creatorIDField = value;
            }
        }
        
        public bool AllChips {
            get {
                return this.allChipsField;
            }
            set {
                this.allChipsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class DateTimeSummary {
        
        private string standardTimeZoneNameField;
        
        private string daylightSavingsTimeZoneNameField;
        
        private bool usesDaylightSavingsField;
        
        private System.DateTime daylightSavingsStartField;
        
        private System.DateTime daylightSavingsStopField;
        
        private long utcOffset_TimeSpanTicksField;
        
        private System.DateTime creationDateTimeField;
        
        public string StandardTimeZoneName {
            get {
                return this.standardTimeZoneNameField;
            }
            set {
                this.standardTimeZoneNameField = value;
            }
        }
        
        public string DaylightSavingsTimeZoneName {
            get {
                return this.daylightSavingsTimeZoneNameField;
            }
            set {
                this.daylightSavingsTimeZoneNameField = value;
            }
        }
        
        public bool UsesDaylightSavings {
            get {
                return this.usesDaylightSavingsField;
            }
            set {
                this.usesDaylightSavingsField = value;
            }
        }
        
        public System.DateTime DaylightSavingsStart {
            get {
                return this.daylightSavingsStartField;
            }
            set {
                this.daylightSavingsStartField = value;
            }
        }
        
        public System.DateTime DaylightSavingsStop {
            get {
                return this.daylightSavingsStopField;
            }
            set {
                this.daylightSavingsStopField = value;
            }
        }
        
        public long UtcOffset_TimeSpanTicks {
            get {
                return this.utcOffset_TimeSpanTicksField;
            }
            set {
                this.utcOffset_TimeSpanTicksField = value;
            }
        }
        
        public System.DateTime CreationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class PrintingMarkState {
        
        private PrintingMarkTypeCode markTypeField;
        
        private System.Drawing.SizeF sizeMMField;
        
        private System.Drawing.PointF locationField;
        
        private int idField;
        
        private UserState userField;
        
        private SwellState swellField;
        
        private SwellSiteState swellSiteField;
        
        public PrintingMarkTypeCode MarkType {
            get {
                return this.markTypeField;
            }
            set {
                this.markTypeField = value;
            }
        }
        
        public System.Drawing.SizeF SizeMM {
            get {
                return this.sizeMMField;
            }
            set {
                this.sizeMMField = value;
            }
        }
        
        public System.Drawing.PointF Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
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
        
        public UserState User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public SwellState Swell {
            get {
                return this.swellField;
            }
            set {
                this.swellField = value;
            }
        }
        
        public SwellSiteState SwellSite {
            get {
                return this.swellSiteField;
            }
            set {
                this.swellSiteField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class CalTestImageStackIdentifierState {
        
        private CalTestTypeCode testTypeField;
        
        private System.DateTime dateTimeField;
        
        private int calTestIDField;
        
        private CalTestImageTypeCode imageTypeField;
        
        private string calTestImageSiteFriendlyNameField;
        
        private string calTestImageSiteFilePrefixField;
        
        public CalTestTypeCode TestType {
            get {
                return this.testTypeField;
            }
            set {
                this.testTypeField = value;
            }
        }
        
        public System.DateTime DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public int CalTestID {
            get {
                return this.calTestIDField;
            }
            set {
                this.calTestIDField = value;
            }
        }
        
        public CalTestImageTypeCode ImageType {
            get {
                return this.imageTypeField;
            }
            set {
                this.imageTypeField = value;
            }
        }
        
        public string CalTestImageSiteFriendlyName {
            get {
                return this.calTestImageSiteFriendlyNameField;
            }
            set {
                this.calTestImageSiteFriendlyNameField = value;
            }
        }
        
        public string CalTestImageSiteFilePrefix {
            get {
                return this.calTestImageSiteFilePrefixField;
            }
            set {
                this.calTestImageSiteFilePrefixField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchViewableSpatialCalTest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchViewableOpticsCalTest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchViewableFlrCalTest))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public abstract class ViewableCalTestState {
        
        private CalTestImageStackIdentifierState[] imageStackIdentifierField;
        
        private string testLogField;
        
        private CalTestTypeCode calTestTypeField;
        
        private SearchCalTest calTestField;
        
        private OpticsConfigState opticsConfigField;
        
        public CalTestImageStackIdentifierState[] ImageStackIdentifier {
            get {
                return this.imageStackIdentifierField;
            }
            set {
                this.imageStackIdentifierField = value;
            }
        }
        
        public string TestLog {
            get {
                return this.testLogField;
            }
            set {
                this.testLogField = value;
            }
        }
        
        public CalTestTypeCode CalTestType {
            get {
                return this.calTestTypeField;
            }
            set {
                this.calTestTypeField = value;
            }
        }
        
        public SearchCalTest CalTest {
            get {
                return this.calTestField;
            }
            set {
                this.calTestField = value;
            }
        }
        
        public OpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchFLRCalTest : SearchCalTest {
        
        private OpticsConfigState opticsConfigField;
        
        private System.Nullable<System.DateTime> dateTimeField;
        
        private string resultField;
        
        public OpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchSpatialCalTest : SearchCalTest {
        
        private OpticsConfigState opticsConfigField;
        
        private string positionField;
        
        private DrawerPositionCode positionCodeField;
        
        private bool confirmTestField;
        
        private System.Nullable<System.DateTime> dateTimeField;
        
        private string resultField;
        
        public OpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
        
        public string Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        public DrawerPositionCode PositionCode {
            get {
                return this.positionCodeField;
            }
            set {
                this.positionCodeField = value;
            }
        }
        
        public bool ConfirmTest {
            get {
                return this.confirmTestField;
            }
            set {
                this.confirmTestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SearchOpticsCalTest : SearchCalTest {
        
        private OpticsConfigState opticsConfigField;
        
        private System.Nullable<System.DateTime> dateTimeField;
        
        private string resultField;
        
        public OpticsConfigState OpticsConfig {
            get {
                return this.opticsConfigField;
            }
            set {
                this.opticsConfigField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DateTime {
            get {
                return this.dateTimeField;
            }
            set {
                this.dateTimeField = value;
            }
        }
        
        public string Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
}
