using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CubeColorState {
        private int idField;
        private string unitsField;
        private int waveLengthField;
        private System.Nullable<int> wavelengthOverrideForDisplayField;
        private int minimumAcquisitionTimeField;
        private int maximumAcquisitionTimeField;
        private int defaultAcquisitionTimeField;
        private CubeAcquisitionTypeColorExclusionState[] scanTypeColorExclusionsField;
        private string nameField;

        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }

        /// <remarks/>
        public string Units {
            get {
                return this.unitsField;
            }
            set {
                this.unitsField = value;
            }
        }

        /// <remarks/>
        public int WaveLength {
            get {
                return this.waveLengthField;
            }
            set {
                this.waveLengthField = value;
            }
        }

        /// <remarks/>
        public System.Nullable<int> WavelengthOverrideForDisplay {
            get {
                return this.wavelengthOverrideForDisplayField;
            }
            set {
                this.wavelengthOverrideForDisplayField = value;
            }
        }

        /// <remarks/>
        public int MinimumAcquisitionTime {
            get {
                return this.minimumAcquisitionTimeField;
            }
            set {
                this.minimumAcquisitionTimeField = value;
            }
        }

        /// <remarks/>
        public int MaximumAcquisitionTime {
            get {
                return this.maximumAcquisitionTimeField;
            }
            set {
                this.maximumAcquisitionTimeField = value;
            }
        }

        /// <remarks/>
        public int DefaultAcquisitionTime {
            get {
                return this.defaultAcquisitionTimeField;
            }
            set {
                this.defaultAcquisitionTimeField = value;
            }
        }

        /// <remarks/>
        public CubeAcquisitionTypeColorExclusionState[] ScanTypeColorExclusions {
            get {
                return this.scanTypeColorExclusionsField;
            }
            set {
                this.scanTypeColorExclusionsField = value;
            }
        }

        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <summary>The colour's channel and display colour, which the device's service writes as well.</summary>
        public ColorChannelTypeCode ChannelType { get; set; }

        public int DisplayColorARGB { get; set; }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public abstract class VesselState {
        private VesselTypeState vesselTypeField;
        private AcquisitionTypeCode acquisitionTypeField;
        private bool wideModeField;
        private bool adherentCellByCellField;
        private bool nonAdherentCellByCellField;
        private BrightFieldImageChannelState brightFieldField;
        private PhaseImageChannelState phaseField;
        private ColorImageChannelState color1Field;
        private ColorImageChannelState color2Field;
        private ColorActivityImageChannelState color1ActivityField;
        private ScanPatternState scanPatternField;
        private VesselDocumentationState documentationField;
        private int scanOrderIndexField;
        private int postScanDelaySecondsField;
        private ImageSizeState imageSizeField;
        private int totalTrayCountField;
        private int trayPositionIndexField;
        private int cutoutPositionIndexField;
        private string cutoutNameField;
        private ScheduleJobState scheduleJobField;
        private float color1UnmixField;
        private float color2UnmixField;
        private float color1FocusOffsetField;
        private float color2FocusOffsetField;

        /// <remarks/>
        public VesselTypeState VesselType {
            get {
                return this.vesselTypeField;
            }
            set {
                this.vesselTypeField = value;
            }
        }

        /// <remarks/>
        public AcquisitionTypeCode AcquisitionType {
            get {
                return this.acquisitionTypeField;
            }
            set {
                this.acquisitionTypeField = value;
            }
        }

        /// <remarks/>
        public bool WideMode {
            get {
                return this.wideModeField;
            }
            set {
                this.wideModeField = value;
            }
        }

        /// <remarks/>
        public bool AdherentCellByCell {
            get {
                return this.adherentCellByCellField;
            }
            set {
                this.adherentCellByCellField = value;
            }
        }

        /// <remarks/>
        public bool NonAdherentCellByCell {
            get {
                return this.nonAdherentCellByCellField;
            }
            set {
                this.nonAdherentCellByCellField = value;
            }
        }

        /// <remarks/>
        public BrightFieldImageChannelState BrightField {
            get {
                return this.brightFieldField;
            }
            set {
                this.brightFieldField = value;
            }
        }

        /// <remarks/>
        public PhaseImageChannelState Phase {
            get {
                return this.phaseField;
            }
            set {
                this.phaseField = value;
            }
        }

        /// <remarks/>
        public ColorImageChannelState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }

        /// <remarks/>
        public ColorImageChannelState Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }

        /// <remarks/>
        public ColorActivityImageChannelState Color1Activity {
            get {
                return this.color1ActivityField;
            }
            set {
                this.color1ActivityField = value;
            }
        }

        /// <remarks/>
        public ScanPatternState ScanPattern {
            get {
                return this.scanPatternField;
            }
            set {
                this.scanPatternField = value;
            }
        }

        /// <remarks/>
        public VesselDocumentationState Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }

        /// <remarks/>
        public int ScanOrderIndex {
            get {
                return this.scanOrderIndexField;
            }
            set {
                this.scanOrderIndexField = value;
            }
        }

        /// <remarks/>
        public int PostScanDelaySeconds {
            get {
                return this.postScanDelaySecondsField;
            }
            set {
                this.postScanDelaySecondsField = value;
            }
        }

        /// <remarks/>
        public ImageSizeState ImageSize {
            get {
                return this.imageSizeField;
            }
            set {
                this.imageSizeField = value;
            }
        }

        /// <remarks/>
        public int TotalTrayCount {
            get {
                return this.totalTrayCountField;
            }
            set {
                this.totalTrayCountField = value;
            }
        }

        /// <remarks/>
        public int TrayPositionIndex {
            get {
                return this.trayPositionIndexField;
            }
            set {
                this.trayPositionIndexField = value;
            }
        }

        /// <remarks/>
        public int CutoutPositionIndex {
            get {
                return this.cutoutPositionIndexField;
            }
            set {
                this.cutoutPositionIndexField = value;
            }
        }

        /// <remarks/>
        public string CutoutName {
            get {
                return this.cutoutNameField;
            }
            set {
                this.cutoutNameField = value;
            }
        }

        /// <remarks/>
        public ScheduleJobState ScheduleJob {
            get {
                return this.scheduleJobField;
            }
            set {
                this.scheduleJobField = value;
            }
        }

        /// <remarks/>
        public float Color1Unmix {
            get {
                return this.color1UnmixField;
            }
            set {
                this.color1UnmixField = value;
            }
        }

        /// <remarks/>
        public float Color2Unmix {
            get {
                return this.color2UnmixField;
            }
            set {
                this.color2UnmixField = value;
            }
        }

        /// <remarks/>
        public float Color1FocusOffset {
            get {
                return this.color1FocusOffsetField;
            }
            set {
                this.color1FocusOffsetField = value;
            }
        }

        /// <remarks/>
        public float Color2FocusOffset {
            get {
                return this.color2FocusOffsetField;
            }
            set {
                this.color2FocusOffsetField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ColorActivityImageChannelState : ColorImageChannelState {
    }
}
