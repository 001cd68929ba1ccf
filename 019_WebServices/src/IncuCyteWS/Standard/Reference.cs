using System;
using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace WebServices.IncuCyteWS.Standard {
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OnCanEditProcDefOperationCompleted(object arg) {
            if ((this.CanEditProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CanEditProcDefCompleted(this, new CanEditProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ImportCountProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public ImportBaProcDefResp ImportCountProcDef(BaProcDefState procDef, int importingUserID, string importFileName) {
            object[] results = this.Invoke("ImportCountProcDef", new object[] {
                        procDef,
                        importingUserID,
                        importFileName});
            return ((ImportBaProcDefResp)(results[0]));
        }
        
        public void ImportCountProcDefAsync(BaProcDefState procDef, int importingUserID, string importFileName) {
            this.ImportCountProcDefAsync(procDef, importingUserID, importFileName, null);
        }
        
        public void ImportCountProcDefAsync(BaProcDefState procDef, int importingUserID, string importFileName, object userState) {
            if ((this.ImportCountProcDefOperationCompleted == null)) {
                this.ImportCountProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportCountProcDefOperationCompleted);
            }
            this.InvokeAsync("ImportCountProcDef", new object[] {
                        procDef,
                        importingUserID,
                        importFileName}, this.ImportCountProcDefOperationCompleted, userState);
        }
        
        private void OnImportCountProcDefOperationCompleted(object arg) {
            if ((this.ImportCountProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportCountProcDefCompleted(this, new ImportCountProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCompatibleCountingProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetCompatibleBaProcDefsResp GetCompatibleCountingProcDefs(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            object[] results = this.Invoke("GetCompatibleCountingProcDefs", new object[] {
                        cubeID,
                        omc,
                        phase,
                        c1,
                        c2,
                        imageSize});
            return ((GetCompatibleBaProcDefsResp)(results[0]));
        }
        
        public void GetCompatibleCountingProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            this.GetCompatibleCountingProcDefsAsync(cubeID, omc, phase, c1, c2, imageSize, null);
        }
        
        public void GetCompatibleCountingProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize, object userState) {
            if ((this.GetCompatibleCountingProcDefsOperationCompleted == null)) {
                this.GetCompatibleCountingProcDefsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompatibleCountingProcDefsOperationCompleted);
            }
            this.InvokeAsync("GetCompatibleCountingProcDefs", new object[] {
                        cubeID,
                        omc,
                        phase,
                        c1,
                        c2,
                        imageSize}, this.GetCompatibleCountingProcDefsOperationCompleted, userState);
        }
        
        private void OnGetCompatibleCountingProcDefsOperationCompleted(object arg) {
            if ((this.GetCompatibleCountingProcDefsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompatibleCountingProcDefsCompleted(this, new GetCompatibleCountingProcDefsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingProcDefByID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetBaProcDefByIdResp GetCountingProcDefByID(int ID) {
            object[] results = this.Invoke("GetCountingProcDefByID", new object[] {
                        ID});
            return ((GetBaProcDefByIdResp)(results[0]));
        }
        
        public void GetCountingProcDefByIDAsync(int ID) {
            this.GetCountingProcDefByIDAsync(ID, null);
        }
        
        public void GetCountingProcDefByIDAsync(int ID, object userState) {
            if ((this.GetCountingProcDefByIDOperationCompleted == null)) {
                this.GetCountingProcDefByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingProcDefByIDOperationCompleted);
            }
            this.InvokeAsync("GetCountingProcDefByID", new object[] {
                        ID}, this.GetCountingProcDefByIDOperationCompleted, userState);
        }
        
        private void OnGetCountingProcDefByIDOperationCompleted(object arg) {
            if ((this.GetCountingProcDefByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingProcDefByIDCompleted(this, new GetCountingProcDefByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveCountingProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public RemoveBaProcDefResp RemoveCountingProcDef(int procDefID) {
            object[] results = this.Invoke("RemoveCountingProcDef", new object[] {
                        procDefID});
            return ((RemoveBaProcDefResp)(results[0]));
        }
        
        public void RemoveCountingProcDefAsync(int procDefID) {
            this.RemoveCountingProcDefAsync(procDefID, null);
        }
        
        public void RemoveCountingProcDefAsync(int procDefID, object userState) {
            if ((this.RemoveCountingProcDefOperationCompleted == null)) {
                this.RemoveCountingProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveCountingProcDefOperationCompleted);
            }
            this.InvokeAsync("RemoveCountingProcDef", new object[] {
                        procDefID}, this.RemoveCountingProcDefOperationCompleted, userState);
        }
        
        private void OnRemoveCountingProcDefOperationCompleted(object arg) {
            if ((this.RemoveCountingProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveCountingProcDefCompleted(this, new RemoveCountingProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class BaTaskResultState {
        
        private BaPhaseChannelTaskResultState phaseTaskResultField;
        
        private BaColorChannelTaskResultState color1TaskResultField;
        
        private ImageBytesAndFileTypeState c1BackgroundField;
        
        private uint[] c1BackgroundSubHistogramField;
        
        private BaColorChannelTaskResultState color2TaskResultField;
        
        private ImageBytesAndFileTypeState c2BackgroundField;
        
        private uint[] c2BackgroundSubHistogramField;
        
        private BaColorChannelTaskResultState crossChannelTaskResultField;
        
        private JobTaskStatusTypeCode statusField;
        
        public BaPhaseChannelTaskResultState PhaseTaskResult {
            get {
                return this.phaseTaskResultField;
            }
            set {
                this.phaseTaskResultField = value;
            }
        }
        
        public BaColorChannelTaskResultState Color1TaskResult {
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
        
        public BaColorChannelTaskResultState Color2TaskResult {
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
        
        public BaColorChannelTaskResultState CrossChannelTaskResult {
            get {
                return this.crossChannelTaskResultField;
            }
            set {
                this.crossChannelTaskResultField = value;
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
    public class BaPhaseChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private PhaseObject[] phaseObjectsField;
        
        private PhaseMetrics phaseMetricsField;
        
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
        
        public PhaseObject[] PhaseObjects {
            get {
                return this.phaseObjectsField;
            }
            set {
                this.phaseObjectsField = value;
            }
        }
        
        public PhaseMetrics PhaseMetrics {
            get {
                return this.phaseMetricsField;
            }
            set {
                this.phaseMetricsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class PhaseObject {
        
        private int indexField;
        
        private bool passedField;
        
        private float areaField;
        
        private float eccentricityField;
        
        private float meanEntropyField;
        
        private float meanBrightnessField;
        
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
        
        public float MeanEntropy {
            get {
                return this.meanEntropyField;
            }
            set {
                this.meanEntropyField = value;
            }
        }
        
        public float MeanBrightness {
            get {
                return this.meanBrightnessField;
            }
            set {
                this.meanBrightnessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoPhaseMetrics))]
    public class PhaseMetrics {
        
        private int countField;
        
        private float fitScoreField;
        
        private float confluence_PercentField;
        
        private float processedAreaField;
        
        private float meanEccentricityField;
        
        private float meanEntropyField;
        
        private float meanBrightnessField;
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float FitScore {
            get {
                return this.fitScoreField;
            }
            set {
                this.fitScoreField = value;
            }
        }
        
        public float Confluence_Percent {
            get {
                return this.confluence_PercentField;
            }
            set {
                this.confluence_PercentField = value;
            }
        }
        
        public float ProcessedArea {
            get {
                return this.processedAreaField;
            }
            set {
                this.processedAreaField = value;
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
        
        public float MeanEntropy {
            get {
                return this.meanEntropyField;
            }
            set {
                this.meanEntropyField = value;
            }
        }
        
        public float MeanBrightness {
            get {
                return this.meanBrightnessField;
            }
            set {
                this.meanBrightnessField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class BaColorChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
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
    public class BasicColorObject {
        
        private int indexField;
        
        private bool passedField;
        
        private float centroidXField;
        
        private float centroidYField;
        
        private float areaField;
        
        private float eccentricityField;
        
        private float integratedIntensityField;
        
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
        
        public float CentroidX {
            get {
                return this.centroidXField;
            }
            set {
                this.centroidXField = value;
            }
        }
        
        public float CentroidY {
            get {
                return this.centroidYField;
            }
            set {
                this.centroidYField = value;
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
        
        public float IntegratedIntensity {
            get {
                return this.integratedIntensityField;
            }
            set {
                this.integratedIntensityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChemoColorMetrics))]
    public class BasicColorMetrics {
        
        private int countField;
        
        private float confluence_PercentField;
        
        private float processedArea_umSqField;
        
        private float meanEccentricityField;
        
        private float meanIntensityField;
        
        private float totalIntegratedIntensity_auField;
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public float Confluence_Percent {
            get {
                return this.confluence_PercentField;
            }
            set {
                this.confluence_PercentField = value;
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
        
        public float MeanEccentricity {
            get {
                return this.meanEccentricityField;
            }
            set {
                this.meanEccentricityField = value;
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
        
        public float TotalIntegratedIntensity_au {
            get {
                return this.totalIntegratedIntensity_auField;
            }
            set {
                this.totalIntegratedIntensity_auField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public class ChemoTaskResultState {
        
        private ChemoPhaseChannelTaskResultState phaseTopTaskResultField;
        
        private ChemoPhaseChannelTaskResultState phaseBottomTaskResultField;
        
        private ChemoColorChannelTaskResultState color1TopTaskResultField;
        
        private ImageBytesAndFileTypeState c1TopBackgroundField;
        
        private uint[] c1TopHistogramField;
        
        private uint[] c1BottomHistogramField;
        
        private ChemoColorChannelTaskResultState color1BottomTaskResultField;
        
        private ChemoColorChannelTaskResultState color2TopTaskResultField;
        
        private ImageBytesAndFileTypeState c2TopBackgroundField;
        
        private uint[] c2TopHistogramField;
        
        private uint[] c2BottomHistogramField;
        
        private ChemoColorChannelTaskResultState color2BottomTaskResultField;
        
        private JobTaskStatusTypeCode statusField;
        
        public ChemoPhaseChannelTaskResultState PhaseTopTaskResult {
            get {
                return this.phaseTopTaskResultField;
            }
            set {
                this.phaseTopTaskResultField = value;
            }
        }
        
        public ChemoPhaseChannelTaskResultState PhaseBottomTaskResult {
            get {
                return this.phaseBottomTaskResultField;
            }
            set {
                this.phaseBottomTaskResultField = value;
            }
        }
        
        public ChemoColorChannelTaskResultState Color1TopTaskResult {
            get {
                return this.color1TopTaskResultField;
            }
            set {
                this.color1TopTaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C1TopBackground {
            get {
                return this.c1TopBackgroundField;
            }
            set {
                this.c1TopBackgroundField = value;
            }
        }
        
        public uint[] C1TopHistogram {
            get {
                return this.c1TopHistogramField;
            }
            set {
                this.c1TopHistogramField = value;
            }
        }
        
        public uint[] C1BottomHistogram {
            get {
                return this.c1BottomHistogramField;
            }
            set {
                this.c1BottomHistogramField = value;
            }
        }
        
        public ChemoColorChannelTaskResultState Color1BottomTaskResult {
            get {
                return this.color1BottomTaskResultField;
            }
            set {
                this.color1BottomTaskResultField = value;
            }
        }
        
        public ChemoColorChannelTaskResultState Color2TopTaskResult {
            get {
                return this.color2TopTaskResultField;
            }
            set {
                this.color2TopTaskResultField = value;
            }
        }
        
        public ImageBytesAndFileTypeState C2TopBackground {
            get {
                return this.c2TopBackgroundField;
            }
            set {
                this.c2TopBackgroundField = value;
            }
        }
        
        public uint[] C2TopHistogram {
            get {
                return this.c2TopHistogramField;
            }
            set {
                this.c2TopHistogramField = value;
            }
        }
        
        public uint[] C2BottomHistogram {
            get {
                return this.c2BottomHistogramField;
            }
            set {
                this.c2BottomHistogramField = value;
            }
        }
        
        public ChemoColorChannelTaskResultState Color2BottomTaskResult {
            get {
                return this.color2BottomTaskResultField;
            }
            set {
                this.color2BottomTaskResultField = value;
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
    public class ChemoPhaseChannelTaskResultState {
        
        private byte[] labelsField;
        
        private ImageFileTypeCode labelsFileTypeField;
        
        private PhaseObject[] phaseObjectsField;
        
        private PhaseMetrics phaseMetricsField;
        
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
        
        public PhaseObject[] PhaseObjects {
            get {
                return this.phaseObjectsField;
            }
            set {
                this.phaseObjectsField = value;
            }
        }
        
        public PhaseMetrics PhaseMetrics {
            get {
                return this.phaseMetricsField;
            }
            set {
                this.phaseMetricsField = value;
            }
        }
    }
}
