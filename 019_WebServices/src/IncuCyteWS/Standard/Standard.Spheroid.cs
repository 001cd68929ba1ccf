#pragma warning disable 1591

namespace WebServices.IncuCyteWS.Standard {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2556.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="StandardSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NtNeuriteTaskResultState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BaColorMetricSetState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageChannelState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VesselState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ViewableCalTestState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobWideSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageChannelCoreSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImpliedTypeVesselTypeState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobDetailsState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobTaskSpecState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcDefImageStackChipBaseState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcDefImageStackSetStateBase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcDefState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(JobState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(NtCellMaskTaskResultState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AngImageChannelTaskResultState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ImageInfoState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(object[]))]
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSphBrightFieldMaskPayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphBrightFieldMaskPayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor1MaskPayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor1MaskPayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor2MaskPayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor2MaskPayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSphTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewSphJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphBrightFieldMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor1MetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphColor2MetricsOperationCompleted;
        
        private void OnRemoveNtProcDefOperationCompleted(object arg) {
            if ((this.RemoveNtProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveNtProcDefCompleted(this, new RemoveNtProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphBrightFieldMaskPayload GetSphBrightFieldMaskPayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphBrightFieldMaskPayload", new object[] {
                        identifier});
            return ((GenericWebServiceRespOfSphBrightFieldMaskPayload)(results[0]));
        }
        
        public void GetSphBrightFieldMaskPayloadAsync(JobTaskIdentifierState identifier) {
            this.GetSphBrightFieldMaskPayloadAsync(identifier, null);
        }
        
        public void GetSphBrightFieldMaskPayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphBrightFieldMaskPayloadOperationCompleted == null)) {
                this.GetSphBrightFieldMaskPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphBrightFieldMaskPayloadOperationCompleted);
            }
            this.InvokeAsync("GetSphBrightFieldMaskPayload", new object[] {
                        identifier}, this.GetSphBrightFieldMaskPayloadOperationCompleted, userState);
        }
        
        private void OnGetSphBrightFieldMaskPayloadOperationCompleted(object arg) {
            if ((this.GetSphBrightFieldMaskPayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphBrightFieldMaskPayloadCompleted(this, new GetSphBrightFieldMaskPayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphBrightFieldMaskPayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphBrightFieldMaskPayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetSphBrightFieldMaskPayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetSphBrightFieldMaskPayloadLiteAsync(identifier, null);
        }
        
        public void GetSphBrightFieldMaskPayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphBrightFieldMaskPayloadLiteOperationCompleted == null)) {
                this.GetSphBrightFieldMaskPayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphBrightFieldMaskPayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetSphBrightFieldMaskPayloadLite", new object[] {
                        identifier}, this.GetSphBrightFieldMaskPayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetSphBrightFieldMaskPayloadLiteOperationCompleted(object arg) {
            if ((this.GetSphBrightFieldMaskPayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphBrightFieldMaskPayloadLiteCompleted(this, new GetSphBrightFieldMaskPayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1MaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphColorMaskPayload GetSphColor1MaskPayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphColor1MaskPayload", new object[] {
                        identifier});
            return ((GenericWebServiceRespOfSphColorMaskPayload)(results[0]));
        }
        
        public void GetSphColor1MaskPayloadAsync(JobTaskIdentifierState identifier) {
            this.GetSphColor1MaskPayloadAsync(identifier, null);
        }
        
        public void GetSphColor1MaskPayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphColor1MaskPayloadOperationCompleted == null)) {
                this.GetSphColor1MaskPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor1MaskPayloadOperationCompleted);
            }
            this.InvokeAsync("GetSphColor1MaskPayload", new object[] {
                        identifier}, this.GetSphColor1MaskPayloadOperationCompleted, userState);
        }
        
        private void OnGetSphColor1MaskPayloadOperationCompleted(object arg) {
            if ((this.GetSphColor1MaskPayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor1MaskPayloadCompleted(this, new GetSphColor1MaskPayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1MaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphColor1MaskPayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphColor1MaskPayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetSphColor1MaskPayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetSphColor1MaskPayloadLiteAsync(identifier, null);
        }
        
        public void GetSphColor1MaskPayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphColor1MaskPayloadLiteOperationCompleted == null)) {
                this.GetSphColor1MaskPayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor1MaskPayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetSphColor1MaskPayloadLite", new object[] {
                        identifier}, this.GetSphColor1MaskPayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetSphColor1MaskPayloadLiteOperationCompleted(object arg) {
            if ((this.GetSphColor1MaskPayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor1MaskPayloadLiteCompleted(this, new GetSphColor1MaskPayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2MaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphColorMaskPayload GetSphColor2MaskPayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphColor2MaskPayload", new object[] {
                        identifier});
            return ((GenericWebServiceRespOfSphColorMaskPayload)(results[0]));
        }
        
        public void GetSphColor2MaskPayloadAsync(JobTaskIdentifierState identifier) {
            this.GetSphColor2MaskPayloadAsync(identifier, null);
        }
        
        public void GetSphColor2MaskPayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphColor2MaskPayloadOperationCompleted == null)) {
                this.GetSphColor2MaskPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor2MaskPayloadOperationCompleted);
            }
            this.InvokeAsync("GetSphColor2MaskPayload", new object[] {
                        identifier}, this.GetSphColor2MaskPayloadOperationCompleted, userState);
        }
        
        private void OnGetSphColor2MaskPayloadOperationCompleted(object arg) {
            if ((this.GetSphColor2MaskPayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor2MaskPayloadCompleted(this, new GetSphColor2MaskPayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2MaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSphColor2MaskPayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetSphColor2MaskPayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetSphColor2MaskPayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetSphColor2MaskPayloadLiteAsync(identifier, null);
        }
        
        public void GetSphColor2MaskPayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetSphColor2MaskPayloadLiteOperationCompleted == null)) {
                this.GetSphColor2MaskPayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor2MaskPayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetSphColor2MaskPayloadLite", new object[] {
                        identifier}, this.GetSphColor2MaskPayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetSphColor2MaskPayloadLiteOperationCompleted(object arg) {
            if ((this.GetSphColor2MaskPayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor2MaskPayloadLiteCompleted(this, new GetSphColor2MaskPayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphJobState GetSphJob(int jobID) {
            object[] results = this.Invoke("GetSphJob", new object[] {
                        jobID});
            return ((GenericWebServiceRespOfSphJobState)(results[0]));
        }
        
        public void GetSphJobAsync(int jobID) {
            this.GetSphJobAsync(jobID, null);
        }
        
        public void GetSphJobAsync(int jobID, object userState) {
            if ((this.GetSphJobOperationCompleted == null)) {
                this.GetSphJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphJobOperationCompleted);
            }
            this.InvokeAsync("GetSphJob", new object[] {
                        jobID}, this.GetSphJobOperationCompleted, userState);
        }
        
        private void OnGetSphJobOperationCompleted(object arg) {
            if ((this.GetSphJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphJobCompleted(this, new GetSphJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveSphTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebServicesResponse SaveSphTaskResult(int jobID, SphTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            object[] results = this.Invoke("SaveSphTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration});
            return ((WebServicesResponse)(results[0]));
        }
        
        public void SaveSphTaskResultAsync(int jobID, SphTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            this.SaveSphTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        }
        
        public void SaveSphTaskResultAsync(int jobID, SphTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            if ((this.SaveSphTaskResultOperationCompleted == null)) {
                this.SaveSphTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveSphTaskResultOperationCompleted);
            }
            this.InvokeAsync("SaveSphTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration}, this.SaveSphTaskResultOperationCompleted, userState);
        }
        
        private void OnSaveSphTaskResultOperationCompleted(object arg) {
            if ((this.SaveSphTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveSphTaskResultCompleted(this, new SaveSphTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewSphJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfInt32 AddNewSphJob(NewJob newJob) {
            object[] results = this.Invoke("AddNewSphJob", new object[] {
                        newJob});
            return ((GenericWebServiceRespOfInt32)(results[0]));
        }
        
        public void AddNewSphJobAsync(NewJob newJob) {
            this.AddNewSphJobAsync(newJob, null);
        }
        
        public void AddNewSphJobAsync(NewJob newJob, object userState) {
            if ((this.AddNewSphJobOperationCompleted == null)) {
                this.AddNewSphJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewSphJobOperationCompleted);
            }
            this.InvokeAsync("AddNewSphJob", new object[] {
                        newJob}, this.AddNewSphJobOperationCompleted, userState);
        }
        
        private void OnAddNewSphJobOperationCompleted(object arg) {
            if ((this.AddNewSphJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewSphJobCompleted(this, new AddNewSphJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphJobDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphJobDetailsState GetSphJobDetails(int jobID) {
            object[] results = this.Invoke("GetSphJobDetails", new object[] {
                        jobID});
            return ((GenericWebServiceRespOfSphJobDetailsState)(results[0]));
        }
        
        public void GetSphJobDetailsAsync(int jobID) {
            this.GetSphJobDetailsAsync(jobID, null);
        }
        
        public void GetSphJobDetailsAsync(int jobID, object userState) {
            if ((this.GetSphJobDetailsOperationCompleted == null)) {
                this.GetSphJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphJobDetailsOperationCompleted);
            }
            this.InvokeAsync("GetSphJobDetails", new object[] {
                        jobID}, this.GetSphJobDetailsOperationCompleted, userState);
        }
        
        private void OnGetSphJobDetailsOperationCompleted(object arg) {
            if ((this.GetSphJobDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphJobDetailsCompleted(this, new GetSphJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphJobWideSpec", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfSphJobWideSpecState GetSphJobWideSpec(int jobID) {
            object[] results = this.Invoke("GetSphJobWideSpec", new object[] {
                        jobID});
            return ((GenericWebServiceRespOfSphJobWideSpecState)(results[0]));
        }
        
        public void GetSphJobWideSpecAsync(int jobID) {
            this.GetSphJobWideSpecAsync(jobID, null);
        }
        
        public void GetSphJobWideSpecAsync(int jobID, object userState) {
            if ((this.GetSphJobWideSpecOperationCompleted == null)) {
                this.GetSphJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphJobWideSpecOperationCompleted);
            }
            this.InvokeAsync("GetSphJobWideSpec", new object[] {
                        jobID}, this.GetSphJobWideSpecOperationCompleted, userState);
        }
        
        private void OnGetSphJobWideSpecOperationCompleted(object arg) {
            if ((this.GetSphJobWideSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphJobWideSpecCompleted(this, new GetSphJobWideSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphBrightFieldMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState GetSphBrightFieldMetrics(int jobID, System.DateTime scanDateTime) {
            object[] results = this.Invoke("GetSphBrightFieldMetrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GenericWebServiceRespOfArrayOfSphBrightFieldMetricSetState)(results[0]));
        }
        
        public void GetSphBrightFieldMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetSphBrightFieldMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetSphBrightFieldMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetSphBrightFieldMetricsOperationCompleted == null)) {
                this.GetSphBrightFieldMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphBrightFieldMetricsOperationCompleted);
            }
            this.InvokeAsync("GetSphBrightFieldMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetSphBrightFieldMetricsOperationCompleted, userState);
        }
        
        private void OnGetSphBrightFieldMetricsOperationCompleted(object arg) {
            if ((this.GetSphBrightFieldMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphBrightFieldMetricsCompleted(this, new GetSphBrightFieldMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor1Metrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState GetSphColor1Metrics(int jobID, System.DateTime scanDateTime) {
            object[] results = this.Invoke("GetSphColor1Metrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GenericWebServiceRespOfArrayOfSphColorMetricSetState)(results[0]));
        }
        
        public void GetSphColor1MetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetSphColor1MetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetSphColor1MetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetSphColor1MetricsOperationCompleted == null)) {
                this.GetSphColor1MetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor1MetricsOperationCompleted);
            }
            this.InvokeAsync("GetSphColor1Metrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetSphColor1MetricsOperationCompleted, userState);
        }
        
        private void OnGetSphColor1MetricsOperationCompleted(object arg) {
            if ((this.GetSphColor1MetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor1MetricsCompleted(this, new GetSphColor1MetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSphColor2Metrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSphColorMetricSetState GetSphColor2Metrics(int jobID, System.DateTime scanDateTime) {
            object[] results = this.Invoke("GetSphColor2Metrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GenericWebServiceRespOfArrayOfSphColorMetricSetState)(results[0]));
        }
        
        public void GetSphColor2MetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetSphColor2MetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetSphColor2MetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetSphColor2MetricsOperationCompleted == null)) {
                this.GetSphColor2MetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSphColor2MetricsOperationCompleted);
            }
            this.InvokeAsync("GetSphColor2Metrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetSphColor2MetricsOperationCompleted, userState);
        }
        
        private void OnGetSphColor2MetricsOperationCompleted(object arg) {
            if ((this.GetSphColor2MetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSphColor2MetricsCompleted(this, new GetSphColor2MetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
