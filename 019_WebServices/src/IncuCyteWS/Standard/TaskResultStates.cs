namespace WebServices.IncuCyteWS.Standard {
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ChemoColorChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private byte[] preProcField;
        
        private BasicColorObject[] colorObjectsField;
        
        private BasicColorMetrics colorMetricsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] PreProc {
            get {
                return this.preProcField;
            }
            set {
                this.preProcField = value;
            }
        }
        
        public BasicColorObject[] ColorObjects {
            get {
                return this.colorObjectsField;
            }
            set {
                this.colorObjectsField = value;
            }
        }
        
        public BasicColorMetrics ColorMetrics {
            get {
                return this.colorMetricsField;
            }
            set {
                this.colorMetricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class HistogramTaskResultState {
        
        private string errorField;
        
        private int jobIDField;
        
        private int jobTaskIDField;
        
        private int processingUserIDField;
        
        private float processingDuration_secField;
        
        private string processingMachineNameField;
        
        private JobTaskStatusTypeCode statusField;
        
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        public int JobID {
            get {
                return this.jobIDField;
            }
            set {
                this.jobIDField = value;
            }
        }
        
        public int JobTaskID {
            get {
                return this.jobTaskIDField;
            }
            set {
                this.jobTaskIDField = value;
            }
        }
        
        public int ProcessingUserID {
            get {
                return this.processingUserIDField;
            }
            set {
                this.processingUserIDField = value;
            }
        }
        
        public float ProcessingDuration_sec {
            get {
                return this.processingDuration_secField;
            }
            set {
                this.processingDuration_secField = value;
            }
        }
        
        public string ProcessingMachineName {
            get {
                return this.processingMachineNameField;
            }
            set {
                this.processingMachineNameField = value;
            }
        }
        
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class HackExposedSubclasses {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopColorChannelTaskResultState {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopMetrics {
        
        private int countField;
        
        private float totalArea_umSqField;
        
        private float meanArea_umSqField;
        
        private float meanEccentricityField;
        
        private float meanTexture_auField;
        
        private float meanFLR1Intensity_auField;
        
        private float meanFLR1IntegratedIntensity_auField;
        
        private float totalFLR1IntegratedIntensity_auField;
        
        private float meanFLR2Intensity_auField;
        
        private float meanFLR2IntegratedIntensity_auField;
        
        private float totalFLR2IntegratedIntensity_auField;
        
        private float processedArea_umSqField;
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float TotalArea_umSq {
            get {
                return this.totalArea_umSqField;
            }
            set {
                this.totalArea_umSqField = value;
            }
        }
        
        public float MeanArea_umSq {
            get {
                return this.meanArea_umSqField;
            }
            set {
                this.meanArea_umSqField = value;
            }
        }
        
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
            }
        }
        
        public float MeanTexture_au {
            get {
                return this.meanTexture_auField;
            }
            set {
                this.meanTexture_auField = value;
            }
        }
        
        public float MeanFLR1Intensity_au {
            get {
                return this.meanFLR1Intensity_auField;
            }
            set {
                this.meanFLR1Intensity_auField = value;
            }
        }
        
        public float MeanFLR1IntegratedIntensity_au {
            get {
                return this.meanFLR1IntegratedIntensity_auField;
            }
            set {
                this.meanFLR1IntegratedIntensity_auField = value;
            }
        }
        
        public float TotalFLR1IntegratedIntensity_au {
            get {
                return this.totalFLR1IntegratedIntensity_auField;
            }
            set {
                this.totalFLR1IntegratedIntensity_auField = value;
            }
        }
        
        public float MeanFLR2Intensity_au {
            get {
                return this.meanFLR2Intensity_auField;
            }
            set {
                this.meanFLR2Intensity_auField = value;
            }
        }
        
        public float MeanFLR2IntegratedIntensity_au {
            get {
                return this.meanFLR2IntegratedIntensity_auField;
            }
            set {
                this.meanFLR2IntegratedIntensity_auField = value;
            }
        }
        
        public float TotalFLR2IntegratedIntensity_au {
            get {
                return this.totalFLR2IntegratedIntensity_auField;
            }
            set {
                this.totalFLR2IntegratedIntensity_auField = value;
            }
        }
        
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopGate {
        
        private bool areaField;
        
        private bool eccentricityField;
        
        private bool fLR1MeanIntensityField;
        
        private bool fLR2MeanIntensityField;
        
        private int classField;
        
        public bool Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public bool Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }
        
        public bool FLR1MeanIntensity {
            get {
                return this.fLR1MeanIntensityField;
            }
            set {
                this.fLR1MeanIntensityField = value;
            }
        }
        
        public bool FLR2MeanIntensity {
            get {
                return this.fLR2MeanIntensityField;
            }
            set {
                this.fLR2MeanIntensityField = value;
            }
        }
        
        public int Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopObject {
        
        private int indexField;
        
        private bool passedField;
        
        private float areaField;
        
        private SubPopGate gateField;
        
        private float eccentricityField;
        
        private float textureField;
        
        private float fLR1MeanIntensityField;
        
        private float fLR1IntegratedIntensityField;
        
        private float fLR2MeanIntensityField;
        
        private float fLR2IntegratedIntensityField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }
        
        public float Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public SubPopGate Gate {
            get {
                return this.gateField;
            }
            set {
                this.gateField = value;
            }
        }
        
        public float Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }
        
        public float Texture {
            get {
                return this.textureField;
            }
            set {
                this.textureField = value;
            }
        }
        
        public float FLR1MeanIntensity {
            get {
                return this.fLR1MeanIntensityField;
            }
            set {
                this.fLR1MeanIntensityField = value;
            }
        }
        
        public float FLR1IntegratedIntensity {
            get {
                return this.fLR1IntegratedIntensityField;
            }
            set {
                this.fLR1IntegratedIntensityField = value;
            }
        }
        
        public float FLR2MeanIntensity {
            get {
                return this.fLR2MeanIntensityField;
            }
            set {
                this.fLR2MeanIntensityField = value;
            }
        }
        
        public float FLR2IntegratedIntensity {
            get {
                return this.fLR2IntegratedIntensityField;
            }
            set {
                this.fLR2IntegratedIntensityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopPhaseChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private SubPopObject[] subPopObjectsField;
        
        private SubPopMetrics subPopMetricsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
        
        public SubPopObject[] SubPopObjects {
            get {
                return this.subPopObjectsField;
            }
            set {
                this.subPopObjectsField = value;
            }
        }
        
        public SubPopMetrics SubPopMetrics {
            get {
                return this.subPopMetricsField;
            }
            set {
                this.subPopMetricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SubPopTaskResultState {
        
        private SubPopPhaseChannelTaskResultState phaseTaskResultField;
        
        private SubPopColorChannelTaskResultState color1TaskResultField;
        
        private ImageBytesAndFileTypeState c1BackgroundField;
        
        private uint[] c1BackgroundSubHistogramField;
        
        private SubPopColorChannelTaskResultState color2TaskResultField;
        
        private ImageBytesAndFileTypeState c2BackgroundField;
        
        private uint[] c2BackgroundSubHistogramField;
        
        private JobTaskStatusTypeCode statusField;
        
        public SubPopPhaseChannelTaskResultState PhaseTaskResult {
            get {
                return this.phaseTaskResultField;
            }
            set {
                this.phaseTaskResultField = value;
            }
        }
        
        public SubPopColorChannelTaskResultState Color1TaskResult {
            get {
                return this.color1TaskResultField;
            }
            set {
                this.color1TaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C1Background {
            get {
                return this.c1BackgroundField;
            }
            set {
                this.c1BackgroundField = value;
            }
        }
        
        public uint[] C1BackgroundSubHistogram {
            get {
                return this.c1BackgroundSubHistogramField;
            }
            set {
                this.c1BackgroundSubHistogramField = value;
            }
        }
        
        public SubPopColorChannelTaskResultState Color2TaskResult {
            get {
                return this.color2TaskResultField;
            }
            set {
                this.color2TaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C2Background {
            get {
                return this.c2BackgroundField;
            }
            set {
                this.c2BackgroundField = value;
            }
        }
        
        public uint[] C2BackgroundSubHistogram {
            get {
                return this.c2BackgroundSubHistogramField;
            }
            set {
                this.c2BackgroundSubHistogramField = value;
            }
        }
       
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SsaMetrics {
        
        private int countField;
        
        private float totalArea_umSqField;
        
        private float meanEccentricityField;
        
        private float meanIntensity_auField;
        
        private float[] meanIntensitiesField;
        
        private float meanBurstRate_minField;
        
        private float meanBurstDuration_secField;
        
        private float meanBurstStrength_auField;
        
        private float meanCorrelationField;
        
        private float percentageActiveCountField;
        
        private float processedArea_umSqField;
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float TotalArea_umSq {
            get {
                return this.totalArea_umSqField;
            }
            set {
                this.totalArea_umSqField = value;
            }
        }
        
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
            }
        }
        
        public float MeanIntensity_au {
            get {
                return this.meanIntensity_auField;
            }
            set {
                this.meanIntensity_auField = value;
            }
        }
        
        public float[] MeanIntensities {
            get {
                return this.meanIntensitiesField;
            }
            set {
                this.meanIntensitiesField = value;
            }
        }
        
        public float MeanBurstRate_min {
            get {
                return this.meanBurstRate_minField;
            }
            set {
                this.meanBurstRate_minField = value;
            }
        }
        
        public float MeanBurstDuration_sec {
            get {
                return this.meanBurstDuration_secField;
            }
            set {
                this.meanBurstDuration_secField = value;
            }
        }
        
        public float MeanBurstStrength_au {
            get {
                return this.meanBurstStrength_auField;
            }
            set {
                this.meanBurstStrength_auField = value;
            }
        }
        
        public float MeanCorrelation {
            get {
                return this.meanCorrelationField;
            }
            set {
                this.meanCorrelationField = value;
            }
        }
        
        public float PercentageActiveCount {
            get {
                return this.percentageActiveCountField;
            }
            set {
                this.percentageActiveCountField = value;
            }
        }
        
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SsaObject {
        
        private int indexField;
        
        private bool passedField;
        
        private float areaField;
        
        private float eccentricityField;
        
        private float[] intensityField;
        
        private float meanIntensityField;
        
        private float maxBurstIntensityField;
        
        private float burstRateField;
        
        private float burstDurationField;
        
        private float burstStrengthField;
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }
        
        public float Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public float Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }
        
        public float[] Intensity {
            get {
                return this.intensityField;
            }
            set {
                this.intensityField = value;
            }
        }
        
        public float MeanIntensity {
            get {
                return this.meanIntensityField;
            }
            set {
                this.meanIntensityField = value;
            }
        }
        
        public float MaxBurstIntensity {
            get {
                return this.maxBurstIntensityField;
            }
            set {
                this.maxBurstIntensityField = value;
            }
        }
        
        public float BurstRate {
            get {
                return this.burstRateField;
            }
            set {
                this.burstRateField = value;
            }
        }
        
        public float BurstDuration {
            get {
                return this.burstDurationField;
            }
            set {
                this.burstDurationField = value;
            }
        }
        
        public float BurstStrength {
            get {
                return this.burstStrengthField;
            }
            set {
                this.burstStrengthField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SsaColorChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private SsaObject[] objectsField;
        
        private SsaMetrics metricsField;
        
        private float[] meanIntensityTraceField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
        
        public SsaObject[] Objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
        
        public SsaMetrics Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
        
        public float[] MeanIntensityTrace {
            get {
                return this.meanIntensityTraceField;
            }
            set {
                this.meanIntensityTraceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SsaTaskResultState {
        
        private SsaColorChannelTaskResultState color1Field;
        
        private JobTaskStatusTypeCode statusField;
        
        public SsaColorChannelTaskResultState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphTaskResultState {
        
        private SphBrightFieldChannelTaskResultState brightFieldField;
        
        private SphColorChannelTaskResultState color1Field;
        
        private ImageBytesAndFileTypeState c1BackgroundField;
        
        private uint[] c1BackgroundSubHistogramField;
        
        private SphColorChannelTaskResultState color2Field;
        
        private ImageBytesAndFileTypeState c2BackgroundField;
        
        private uint[] c2BackgroundSubHistogramField;
        
        private JobTaskStatusTypeCode statusField;
        
        public SphBrightFieldChannelTaskResultState BrightField {
            get {
                return this.brightFieldField;
            }
            set {
                this.brightFieldField = value;
            }
        }
        
        public SphColorChannelTaskResultState Color1 {
            get {
                return this.color1Field;
            }
            set {
                this.color1Field = value;
            }
        }
        
        public ImageBytesAndFileTypeState C1Background {
            get {
                return this.c1BackgroundField;
            }
            set {
                this.c1BackgroundField = value;
            }
        }
        
        public uint[] C1BackgroundSubHistogram {
            get {
                return this.c1BackgroundSubHistogramField;
            }
            set {
                this.c1BackgroundSubHistogramField = value;
            }
        }
        
        public SphColorChannelTaskResultState Color2 {
            get {
                return this.color2Field;
            }
            set {
                this.color2Field = value;
            }
        }
        
        public ImageBytesAndFileTypeState C2Background {
            get {
                return this.c2BackgroundField;
            }
            set {
                this.c2BackgroundField = value;
            }
        }
        
        public uint[] C2BackgroundSubHistogram {
            get {
                return this.c2BackgroundSubHistogramField;
            }
            set {
                this.c2BackgroundSubHistogramField = value;
            }
        }
        
        public JobTaskStatusTypeCode Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphBrightFieldChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private SphBfObject[] objectsField;
        
        private SphBfMetrics metricsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
        
        public SphBfObject[] Objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
        
        public SphBfMetrics Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphBfObject {
        
        private float areaField;
        
        private float color1IntegratedIntensityField;
        
        private float color2IntegratedIntensityField;
        
        private float eccentricityField;
        
        private int indexField;
        
        private bool passedField;
        
        public float Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        public float Color1IntegratedIntensity {
            get {
                return this.color1IntegratedIntensityField;
            }
            set {
                this.color1IntegratedIntensityField = value;
            }
        }
        
        public float Color2IntegratedIntensity {
            get {
                return this.color2IntegratedIntensityField;
            }
            set {
                this.color2IntegratedIntensityField = value;
            }
        }
        
        public float Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }
        
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphBfMetrics {
        
        private float color1MeanIntensityField;
        
        private float color1TotalIntegratedIntensityField;
        
        private float color2MeanIntensityField;
        
        private float color2TotalIntegratedIntensityField;
        
        private int countField;
        
        private float largestObjectAreaField;
        
        private float largestObjectColor1MeanIntensityField;
        
        private float largestObjectColor1TotalIntegratedIntensityField;
        
        private float largestObjectColor2MeanIntensityField;
        
        private float largestObjectColor2TotalIntegratedIntensityField;
        
        private float meanEccentricityField;
        
        private float processedArea_umSqField;
        
        private float totalArea_umSqField;
        
        public float Color1MeanIntensity {
            get {
                return this.color1MeanIntensityField;
            }
            set {
                this.color1MeanIntensityField = value;
            }
        }
        
        public float Color1TotalIntegratedIntensity {
            get {
                return this.color1TotalIntegratedIntensityField;
            }
            set {
                this.color1TotalIntegratedIntensityField = value;
            }
        }
        
        public float Color2MeanIntensity {
            get {
                return this.color2MeanIntensityField;
            }
            set {
                this.color2MeanIntensityField = value;
            }
        }
        
        public float Color2TotalIntegratedIntensity {
            get {
                return this.color2TotalIntegratedIntensityField;
            }
            set {
                this.color2TotalIntegratedIntensityField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float LargestObjectArea {
            get {
                return this.largestObjectAreaField;
            }
            set {
                this.largestObjectAreaField = value;
            }
        }
        
        public float LargestObjectColor1MeanIntensity {
            get {
                return this.largestObjectColor1MeanIntensityField;
            }
            set {
                this.largestObjectColor1MeanIntensityField = value;
            }
        }
        
        public float LargestObjectColor1TotalIntegratedIntensity {
            get {
                return this.largestObjectColor1TotalIntegratedIntensityField;
            }
            set {
                this.largestObjectColor1TotalIntegratedIntensityField = value;
            }
        }
        
        public float LargestObjectColor2MeanIntensity {
            get {
                return this.largestObjectColor2MeanIntensityField;
            }
            set {
                this.largestObjectColor2MeanIntensityField = value;
            }
        }
        
        public float LargestObjectColor2TotalIntegratedIntensity {
            get {
                return this.largestObjectColor2TotalIntegratedIntensityField;
            }
            set {
                this.largestObjectColor2TotalIntegratedIntensityField = value;
            }
        }
        
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
            }
        }
        
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
        
        public float TotalArea_umSq {
            get {
                return this.totalArea_umSqField;
            }
            set {
                this.totalArea_umSqField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphColorChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private BasicColorObject[] objectsField;
        
        private SphColorMetrics metricsField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Labels {
            get {
                return this.labelsField;
            }
            set {
                this.labelsField = value;
            }
        }
        
        public ImageFileTypeCode LabelsFileType {
            get {
                return this.labelsFileTypeField;
            }
            set {
                this.labelsFileTypeField = value;
            }
        }
        
        public BasicColorObject[] Objects {
            get {
                return this.objectsField;
            }
            set {
                this.objectsField = value;
            }
        }
        
        public SphColorMetrics Metrics {
            get {
                return this.metricsField;
            }
            set {
                this.metricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class SphColorMetrics {
        
        private float meanIntensityField;
        
        private float totalIntegratedIntensityField;
        
        private int countField;
        
        private float largestObjectAreaField;
        
        private float meanEccentricityField;
        
        private float processedArea_umSqField;
        
        private float totalArea_umSqField;
        
        public float MeanIntensity {
            get {
                return this.meanIntensityField;
            }
            set {
                this.meanIntensityField = value;
            }
        }
        
        public float TotalIntegratedIntensity {
            get {
                return this.totalIntegratedIntensityField;
            }
            set {
                this.totalIntegratedIntensityField = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float LargestObjectArea {
            get {
                return this.largestObjectAreaField;
            }
            set {
                this.largestObjectAreaField = value;
            }
        }
        
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
            }
        }
        
        public float ProcessedArea_umSq {
            get {
                return this.processedArea_umSqField;
            }
            set {
                this.processedArea_umSqField = value;
            }
        }
        
        public float TotalArea_umSq {
            get {
                return this.totalArea_umSqField;
            }
            set {
                this.totalArea_umSqField = value;
            }
        }
    }
}
