namespace WebServices.IncuCyteWS.Standard {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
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
        private System.Threading.SendOrPostCallback AllScanDaysOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllScanTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllJobScanDateTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselScanTimesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTimeRangeScanPatternsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReferenceScanLayoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoesScanExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback ScansExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanUltraLightOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDocumentationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanVesselOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanVesselForAlysJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselUnmixOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSearchVesselOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLatestDeviceTemperatureOperationCompleted;
        
        /// <remarks/>
        public void AllScanDaysAsync(int year, int month) {
            this.AllScanDaysAsync(year, month, null);
        }

        public void AllScanDaysAsync(int year, int month, object userState)
        {
            if ((this.AllScanDaysOperationCompleted == null))
            {
                this.AllScanDaysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllScanDaysOperationCompleted);
            }
            this.InvokeAsync("AllScanDays", new object[] {
                        year,
                        month}, this.AllScanDaysOperationCompleted, userState);
        }

        private void OnAllScanDaysOperationCompleted(object arg)
        {
            if ((this.AllScanDaysCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllScanDaysCompleted(this, new AllScanDaysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllScanTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllScanTimesResp AllScanTimes(int year, int month, int day) {
            object[] results = this.Invoke("AllScanTimes", new object[] {
                        year,
                        month,
                        day});
            return ((AllScanTimesResp)(results[0]));
        }

        /// <remarks/>
        public void AllScanTimesAsync(int year, int month, int day) {
            this.AllScanTimesAsync(year, month, day, null);
        }

        public void AllScanTimesAsync(int year, int month, int day, object userState)
        {
            if ((this.AllScanTimesOperationCompleted == null))
            {
                this.AllScanTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllScanTimesOperationCompleted);
            }
            this.InvokeAsync("AllScanTimes", new object[] {
                        year,
                        month,
                        day}, this.AllScanTimesOperationCompleted, userState);
        }

        private void OnAllScanTimesOperationCompleted(object arg)
        {
            if ((this.AllScanTimesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllScanTimesCompleted(this, new AllScanTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AllJobScanDateTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AllJobScanDateTimesResp AllJobScanDateTimes(int alysJobId) {
            object[] results = this.Invoke("AllJobScanDateTimes", new object[] {
                        alysJobId});
            return ((AllJobScanDateTimesResp)(results[0]));
        }

        /// <remarks/>
        public void AllJobScanDateTimesAsync(int alysJobId) {
            this.AllJobScanDateTimesAsync(alysJobId, null);
        }

        public void AllJobScanDateTimesAsync(int alysJobId, object userState)
        {
            if ((this.AllJobScanDateTimesOperationCompleted == null))
            {
                this.AllJobScanDateTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllJobScanDateTimesOperationCompleted);
            }
            this.InvokeAsync("AllJobScanDateTimes", new object[] {
                        alysJobId}, this.AllJobScanDateTimesOperationCompleted, userState);
        }

        private void OnAllJobScanDateTimesOperationCompleted(object arg)
        {
            if ((this.AllJobScanDateTimesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllJobScanDateTimesCompleted(this, new AllJobScanDateTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselScanTimes", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselScanTimesResp GetVesselScanTimes(int vesselID) {
            object[] results = this.Invoke("GetVesselScanTimes", new object[] {
                        vesselID});
            return ((GetVesselScanTimesResp)(results[0]));
        }

        /// <remarks/>
        public void GetVesselScanTimesAsync(int vesselID) {
            this.GetVesselScanTimesAsync(vesselID, null);
        }

        public void GetVesselScanTimesAsync(int vesselID, object userState)
        {
            if ((this.GetVesselScanTimesOperationCompleted == null))
            {
                this.GetVesselScanTimesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVesselScanTimesOperationCompleted);
            }
            this.InvokeAsync("GetVesselScanTimes", new object[] {
                        vesselID}, this.GetVesselScanTimesOperationCompleted, userState);
        }

        private void OnGetVesselScanTimesOperationCompleted(object arg)
        {
            if ((this.GetVesselScanTimesCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVesselScanTimesCompleted(this, new GetVesselScanTimesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetTimeRangeScanPatterns", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTimeRangeScanPatternsResp GetTimeRangeScanPatterns(int vesselId) {
            object[] results = this.Invoke("GetTimeRangeScanPatterns", new object[] {
                        vesselId});
            return ((GetTimeRangeScanPatternsResp)(results[0]));
        }

        /// <remarks/>
        public void GetTimeRangeScanPatternsAsync(int vesselId) {
            this.GetTimeRangeScanPatternsAsync(vesselId, null);
        }

        public void GetTimeRangeScanPatternsAsync(int vesselId, object userState)
        {
            if ((this.GetTimeRangeScanPatternsOperationCompleted == null))
            {
                this.GetTimeRangeScanPatternsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTimeRangeScanPatternsOperationCompleted);
            }
            this.InvokeAsync("GetTimeRangeScanPatterns", new object[] {
                        vesselId}, this.GetTimeRangeScanPatternsOperationCompleted, userState);
        }

        private void OnGetTimeRangeScanPatternsOperationCompleted(object arg)
        {
            if ((this.GetTimeRangeScanPatternsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTimeRangeScanPatternsCompleted(this, new GetTimeRangeScanPatternsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScan", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetScanResp GetScan(System.DateTime dt) {
            object[] results = this.Invoke("GetScan", new object[] {
                        dt});
            return ((GetScanResp)(results[0]));
        }

        /// <remarks/>
        public void GetScanAsync(System.DateTime dt) {
            this.GetScanAsync(dt, null);
        }

        public void GetScanAsync(System.DateTime dt, object userState)
        {
            if ((this.GetScanOperationCompleted == null))
            {
                this.GetScanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScanOperationCompleted);
            }
            this.InvokeAsync("GetScan", new object[] {
                        dt}, this.GetScanOperationCompleted, userState);
        }

        private void OnGetScanOperationCompleted(object arg)
        {
            if ((this.GetScanCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScanCompleted(this, new GetScanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetReferenceScanLayout", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetReferenceScanLayoutResp GetReferenceScanLayout(int scanLayoutID) {
            object[] results = this.Invoke("GetReferenceScanLayout", new object[] {
                        scanLayoutID});
            return ((GetReferenceScanLayoutResp)(results[0]));
        }

        /// <remarks/>
        public void GetReferenceScanLayoutAsync(int scanLayoutID) {
            this.GetReferenceScanLayoutAsync(scanLayoutID, null);
        }

        public void GetReferenceScanLayoutAsync(int scanLayoutID, object userState)
        {
            if ((this.GetReferenceScanLayoutOperationCompleted == null))
            {
                this.GetReferenceScanLayoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetReferenceScanLayoutOperationCompleted);
            }
            this.InvokeAsync("GetReferenceScanLayout", new object[] {
                        scanLayoutID}, this.GetReferenceScanLayoutOperationCompleted, userState);
        }

        private void OnGetReferenceScanLayoutOperationCompleted(object arg)
        {
            if ((this.GetReferenceScanLayoutCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetReferenceScanLayoutCompleted(this, new GetReferenceScanLayoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/DoesScanExist", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoesScanExistResp DoesScanExist(System.DateTime dt) {
            object[] results = this.Invoke("DoesScanExist", new object[] {
                        dt});
            return ((DoesScanExistResp)(results[0]));
        }

        /// <remarks/>
        public void DoesScanExistAsync(System.DateTime dt) {
            this.DoesScanExistAsync(dt, null);
        }

        public void DoesScanExistAsync(System.DateTime dt, object userState)
        {
            if ((this.DoesScanExistOperationCompleted == null))
            {
                this.DoesScanExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoesScanExistOperationCompleted);
            }
            this.InvokeAsync("DoesScanExist", new object[] {
                        dt}, this.DoesScanExistOperationCompleted, userState);
        }

        private void OnDoesScanExistOperationCompleted(object arg)
        {
            if ((this.DoesScanExistCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoesScanExistCompleted(this, new DoesScanExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ScansExist", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ScansExistResp ScansExist() {
            object[] results = this.Invoke("ScansExist", new object[0]);
            return ((ScansExistResp)(results[0]));
        }

        /// <remarks/>
        public void ScansExistAsync() {
            this.ScansExistAsync(null);
        }

        public void ScansExistAsync(object userState)
        {
            if ((this.ScansExistOperationCompleted == null))
            {
                this.ScansExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScansExistOperationCompleted);
            }
            this.InvokeAsync("ScansExist", new object[0], this.ScansExistOperationCompleted, userState);
        }

        private void OnScansExistOperationCompleted(object arg)
        {
            if ((this.ScansExistCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScansExistCompleted(this, new ScansExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanUltraLight", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetScanUltraLightResp GetScanUltraLight(System.DateTime dt) {
            object[] results = this.Invoke("GetScanUltraLight", new object[] {
                        dt});
            return ((GetScanUltraLightResp)(results[0]));
        }

        /// <remarks/>
        public void GetScanUltraLightAsync(System.DateTime dt) {
            this.GetScanUltraLightAsync(dt, null);
        }

        public void GetScanUltraLightAsync(System.DateTime dt, object userState)
        {
            if ((this.GetScanUltraLightOperationCompleted == null))
            {
                this.GetScanUltraLightOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScanUltraLightOperationCompleted);
            }
            this.InvokeAsync("GetScanUltraLight", new object[] {
                        dt}, this.GetScanUltraLightOperationCompleted, userState);
        }

        private void OnGetScanUltraLightOperationCompleted(object arg)
        {
            if ((this.GetScanUltraLightCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScanUltraLightCompleted(this, new GetScanUltraLightCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateDocumentation", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateDocumentationResp UpdateDocumentation(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline) {
            object[] results = this.Invoke("UpdateDocumentation", new object[] {
                        theUpdate,
                        theUpdateBaseline});
            return ((UpdateDocumentationResp)(results[0]));
        }

        /// <remarks/>
        public void UpdateDocumentationAsync(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline) {
            this.UpdateDocumentationAsync(theUpdate, theUpdateBaseline, null);
        }

        public void UpdateDocumentationAsync(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline, object userState)
        {
            if ((this.UpdateDocumentationOperationCompleted == null))
            {
                this.UpdateDocumentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDocumentationOperationCompleted);
            }
            this.InvokeAsync("UpdateDocumentation", new object[] {
                        theUpdate,
                        theUpdateBaseline}, this.UpdateDocumentationOperationCompleted, userState);
        }

        private void OnUpdateDocumentationOperationCompleted(object arg)
        {
            if ((this.UpdateDocumentationCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDocumentationCompleted(this, new UpdateDocumentationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfScanVesselState GetScanVessel(int vesselID, System.DateTime dt, bool includeDiagnosticMetrics) {
            object[] results = this.Invoke("GetScanVessel", new object[] {
                        vesselID,
                        dt,
                        includeDiagnosticMetrics});
            return ((GenericWebServiceRespOfScanVesselState)(results[0]));
        }

        /// <remarks/>
        public void GetScanVesselAsync(int vesselID, System.DateTime dt, bool includeDiagnosticMetrics) {
            this.GetScanVesselAsync(vesselID, dt, includeDiagnosticMetrics, null);
        }

        public void GetScanVesselAsync(int vesselID, System.DateTime dt, bool includeDiagnosticMetrics, object userState)
        {
            if ((this.GetScanVesselOperationCompleted == null))
            {
                this.GetScanVesselOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScanVesselOperationCompleted);
            }
            this.InvokeAsync("GetScanVessel", new object[] {
                        vesselID,
                        dt,
                        includeDiagnosticMetrics}, this.GetScanVesselOperationCompleted, userState);
        }

        private void OnGetScanVesselOperationCompleted(object arg)
        {
            if ((this.GetScanVesselCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScanVesselCompleted(this, new GetScanVesselCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScanVesselForAlysJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfScanVesselState GetScanVesselForAlysJob(int vesselID, bool includeDiagnosticMetrics, int jobID) {
            object[] results = this.Invoke("GetScanVesselForAlysJob", new object[] {
                        vesselID,
                        includeDiagnosticMetrics,
                        jobID});
            return ((GenericWebServiceRespOfScanVesselState)(results[0]));
        }

        /// <remarks/>
        public void GetScanVesselForAlysJobAsync(int vesselID, bool includeDiagnosticMetrics, int jobID) {
            this.GetScanVesselForAlysJobAsync(vesselID, includeDiagnosticMetrics, jobID, null);
        }

        public void GetScanVesselForAlysJobAsync(int vesselID, bool includeDiagnosticMetrics, int jobID, object userState)
        {
            if ((this.GetScanVesselForAlysJobOperationCompleted == null))
            {
                this.GetScanVesselForAlysJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScanVesselForAlysJobOperationCompleted);
            }
            this.InvokeAsync("GetScanVesselForAlysJob", new object[] {
                        vesselID,
                        includeDiagnosticMetrics,
                        jobID}, this.GetScanVesselForAlysJobOperationCompleted, userState);
        }

        private void OnGetScanVesselForAlysJobOperationCompleted(object arg)
        {
            if ((this.GetScanVesselForAlysJobCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScanVesselForAlysJobCompleted(this, new GetScanVesselForAlysJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetVesselUnmix", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselUnmixResp GetVesselUnmix(int vesselID) {
            object[] results = this.Invoke("GetVesselUnmix", new object[] {
                        vesselID});
            return ((GetVesselUnmixResp)(results[0]));
        }

        /// <remarks/>
        public void GetVesselUnmixAsync(int vesselID) {
            this.GetVesselUnmixAsync(vesselID, null);
        }

        public void GetVesselUnmixAsync(int vesselID, object userState)
        {
            if ((this.GetVesselUnmixOperationCompleted == null))
            {
                this.GetVesselUnmixOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVesselUnmixOperationCompleted);
            }
            this.InvokeAsync("GetVesselUnmix", new object[] {
                        vesselID}, this.GetVesselUnmixOperationCompleted, userState);
        }

        private void OnGetVesselUnmixOperationCompleted(object arg)
        {
            if ((this.GetVesselUnmixCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetVesselUnmixCompleted(this, new GetVesselUnmixCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSearchVessel", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSearchVesselResp GetSearchVessel(int vesselID) {
            object[] results = this.Invoke("GetSearchVessel", new object[] {
                        vesselID});
            return ((GetSearchVesselResp)(results[0]));
        }

        /// <remarks/>
        public void GetSearchVesselAsync(int vesselID) {
            this.GetSearchVesselAsync(vesselID, null);
        }

        public void GetSearchVesselAsync(int vesselID, object userState)
        {
            if ((this.GetSearchVesselOperationCompleted == null))
            {
                this.GetSearchVesselOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSearchVesselOperationCompleted);
            }
            this.InvokeAsync("GetSearchVessel", new object[] {
                        vesselID}, this.GetSearchVesselOperationCompleted, userState);
        }

        private void OnGetSearchVesselOperationCompleted(object arg)
        {
            if ((this.GetSearchVesselCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSearchVesselCompleted(this, new GetSearchVesselCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetLatestDeviceTemperature", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetLatestDeviceTemperatureResp GetLatestDeviceTemperature() {
            object[] results = this.Invoke("GetLatestDeviceTemperature", new object[0]);
            return ((GetLatestDeviceTemperatureResp)(results[0]));
        }

        /// <remarks/>
        public void GetLatestDeviceTemperatureAsync() {
            this.GetLatestDeviceTemperatureAsync(null);
        }

        public void GetLatestDeviceTemperatureAsync(object userState)
        {
            if ((this.GetLatestDeviceTemperatureOperationCompleted == null))
            {
                this.GetLatestDeviceTemperatureOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestDeviceTemperatureOperationCompleted);
            }
            this.InvokeAsync("GetLatestDeviceTemperature", new object[0], this.GetLatestDeviceTemperatureOperationCompleted, userState);
        }

        private void OnGetLatestDeviceTemperatureOperationCompleted(object arg)
        {
            if ((this.GetLatestDeviceTemperatureCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestDeviceTemperatureCompleted(this, new GetLatestDeviceTemperatureCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDeviceTemperatures", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceTemperaturesResp GetDeviceTemperatures(System.DateTime start, System.DateTime end) {
            object[] results = this.Invoke("GetDeviceTemperatures", new object[] {
                        start,
                        end});
            return ((GetDeviceTemperaturesResp)(results[0]));
        }

        /// <remarks/>
        public void GetDeviceTemperaturesAsync(System.DateTime start, System.DateTime end) {
            this.GetDeviceTemperaturesAsync(start, end, null);
        }
    }
}
