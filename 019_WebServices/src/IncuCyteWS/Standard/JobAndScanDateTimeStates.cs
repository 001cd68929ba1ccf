using WebServices.IncuCyteWS.Standard;

namespace WebServices.IncuCyteWS.Standard {
	using System.Xml.Serialization;

	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
	public class SwInitialTaskValuesState {
		private SwellState swellField;
		
		private SwellSiteState swellSiteField;
		
		private float relativeWoundDensityThresholdField;
		
		private float relativeWoundDensityBiasField;
		
		private int passFilterObjectCountField;
		
		public SwInitialTaskValuesState() {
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
		
		public float RelativeWoundDensityThreshold {
			get {
				return this.relativeWoundDensityThresholdField;
			}
			set {
				this.relativeWoundDensityThresholdField = value;
			}
		}
		
		public float RelativeWoundDensityBias {
			get {
				return this.relativeWoundDensityBiasField;
			}
			set {
				this.relativeWoundDensityBiasField = value;
			}
		}
		
		public int PassFilterObjectCount {
			get {
				return this.passFilterObjectCountField;
			}
			set {
				this.passFilterObjectCountField = value;
			}
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
	public class ScanDateTimeState {
		private int yearField;
		
		private int monthField;
		
		private int dayField;
		
		private int hour24Field;
		
		private int minuteField;
		
		public int Year {
			get {
				return this.yearField;
			}
			set {
				this.yearField = value;
			}
		}
		
		public int Month {
			get {
				return this.monthField;
			}
			set {
				this.monthField = value;
			}
		}
		
		public int Day {
			get {
				return this.dayField;
			}
			set {
				this.dayField = value;
			}
		}
		
		public int Hour24 {
			get {
				return this.hour24Field;
			}
			set {
				this.hour24Field = value;
			}
		}
		
		public int Minute {
			get {
				return this.minuteField;
			}
			set {
				this.minuteField = value;
			}
		}
		
		public ScanDateTimeState() {
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BaJobState))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoJobState))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SphJobState))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NtJobState))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AngJobState))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SwJobState))]
	public abstract class JobState {
		private float color1UnmixField;
		
		private float color2UnmixField;
		
		private int idField;
		
		private JobStatusTypeCode jobStatusField;
		
		private JobTypeCode jobTypeField;
		
		private string nameField;
		
		private ImageStackTimeSpaceScopeState scopeField;
		
		private DateTimeScanPatternPair[] scanDateTimeScanPatternsField;
		
		private JobVersion versionField;
		
		private ImageSizePixelsState c1BackgroundImageSizeField;
		
		private ImageSizePixelsState c2BackgroundImageSizeField;
		
		public float Color1Unmix {
			get {
				return this.color1UnmixField;
			}
			set {
				this.color1UnmixField = value;
			}
		}
		
		public float Color2Unmix {
			get {
				return this.color2UnmixField;
			}
			set {
				this.color2UnmixField = value;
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
		
		public JobStatusTypeCode JobStatus {
			get {
				return this.jobStatusField;
			}
			set {
				this.jobStatusField = value;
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
		
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		public ImageStackTimeSpaceScopeState Scope {
			get {
				return this.scopeField;
			}
			set {
				this.scopeField = value;
			}
		}
		
		public DateTimeScanPatternPair[] ScanDateTimeScanPatterns {
			get {
				return this.scanDateTimeScanPatternsField;
			}
			set {
				this.scanDateTimeScanPatternsField = value;
			}
		}
		
		public JobVersion Version {
			get {
				return this.versionField;
			}
			set {
				this.versionField = value;
			}
		}
		
		public ImageSizePixelsState C1BackgroundImageSize {
			get {
				return this.c1BackgroundImageSizeField;
			}
			set {
				this.c1BackgroundImageSizeField = value;
			}
		}
		
		public ImageSizePixelsState C2BackgroundImageSize {
			get {
				return this.c2BackgroundImageSizeField;
			}
			set {
				this.c2BackgroundImageSizeField = value;
			}
		}
		
		protected JobState() {
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BaColorImagePayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(BaPhaseImagePayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoColorMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoPhaseMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SphColorMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SphBrightFieldMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NtColorCellMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NtNucleusMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NtPhaseCellMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(NtNeuriteMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AngSkeletonMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AngNucleusMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AngTubeMaskPayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SwColorMaskImagePayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SwInitialWoundMaskImagePayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SwWoundMaskImagePayload))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SwPhaseMaskImagePayload))]
	public class JobImagePayloadLite {
		private JobImageInfoState imageInfoField;
		
		private string stagePositionField;
		
		public JobImageInfoState ImageInfo {
			get {
				return this.imageInfoField;
			}
			set {
				this.imageInfoField = value;
			}
		}
		
		public string StagePosition {
			get {
				return this.stagePositionField;
			}
			set {
				this.stagePositionField = value;
			}
		}
		
		public JobImagePayloadLite() {
		}
	}
}
