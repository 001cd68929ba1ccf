#pragma warning disable 1591

namespace Solletra.IncuCyte.Client.ArchiveJobWebServices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.2558.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ArchiveJobsSoap", Namespace="http://archive-service.example/IncuCyteWS/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArchiveJobTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StartStopErrorState))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArchEstTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WebServicesResponse))]
    public class ArchiveJobs : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetArchEstPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFilteredArchEstPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback EstimateIncuCyteDbArchSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EstimateIncuCyteDbFilteredArchSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EstimateAllScanDirArchSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EstimateScanVesselArchSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback EstimateAlysJobArchSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsDirInArchiveOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewArchiveJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewArchiveJobFilterableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback StartCreateIncuCyteDbTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCreateIncuCyteDbTaskReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkCopyIncuCyteDbTaskStartedOperationCompleted;
        
        private System.Threading.SendOrPostCallback FailCreateIncuCyteDbTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyIncuCyteDbTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoCopyLicenseFilesTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyLicenseFilesTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopyScanDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyScanDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopyScanVesselDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyScanVesselDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopyPlateMapTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyPlateMapTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopyJobScanDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyJobScanDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopySwimDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopySwimDirTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNextCopyJobDbTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCopyJobDbTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStatusArchivingVesselsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStatusArchivingAnalysisJobsOperationCompleted;
        
        private System.Threading.SendOrPostCallback FinalizeArchiveJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteViaClientArchiveJobForClosedProcessorOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveJobReportOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveJobTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoesDeviceDirExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoCreateCopyCreationLogTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CompleteCreateCopyCreationLogTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchJobStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserInitiatedDeleteArchiveJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback ShouldCleanupAfterArchiveJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback AreThereCurrentViaClientJobsRunningOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateProcessorStartedLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateProcessorResumedLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback VirtualDriveAvailableBytesGreatEnoughOperationCompleted;
        
        private System.Threading.SendOrPostCallback CleanUpStagingDirectoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllowsDemoArchiveCreationOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        protected override System.Net.WebRequest GetWebRequest(Uri uri)
        {
            System.Net.HttpWebRequest ret = (System.Net.HttpWebRequest)base.GetWebRequest(uri);
            ret.Headers.Add("Accept-Encoding", "gzip, deflate");
            return ret;
        }

        protected override System.Net.WebResponse GetWebResponse(System.Net.WebRequest request)
        {
            return new Solletra.IncuCyte.Client.WebServices.HttpWebResponseDecompressed(request);
        }

        public ArchiveJobs() {
            this.Url = global::Solletra.IncuCyte.Client.Properties.Settings.Default.Solletra_IncuCyte_Client_ArchiveJobWebServices_ArchiveJobs;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetArchEstPlanCompletedEventHandler GetArchEstPlanCompleted;
        
        public event GetFilteredArchEstPlanCompletedEventHandler GetFilteredArchEstPlanCompleted;
        
        public event EstimateIncuCyteDbArchSizeCompletedEventHandler EstimateIncuCyteDbArchSizeCompleted;
        
        public event EstimateIncuCyteDbFilteredArchSizeCompletedEventHandler EstimateIncuCyteDbFilteredArchSizeCompleted;
        
        public event EstimateAllScanDirArchSizeCompletedEventHandler EstimateAllScanDirArchSizeCompleted;
        
        public event EstimateScanVesselArchSizeCompletedEventHandler EstimateScanVesselArchSizeCompleted;
        
        public event EstimateAlysJobArchSizeCompletedEventHandler EstimateAlysJobArchSizeCompleted;
        
        public event IsDirInArchiveCompletedEventHandler IsDirInArchiveCompleted;
        
        public event AddNewArchiveJobCompletedEventHandler AddNewArchiveJobCompleted;
        
        public event AddNewArchiveJobFilterableCompletedEventHandler AddNewArchiveJobFilterableCompleted;
        
        public event GetArchiveJobWideSpecCompletedEventHandler GetArchiveJobWideSpecCompleted;
        
        public event StartCreateIncuCyteDbTaskCompletedEventHandler StartCreateIncuCyteDbTaskCompleted;
        
        public event GetCreateIncuCyteDbTaskReportCompletedEventHandler GetCreateIncuCyteDbTaskReportCompleted;
        
        public event MarkCopyIncuCyteDbTaskStartedCompletedEventHandler MarkCopyIncuCyteDbTaskStartedCompleted;
        
        public event FailCreateIncuCyteDbTaskCompletedEventHandler FailCreateIncuCyteDbTaskCompleted;
        
        public event CompleteCopyIncuCyteDbTaskCompletedEventHandler CompleteCopyIncuCyteDbTaskCompleted;
        
        public event DoCopyLicenseFilesTaskCompletedEventHandler DoCopyLicenseFilesTaskCompleted;
        
        public event CompleteCopyLicenseFilesTaskCompletedEventHandler CompleteCopyLicenseFilesTaskCompleted;
        
        public event GetNextCopyScanDirTaskCompletedEventHandler GetNextCopyScanDirTaskCompleted;
        
        public event CompleteCopyScanDirTaskCompletedEventHandler CompleteCopyScanDirTaskCompleted;
        
        public event GetNextCopyScanVesselDirTaskCompletedEventHandler GetNextCopyScanVesselDirTaskCompleted;
        
        public event CompleteCopyScanVesselDirTaskCompletedEventHandler CompleteCopyScanVesselDirTaskCompleted;
        
        public event GetNextCopyPlateMapTaskCompletedEventHandler GetNextCopyPlateMapTaskCompleted;
        
        public event CompleteCopyPlateMapTaskCompletedEventHandler CompleteCopyPlateMapTaskCompleted;
        
        public event GetNextCopyJobScanDirTaskCompletedEventHandler GetNextCopyJobScanDirTaskCompleted;
        
        public event CompleteCopyJobScanDirTaskCompletedEventHandler CompleteCopyJobScanDirTaskCompleted;
        
        public event GetNextCopySwimDirTaskCompletedEventHandler GetNextCopySwimDirTaskCompleted;
        
        public event CompleteCopySwimDirTaskCompletedEventHandler CompleteCopySwimDirTaskCompleted;
        
        public event GetNextCopyJobDbTaskCompletedEventHandler GetNextCopyJobDbTaskCompleted;
        
        public event CompleteCopyJobDbTaskCompletedEventHandler CompleteCopyJobDbTaskCompleted;
        
        public event SetStatusArchivingVesselsCompletedEventHandler SetStatusArchivingVesselsCompleted;
        
        public event SetStatusArchivingAnalysisJobsCompletedEventHandler SetStatusArchivingAnalysisJobsCompleted;
        
        public event FinalizeArchiveJobCompletedEventHandler FinalizeArchiveJobCompleted;
        
        public event DeleteViaClientArchiveJobForClosedProcessorCompletedEventHandler DeleteViaClientArchiveJobForClosedProcessorCompleted;
        
        public event GetArchiveJobReportCompletedEventHandler GetArchiveJobReportCompleted;
        
        public event GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventHandler GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompleted;
        
        public event GetArchiveJobTypeCompletedEventHandler GetArchiveJobTypeCompleted;
        
        public event DoesDeviceDirExistCompletedEventHandler DoesDeviceDirExistCompleted;
        
        public event DoCreateCopyCreationLogTaskCompletedEventHandler DoCreateCopyCreationLogTaskCompleted;
        
        public event CompleteCreateCopyCreationLogTaskCompletedEventHandler CompleteCreateCopyCreationLogTaskCompleted;
        
        public event GetArchJobStatusesCompletedEventHandler GetArchJobStatusesCompleted;
        
        public event UserInitiatedDeleteArchiveJobCompletedEventHandler UserInitiatedDeleteArchiveJobCompleted;
        
        public event ShouldCleanupAfterArchiveJobCompletedEventHandler ShouldCleanupAfterArchiveJobCompleted;
        
        public event AreThereCurrentViaClientJobsRunningCompletedEventHandler AreThereCurrentViaClientJobsRunningCompleted;
        
        public event CreateProcessorStartedLogCompletedEventHandler CreateProcessorStartedLogCompleted;
        
        public event CreateProcessorResumedLogCompletedEventHandler CreateProcessorResumedLogCompleted;
        
        public event VirtualDriveAvailableBytesGreatEnoughCompletedEventHandler VirtualDriveAvailableBytesGreatEnoughCompleted;
        
        public event CleanUpStagingDirectoryCompletedEventHandler CleanUpStagingDirectoryCompleted;
        
        public event AllowsDemoArchiveCreationCompletedEventHandler AllowsDemoArchiveCreationCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetArchEstPlan", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetArchEstPlanResp GetArchEstPlan(int[] vesselIDs) {
            object[] results = this.Invoke("GetArchEstPlan", new object[] {
                        vesselIDs});
            return ((GetArchEstPlanResp)(results[0]));
        }
        
        public void GetArchEstPlanAsync(int[] vesselIDs) {
            this.GetArchEstPlanAsync(vesselIDs, null);
        }
        
        public void GetArchEstPlanAsync(int[] vesselIDs, object userState) {
            if ((this.GetArchEstPlanOperationCompleted == null)) {
                this.GetArchEstPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchEstPlanOperationCompleted);
            }
            this.InvokeAsync("GetArchEstPlan", new object[] {
                        vesselIDs}, this.GetArchEstPlanOperationCompleted, userState);
        }
        
        private void OnGetArchEstPlanOperationCompleted(object arg) {
            if ((this.GetArchEstPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchEstPlanCompleted(this, new GetArchEstPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetFilteredArchEstPlan", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetArchEstPlanResp GetFilteredArchEstPlan(int vesselID, ScanDateTimeState[] filterScanTimes) {
            object[] results = this.Invoke("GetFilteredArchEstPlan", new object[] {
                        vesselID,
                        filterScanTimes});
            return ((GetArchEstPlanResp)(results[0]));
        }
        
        public void GetFilteredArchEstPlanAsync(int vesselID, ScanDateTimeState[] filterScanTimes) {
            this.GetFilteredArchEstPlanAsync(vesselID, filterScanTimes, null);
        }
        
        public void GetFilteredArchEstPlanAsync(int vesselID, ScanDateTimeState[] filterScanTimes, object userState) {
            if ((this.GetFilteredArchEstPlanOperationCompleted == null)) {
                this.GetFilteredArchEstPlanOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilteredArchEstPlanOperationCompleted);
            }
            this.InvokeAsync("GetFilteredArchEstPlan", new object[] {
                        vesselID,
                        filterScanTimes}, this.GetFilteredArchEstPlanOperationCompleted, userState);
        }
        
        private void OnGetFilteredArchEstPlanOperationCompleted(object arg) {
            if ((this.GetFilteredArchEstPlanCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilteredArchEstPlanCompleted(this, new GetFilteredArchEstPlanCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/EstimateIncuCyteDbArchSize", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EstimateIncuCyteDbArchSizeResp EstimateIncuCyteDbArchSize(int[] vesselIDs) {
            object[] results = this.Invoke("EstimateIncuCyteDbArchSize", new object[] {
                        vesselIDs});
            return ((EstimateIncuCyteDbArchSizeResp)(results[0]));
        }
        
        public void EstimateIncuCyteDbArchSizeAsync(int[] vesselIDs) {
            this.EstimateIncuCyteDbArchSizeAsync(vesselIDs, null);
        }
        
        public void EstimateIncuCyteDbArchSizeAsync(int[] vesselIDs, object userState) {
            if ((this.EstimateIncuCyteDbArchSizeOperationCompleted == null)) {
                this.EstimateIncuCyteDbArchSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstimateIncuCyteDbArchSizeOperationCompleted);
            }
            this.InvokeAsync("EstimateIncuCyteDbArchSize", new object[] {
                        vesselIDs}, this.EstimateIncuCyteDbArchSizeOperationCompleted, userState);
        }
        
        private void OnEstimateIncuCyteDbArchSizeOperationCompleted(object arg) {
            if ((this.EstimateIncuCyteDbArchSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstimateIncuCyteDbArchSizeCompleted(this, new EstimateIncuCyteDbArchSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/EstimateIncuCyteDbFilteredArchSize", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EstimateIncuCyteDbArchSizeResp EstimateIncuCyteDbFilteredArchSize(int vesselID, ScanDateTimeState[] scans) {
            object[] results = this.Invoke("EstimateIncuCyteDbFilteredArchSize", new object[] {
                        vesselID,
                        scans});
            return ((EstimateIncuCyteDbArchSizeResp)(results[0]));
        }
        
        public void EstimateIncuCyteDbFilteredArchSizeAsync(int vesselID, ScanDateTimeState[] scans) {
            this.EstimateIncuCyteDbFilteredArchSizeAsync(vesselID, scans, null);
        }
        
        public void EstimateIncuCyteDbFilteredArchSizeAsync(int vesselID, ScanDateTimeState[] scans, object userState) {
            if ((this.EstimateIncuCyteDbFilteredArchSizeOperationCompleted == null)) {
                this.EstimateIncuCyteDbFilteredArchSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstimateIncuCyteDbFilteredArchSizeOperationCompleted);
            }
            this.InvokeAsync("EstimateIncuCyteDbFilteredArchSize", new object[] {
                        vesselID,
                        scans}, this.EstimateIncuCyteDbFilteredArchSizeOperationCompleted, userState);
        }
        
        private void OnEstimateIncuCyteDbFilteredArchSizeOperationCompleted(object arg) {
            if ((this.EstimateIncuCyteDbFilteredArchSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstimateIncuCyteDbFilteredArchSizeCompleted(this, new EstimateIncuCyteDbFilteredArchSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/EstimateAllScanDirArchSize", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EstimateAllScanDirArchSizeResp EstimateAllScanDirArchSize(ScanDateTimeState[] allScanDirs) {
            object[] results = this.Invoke("EstimateAllScanDirArchSize", new object[] {
                        allScanDirs});
            return ((EstimateAllScanDirArchSizeResp)(results[0]));
        }
        
        public void EstimateAllScanDirArchSizeAsync(ScanDateTimeState[] allScanDirs) {
            this.EstimateAllScanDirArchSizeAsync(allScanDirs, null);
        }
        
        public void EstimateAllScanDirArchSizeAsync(ScanDateTimeState[] allScanDirs, object userState) {
            if ((this.EstimateAllScanDirArchSizeOperationCompleted == null)) {
                this.EstimateAllScanDirArchSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstimateAllScanDirArchSizeOperationCompleted);
            }
            this.InvokeAsync("EstimateAllScanDirArchSize", new object[] {
                        allScanDirs}, this.EstimateAllScanDirArchSizeOperationCompleted, userState);
        }
        
        private void OnEstimateAllScanDirArchSizeOperationCompleted(object arg) {
            if ((this.EstimateAllScanDirArchSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstimateAllScanDirArchSizeCompleted(this, new EstimateAllScanDirArchSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/EstimateScanVesselArchSize", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EstimateScanVesselArchSizeResp EstimateScanVesselArchSize(VesselArchEstPlan vplan, SwellState[] selectedSwells) {
            object[] results = this.Invoke("EstimateScanVesselArchSize", new object[] {
                        vplan,
                        selectedSwells});
            return ((EstimateScanVesselArchSizeResp)(results[0]));
        }
        
        public void EstimateScanVesselArchSizeAsync(VesselArchEstPlan vplan, SwellState[] selectedSwells) {
            this.EstimateScanVesselArchSizeAsync(vplan, selectedSwells, null);
        }
        
        public void EstimateScanVesselArchSizeAsync(VesselArchEstPlan vplan, SwellState[] selectedSwells, object userState) {
            if ((this.EstimateScanVesselArchSizeOperationCompleted == null)) {
                this.EstimateScanVesselArchSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstimateScanVesselArchSizeOperationCompleted);
            }
            this.InvokeAsync("EstimateScanVesselArchSize", new object[] {
                        vplan,
                        selectedSwells}, this.EstimateScanVesselArchSizeOperationCompleted, userState);
        }
        
        private void OnEstimateScanVesselArchSizeOperationCompleted(object arg) {
            if ((this.EstimateScanVesselArchSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstimateScanVesselArchSizeCompleted(this, new EstimateScanVesselArchSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/EstimateAlysJobArchSize", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EstimateAlysJobArchSizeResp EstimateAlysJobArchSize(int alysJobID, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells) {
            object[] results = this.Invoke("EstimateAlysJobArchSize", new object[] {
                        alysJobID,
                        selectedScanTimes,
                        selectedSwells});
            return ((EstimateAlysJobArchSizeResp)(results[0]));
        }
        
        public void EstimateAlysJobArchSizeAsync(int alysJobID, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells) {
            this.EstimateAlysJobArchSizeAsync(alysJobID, selectedScanTimes, selectedSwells, null);
        }
        
        public void EstimateAlysJobArchSizeAsync(int alysJobID, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells, object userState) {
            if ((this.EstimateAlysJobArchSizeOperationCompleted == null)) {
                this.EstimateAlysJobArchSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEstimateAlysJobArchSizeOperationCompleted);
            }
            this.InvokeAsync("EstimateAlysJobArchSize", new object[] {
                        alysJobID,
                        selectedScanTimes,
                        selectedSwells}, this.EstimateAlysJobArchSizeOperationCompleted, userState);
        }
        
        private void OnEstimateAlysJobArchSizeOperationCompleted(object arg) {
            if ((this.EstimateAlysJobArchSizeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EstimateAlysJobArchSizeCompleted(this, new EstimateAlysJobArchSizeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/IsDirInArchive", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public IsDirInArchiveResp IsDirInArchive(string archiveDirCandidate) {
            object[] results = this.Invoke("IsDirInArchive", new object[] {
                        archiveDirCandidate});
            return ((IsDirInArchiveResp)(results[0]));
        }
        
        public void IsDirInArchiveAsync(string archiveDirCandidate) {
            this.IsDirInArchiveAsync(archiveDirCandidate, null);
        }
        
        public void IsDirInArchiveAsync(string archiveDirCandidate, object userState) {
            if ((this.IsDirInArchiveOperationCompleted == null)) {
                this.IsDirInArchiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsDirInArchiveOperationCompleted);
            }
            this.InvokeAsync("IsDirInArchive", new object[] {
                        archiveDirCandidate}, this.IsDirInArchiveOperationCompleted, userState);
        }
        
        private void OnIsDirInArchiveOperationCompleted(object arg) {
            if ((this.IsDirInArchiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsDirInArchiveCompleted(this, new IsDirInArchiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/AddNewArchiveJob", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfInt32 AddNewArchiveJob(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int[] vesselIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo) {
            object[] results = this.Invoke("AddNewArchiveJob", new object[] {
                        archiveDir,
                        driveTypeID,
                        volumeSerialNumber,
                        jobType,
                        userID,
                        vesselIDs,
                        sizeEstimate_bytes,
                        volumeName,
                        isDemo});
            return ((GenericWebServiceRespOfInt32)(results[0]));
        }
        
        public void AddNewArchiveJobAsync(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int[] vesselIDs, System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo) {
            this.AddNewArchiveJobAsync(archiveDir, driveTypeID, volumeSerialNumber, jobType, userID, vesselIDs, sizeEstimate_bytes, volumeName, isDemo, null);
        }
        
        public void AddNewArchiveJobAsync(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int[] vesselIDs, System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo, object userState) {
            if ((this.AddNewArchiveJobOperationCompleted == null)) {
                this.AddNewArchiveJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewArchiveJobOperationCompleted);
            }
            this.InvokeAsync("AddNewArchiveJob", new object[] {
                        archiveDir,
                        driveTypeID,
                        volumeSerialNumber,
                        jobType,
                        userID,
                        vesselIDs,
                        sizeEstimate_bytes,
                        volumeName,
                        isDemo}, this.AddNewArchiveJobOperationCompleted, userState);
        }
        
        private void OnAddNewArchiveJobOperationCompleted(object arg) {
            if ((this.AddNewArchiveJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewArchiveJobCompleted(this, new AddNewArchiveJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/AddNewArchiveJobFilterable", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfInt32 AddNewArchiveJobFilterable(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int vesselID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells) {
            object[] results = this.Invoke("AddNewArchiveJobFilterable", new object[] {
                        archiveDir,
                        driveTypeID,
                        volumeSerialNumber,
                        jobType,
                        userID,
                        vesselID,
                        sizeEstimate_bytes,
                        volumeName,
                        isDemo,
                        selectedScanTimes,
                        selectedSwells});
            return ((GenericWebServiceRespOfInt32)(results[0]));
        }
        
        public void AddNewArchiveJobFilterableAsync(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int vesselID, System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells) {
            this.AddNewArchiveJobFilterableAsync(archiveDir, driveTypeID, volumeSerialNumber, jobType, userID, vesselID, sizeEstimate_bytes, volumeName, isDemo, selectedScanTimes, selectedSwells, null);
        }
        
        public void AddNewArchiveJobFilterableAsync(string archiveDir, int driveTypeID, string volumeSerialNumber, ArchiveJobTypeCode jobType, int userID, int vesselID, System.Nullable<long> sizeEstimate_bytes, string volumeName, bool isDemo, ScanDateTimeState[] selectedScanTimes, SwellState[] selectedSwells, object userState) {
            if ((this.AddNewArchiveJobFilterableOperationCompleted == null)) {
                this.AddNewArchiveJobFilterableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewArchiveJobFilterableOperationCompleted);
            }
            this.InvokeAsync("AddNewArchiveJobFilterable", new object[] {
                        archiveDir,
                        driveTypeID,
                        volumeSerialNumber,
                        jobType,
                        userID,
                        vesselID,
                        sizeEstimate_bytes,
                        volumeName,
                        isDemo,
                        selectedScanTimes,
                        selectedSwells}, this.AddNewArchiveJobFilterableOperationCompleted, userState);
        }
        
        private void OnAddNewArchiveJobFilterableOperationCompleted(object arg) {
            if ((this.AddNewArchiveJobFilterableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewArchiveJobFilterableCompleted(this, new AddNewArchiveJobFilterableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetArchiveJobWideSpec", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobWideSpecResp GetArchiveJobWideSpec(int archiveJobID) {
            object[] results = this.Invoke("GetArchiveJobWideSpec", new object[] {
                        archiveJobID});
            return ((GetJobWideSpecResp)(results[0]));
        }
        
        public void GetArchiveJobWideSpecAsync(int archiveJobID) {
            this.GetArchiveJobWideSpecAsync(archiveJobID, null);
        }
        
        public void GetArchiveJobWideSpecAsync(int archiveJobID, object userState) {
            if ((this.GetArchiveJobWideSpecOperationCompleted == null)) {
                this.GetArchiveJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchiveJobWideSpecOperationCompleted);
            }
            this.InvokeAsync("GetArchiveJobWideSpec", new object[] {
                        archiveJobID}, this.GetArchiveJobWideSpecOperationCompleted, userState);
        }
        
        private void OnGetArchiveJobWideSpecOperationCompleted(object arg) {
            if ((this.GetArchiveJobWideSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchiveJobWideSpecCompleted(this, new GetArchiveJobWideSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/StartCreateIncuCyteDbTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public StartCreateIncuCyteDbTaskResp StartCreateIncuCyteDbTask(int archiveJobID) {
            object[] results = this.Invoke("StartCreateIncuCyteDbTask", new object[] {
                        archiveJobID});
            return ((StartCreateIncuCyteDbTaskResp)(results[0]));
        }
        
        public void StartCreateIncuCyteDbTaskAsync(int archiveJobID) {
            this.StartCreateIncuCyteDbTaskAsync(archiveJobID, null);
        }
        
        public void StartCreateIncuCyteDbTaskAsync(int archiveJobID, object userState) {
            if ((this.StartCreateIncuCyteDbTaskOperationCompleted == null)) {
                this.StartCreateIncuCyteDbTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStartCreateIncuCyteDbTaskOperationCompleted);
            }
            this.InvokeAsync("StartCreateIncuCyteDbTask", new object[] {
                        archiveJobID}, this.StartCreateIncuCyteDbTaskOperationCompleted, userState);
        }
        
        private void OnStartCreateIncuCyteDbTaskOperationCompleted(object arg) {
            if ((this.StartCreateIncuCyteDbTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StartCreateIncuCyteDbTaskCompleted(this, new StartCreateIncuCyteDbTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetCreateIncuCyteDbTaskReport", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCreateIncuCyteDbTaskReportResp GetCreateIncuCyteDbTaskReport(int archiveJobID) {
            object[] results = this.Invoke("GetCreateIncuCyteDbTaskReport", new object[] {
                        archiveJobID});
            return ((GetCreateIncuCyteDbTaskReportResp)(results[0]));
        }
        
        public void GetCreateIncuCyteDbTaskReportAsync(int archiveJobID) {
            this.GetCreateIncuCyteDbTaskReportAsync(archiveJobID, null);
        }
        
        public void GetCreateIncuCyteDbTaskReportAsync(int archiveJobID, object userState) {
            if ((this.GetCreateIncuCyteDbTaskReportOperationCompleted == null)) {
                this.GetCreateIncuCyteDbTaskReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCreateIncuCyteDbTaskReportOperationCompleted);
            }
            this.InvokeAsync("GetCreateIncuCyteDbTaskReport", new object[] {
                        archiveJobID}, this.GetCreateIncuCyteDbTaskReportOperationCompleted, userState);
        }
        
        private void OnGetCreateIncuCyteDbTaskReportOperationCompleted(object arg) {
            if ((this.GetCreateIncuCyteDbTaskReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCreateIncuCyteDbTaskReportCompleted(this, new GetCreateIncuCyteDbTaskReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/MarkCopyIncuCyteDbTaskStarted", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public MarkCopyIncuCyteDbTaskStartedResp MarkCopyIncuCyteDbTaskStarted(int archiveJobID) {
            object[] results = this.Invoke("MarkCopyIncuCyteDbTaskStarted", new object[] {
                        archiveJobID});
            return ((MarkCopyIncuCyteDbTaskStartedResp)(results[0]));
        }
        
        public void MarkCopyIncuCyteDbTaskStartedAsync(int archiveJobID) {
            this.MarkCopyIncuCyteDbTaskStartedAsync(archiveJobID, null);
        }
        
        public void MarkCopyIncuCyteDbTaskStartedAsync(int archiveJobID, object userState) {
            if ((this.MarkCopyIncuCyteDbTaskStartedOperationCompleted == null)) {
                this.MarkCopyIncuCyteDbTaskStartedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkCopyIncuCyteDbTaskStartedOperationCompleted);
            }
            this.InvokeAsync("MarkCopyIncuCyteDbTaskStarted", new object[] {
                        archiveJobID}, this.MarkCopyIncuCyteDbTaskStartedOperationCompleted, userState);
        }
        
        private void OnMarkCopyIncuCyteDbTaskStartedOperationCompleted(object arg) {
            if ((this.MarkCopyIncuCyteDbTaskStartedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MarkCopyIncuCyteDbTaskStartedCompleted(this, new MarkCopyIncuCyteDbTaskStartedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/FailCreateIncuCyteDbTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FailCreateIncuCyteDbTaskResp FailCreateIncuCyteDbTask(int archiveJobID, string error) {
            object[] results = this.Invoke("FailCreateIncuCyteDbTask", new object[] {
                        archiveJobID,
                        error});
            return ((FailCreateIncuCyteDbTaskResp)(results[0]));
        }
        
        public void FailCreateIncuCyteDbTaskAsync(int archiveJobID, string error) {
            this.FailCreateIncuCyteDbTaskAsync(archiveJobID, error, null);
        }
        
        public void FailCreateIncuCyteDbTaskAsync(int archiveJobID, string error, object userState) {
            if ((this.FailCreateIncuCyteDbTaskOperationCompleted == null)) {
                this.FailCreateIncuCyteDbTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFailCreateIncuCyteDbTaskOperationCompleted);
            }
            this.InvokeAsync("FailCreateIncuCyteDbTask", new object[] {
                        archiveJobID,
                        error}, this.FailCreateIncuCyteDbTaskOperationCompleted, userState);
        }
        
        private void OnFailCreateIncuCyteDbTaskOperationCompleted(object arg) {
            if ((this.FailCreateIncuCyteDbTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FailCreateIncuCyteDbTaskCompleted(this, new FailCreateIncuCyteDbTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyIncuCyteDbTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyIncuCyteDbTaskResp CompleteCopyIncuCyteDbTask(int archiveJobID, string error) {
            object[] results = this.Invoke("CompleteCopyIncuCyteDbTask", new object[] {
                        archiveJobID,
                        error});
            return ((CompleteCopyIncuCyteDbTaskResp)(results[0]));
        }
        
        public void CompleteCopyIncuCyteDbTaskAsync(int archiveJobID, string error) {
            this.CompleteCopyIncuCyteDbTaskAsync(archiveJobID, error, null);
        }
        
        public void CompleteCopyIncuCyteDbTaskAsync(int archiveJobID, string error, object userState) {
            if ((this.CompleteCopyIncuCyteDbTaskOperationCompleted == null)) {
                this.CompleteCopyIncuCyteDbTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyIncuCyteDbTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyIncuCyteDbTask", new object[] {
                        archiveJobID,
                        error}, this.CompleteCopyIncuCyteDbTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyIncuCyteDbTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyIncuCyteDbTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyIncuCyteDbTaskCompleted(this, new CompleteCopyIncuCyteDbTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/DoCopyLicenseFilesTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoCopyLicenseFilesTaskResp DoCopyLicenseFilesTask(int archiveJobID) {
            object[] results = this.Invoke("DoCopyLicenseFilesTask", new object[] {
                        archiveJobID});
            return ((DoCopyLicenseFilesTaskResp)(results[0]));
        }
        
        public void DoCopyLicenseFilesTaskAsync(int archiveJobID) {
            this.DoCopyLicenseFilesTaskAsync(archiveJobID, null);
        }
        
        public void DoCopyLicenseFilesTaskAsync(int archiveJobID, object userState) {
            if ((this.DoCopyLicenseFilesTaskOperationCompleted == null)) {
                this.DoCopyLicenseFilesTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoCopyLicenseFilesTaskOperationCompleted);
            }
            this.InvokeAsync("DoCopyLicenseFilesTask", new object[] {
                        archiveJobID}, this.DoCopyLicenseFilesTaskOperationCompleted, userState);
        }
        
        private void OnDoCopyLicenseFilesTaskOperationCompleted(object arg) {
            if ((this.DoCopyLicenseFilesTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoCopyLicenseFilesTaskCompleted(this, new DoCopyLicenseFilesTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyLicenseFilesTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyLicenseFilesTaskResp CompleteCopyLicenseFilesTask(int archiveJobID, string error) {
            object[] results = this.Invoke("CompleteCopyLicenseFilesTask", new object[] {
                        archiveJobID,
                        error});
            return ((CompleteCopyLicenseFilesTaskResp)(results[0]));
        }
        
        public void CompleteCopyLicenseFilesTaskAsync(int archiveJobID, string error) {
            this.CompleteCopyLicenseFilesTaskAsync(archiveJobID, error, null);
        }
        
        public void CompleteCopyLicenseFilesTaskAsync(int archiveJobID, string error, object userState) {
            if ((this.CompleteCopyLicenseFilesTaskOperationCompleted == null)) {
                this.CompleteCopyLicenseFilesTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyLicenseFilesTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyLicenseFilesTask", new object[] {
                        archiveJobID,
                        error}, this.CompleteCopyLicenseFilesTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyLicenseFilesTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyLicenseFilesTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyLicenseFilesTaskCompleted(this, new CompleteCopyLicenseFilesTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopyScanDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopyScanDirTaskResp GetNextCopyScanDirTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopyScanDirTask", new object[] {
                        archiveJobID});
            return ((GetNextCopyScanDirTaskResp)(results[0]));
        }
        
        public void GetNextCopyScanDirTaskAsync(int archiveJobID) {
            this.GetNextCopyScanDirTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopyScanDirTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopyScanDirTaskOperationCompleted == null)) {
                this.GetNextCopyScanDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopyScanDirTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopyScanDirTask", new object[] {
                        archiveJobID}, this.GetNextCopyScanDirTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopyScanDirTaskOperationCompleted(object arg) {
            if ((this.GetNextCopyScanDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopyScanDirTaskCompleted(this, new GetNextCopyScanDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyScanDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyScanDirTaskResp CompleteCopyScanDirTask(int archiveJobID, ScanDateTimeState sdt, string[] errors) {
            object[] results = this.Invoke("CompleteCopyScanDirTask", new object[] {
                        archiveJobID,
                        sdt,
                        errors});
            return ((CompleteCopyScanDirTaskResp)(results[0]));
        }
        
        public void CompleteCopyScanDirTaskAsync(int archiveJobID, ScanDateTimeState sdt, string[] errors) {
            this.CompleteCopyScanDirTaskAsync(archiveJobID, sdt, errors, null);
        }
        
        public void CompleteCopyScanDirTaskAsync(int archiveJobID, ScanDateTimeState sdt, string[] errors, object userState) {
            if ((this.CompleteCopyScanDirTaskOperationCompleted == null)) {
                this.CompleteCopyScanDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyScanDirTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyScanDirTask", new object[] {
                        archiveJobID,
                        sdt,
                        errors}, this.CompleteCopyScanDirTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyScanDirTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyScanDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyScanDirTaskCompleted(this, new CompleteCopyScanDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopyScanVesselDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopyScanVesselDirTaskResp GetNextCopyScanVesselDirTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopyScanVesselDirTask", new object[] {
                        archiveJobID});
            return ((GetNextCopyScanVesselDirTaskResp)(results[0]));
        }
        
        public void GetNextCopyScanVesselDirTaskAsync(int archiveJobID) {
            this.GetNextCopyScanVesselDirTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopyScanVesselDirTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopyScanVesselDirTaskOperationCompleted == null)) {
                this.GetNextCopyScanVesselDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopyScanVesselDirTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopyScanVesselDirTask", new object[] {
                        archiveJobID}, this.GetNextCopyScanVesselDirTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopyScanVesselDirTaskOperationCompleted(object arg) {
            if ((this.GetNextCopyScanVesselDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopyScanVesselDirTaskCompleted(this, new GetNextCopyScanVesselDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyScanVesselDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyScanVesselDirTaskResp CompleteCopyScanVesselDirTask(int archiveJobID, ScanDateTimeState sdt, int vesselID, string[] errors) {
            object[] results = this.Invoke("CompleteCopyScanVesselDirTask", new object[] {
                        archiveJobID,
                        sdt,
                        vesselID,
                        errors});
            return ((CompleteCopyScanVesselDirTaskResp)(results[0]));
        }
        
        public void CompleteCopyScanVesselDirTaskAsync(int archiveJobID, ScanDateTimeState sdt, int vesselID, string[] errors) {
            this.CompleteCopyScanVesselDirTaskAsync(archiveJobID, sdt, vesselID, errors, null);
        }
        
        public void CompleteCopyScanVesselDirTaskAsync(int archiveJobID, ScanDateTimeState sdt, int vesselID, string[] errors, object userState) {
            if ((this.CompleteCopyScanVesselDirTaskOperationCompleted == null)) {
                this.CompleteCopyScanVesselDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyScanVesselDirTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyScanVesselDirTask", new object[] {
                        archiveJobID,
                        sdt,
                        vesselID,
                        errors}, this.CompleteCopyScanVesselDirTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyScanVesselDirTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyScanVesselDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyScanVesselDirTaskCompleted(this, new CompleteCopyScanVesselDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopyPlateMapTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopyPlateMapTaskResp GetNextCopyPlateMapTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopyPlateMapTask", new object[] {
                        archiveJobID});
            return ((GetNextCopyPlateMapTaskResp)(results[0]));
        }
        
        public void GetNextCopyPlateMapTaskAsync(int archiveJobID) {
            this.GetNextCopyPlateMapTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopyPlateMapTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopyPlateMapTaskOperationCompleted == null)) {
                this.GetNextCopyPlateMapTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopyPlateMapTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopyPlateMapTask", new object[] {
                        archiveJobID}, this.GetNextCopyPlateMapTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopyPlateMapTaskOperationCompleted(object arg) {
            if ((this.GetNextCopyPlateMapTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopyPlateMapTaskCompleted(this, new GetNextCopyPlateMapTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyPlateMapTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyPlateMapTaskResp CompleteCopyPlateMapTask(int archiveJobID, int vesselID, int plateMapID, string error) {
            object[] results = this.Invoke("CompleteCopyPlateMapTask", new object[] {
                        archiveJobID,
                        vesselID,
                        plateMapID,
                        error});
            return ((CompleteCopyPlateMapTaskResp)(results[0]));
        }
        
        public void CompleteCopyPlateMapTaskAsync(int archiveJobID, int vesselID, int plateMapID, string error) {
            this.CompleteCopyPlateMapTaskAsync(archiveJobID, vesselID, plateMapID, error, null);
        }
        
        public void CompleteCopyPlateMapTaskAsync(int archiveJobID, int vesselID, int plateMapID, string error, object userState) {
            if ((this.CompleteCopyPlateMapTaskOperationCompleted == null)) {
                this.CompleteCopyPlateMapTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyPlateMapTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyPlateMapTask", new object[] {
                        archiveJobID,
                        vesselID,
                        plateMapID,
                        error}, this.CompleteCopyPlateMapTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyPlateMapTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyPlateMapTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyPlateMapTaskCompleted(this, new CompleteCopyPlateMapTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopyJobScanDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopyJobScanDirTaskResp GetNextCopyJobScanDirTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopyJobScanDirTask", new object[] {
                        archiveJobID});
            return ((GetNextCopyJobScanDirTaskResp)(results[0]));
        }
        
        public void GetNextCopyJobScanDirTaskAsync(int archiveJobID) {
            this.GetNextCopyJobScanDirTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopyJobScanDirTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopyJobScanDirTaskOperationCompleted == null)) {
                this.GetNextCopyJobScanDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopyJobScanDirTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopyJobScanDirTask", new object[] {
                        archiveJobID}, this.GetNextCopyJobScanDirTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopyJobScanDirTaskOperationCompleted(object arg) {
            if ((this.GetNextCopyJobScanDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopyJobScanDirTaskCompleted(this, new GetNextCopyJobScanDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyJobScanDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyJobScanDirTaskResp CompleteCopyJobScanDirTask(int archiveJobID, int jobID, ScanDateTimeState sdt, string[] errors) {
            object[] results = this.Invoke("CompleteCopyJobScanDirTask", new object[] {
                        archiveJobID,
                        jobID,
                        sdt,
                        errors});
            return ((CompleteCopyJobScanDirTaskResp)(results[0]));
        }
        
        public void CompleteCopyJobScanDirTaskAsync(int archiveJobID, int jobID, ScanDateTimeState sdt, string[] errors) {
            this.CompleteCopyJobScanDirTaskAsync(archiveJobID, jobID, sdt, errors, null);
        }
        
        public void CompleteCopyJobScanDirTaskAsync(int archiveJobID, int jobID, ScanDateTimeState sdt, string[] errors, object userState) {
            if ((this.CompleteCopyJobScanDirTaskOperationCompleted == null)) {
                this.CompleteCopyJobScanDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyJobScanDirTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyJobScanDirTask", new object[] {
                        archiveJobID,
                        jobID,
                        sdt,
                        errors}, this.CompleteCopyJobScanDirTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyJobScanDirTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyJobScanDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyJobScanDirTaskCompleted(this, new CompleteCopyJobScanDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopySwimDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopySwimDirTaskResp GetNextCopySwimDirTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopySwimDirTask", new object[] {
                        archiveJobID});
            return ((GetNextCopySwimDirTaskResp)(results[0]));
        }
        
        public void GetNextCopySwimDirTaskAsync(int archiveJobID) {
            this.GetNextCopySwimDirTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopySwimDirTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopySwimDirTaskOperationCompleted == null)) {
                this.GetNextCopySwimDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopySwimDirTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopySwimDirTask", new object[] {
                        archiveJobID}, this.GetNextCopySwimDirTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopySwimDirTaskOperationCompleted(object arg) {
            if ((this.GetNextCopySwimDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopySwimDirTaskCompleted(this, new GetNextCopySwimDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopySwimDirTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopySwimDirTaskResp CompleteCopySwimDirTask(int archiveJobID, int jobID, string[] errors) {
            object[] results = this.Invoke("CompleteCopySwimDirTask", new object[] {
                        archiveJobID,
                        jobID,
                        errors});
            return ((CompleteCopySwimDirTaskResp)(results[0]));
        }
        
        public void CompleteCopySwimDirTaskAsync(int archiveJobID, int jobID, string[] errors) {
            this.CompleteCopySwimDirTaskAsync(archiveJobID, jobID, errors, null);
        }
        
        public void CompleteCopySwimDirTaskAsync(int archiveJobID, int jobID, string[] errors, object userState) {
            if ((this.CompleteCopySwimDirTaskOperationCompleted == null)) {
                this.CompleteCopySwimDirTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopySwimDirTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopySwimDirTask", new object[] {
                        archiveJobID,
                        jobID,
                        errors}, this.CompleteCopySwimDirTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopySwimDirTaskOperationCompleted(object arg) {
            if ((this.CompleteCopySwimDirTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopySwimDirTaskCompleted(this, new CompleteCopySwimDirTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetNextCopyJobDbTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNextCopyJobDbTaskResp GetNextCopyJobDbTask(int archiveJobID) {
            object[] results = this.Invoke("GetNextCopyJobDbTask", new object[] {
                        archiveJobID});
            return ((GetNextCopyJobDbTaskResp)(results[0]));
        }
        
        public void GetNextCopyJobDbTaskAsync(int archiveJobID) {
            this.GetNextCopyJobDbTaskAsync(archiveJobID, null);
        }
        
        public void GetNextCopyJobDbTaskAsync(int archiveJobID, object userState) {
            if ((this.GetNextCopyJobDbTaskOperationCompleted == null)) {
                this.GetNextCopyJobDbTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNextCopyJobDbTaskOperationCompleted);
            }
            this.InvokeAsync("GetNextCopyJobDbTask", new object[] {
                        archiveJobID}, this.GetNextCopyJobDbTaskOperationCompleted, userState);
        }
        
        private void OnGetNextCopyJobDbTaskOperationCompleted(object arg) {
            if ((this.GetNextCopyJobDbTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNextCopyJobDbTaskCompleted(this, new GetNextCopyJobDbTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCopyJobDbTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCopyJobDbTaskResp CompleteCopyJobDbTask(int archiveJobID, int jobID, string error) {
            object[] results = this.Invoke("CompleteCopyJobDbTask", new object[] {
                        archiveJobID,
                        jobID,
                        error});
            return ((CompleteCopyJobDbTaskResp)(results[0]));
        }
        
        public void CompleteCopyJobDbTaskAsync(int archiveJobID, int jobID, string error) {
            this.CompleteCopyJobDbTaskAsync(archiveJobID, jobID, error, null);
        }
        
        public void CompleteCopyJobDbTaskAsync(int archiveJobID, int jobID, string error, object userState) {
            if ((this.CompleteCopyJobDbTaskOperationCompleted == null)) {
                this.CompleteCopyJobDbTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCopyJobDbTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCopyJobDbTask", new object[] {
                        archiveJobID,
                        jobID,
                        error}, this.CompleteCopyJobDbTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCopyJobDbTaskOperationCompleted(object arg) {
            if ((this.CompleteCopyJobDbTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCopyJobDbTaskCompleted(this, new CompleteCopyJobDbTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/SetStatusArchivingVessels", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetStatusArchivingVesselsResp SetStatusArchivingVessels(int archiveJobID) {
            object[] results = this.Invoke("SetStatusArchivingVessels", new object[] {
                        archiveJobID});
            return ((SetStatusArchivingVesselsResp)(results[0]));
        }
        
        public void SetStatusArchivingVesselsAsync(int archiveJobID) {
            this.SetStatusArchivingVesselsAsync(archiveJobID, null);
        }
        
        public void SetStatusArchivingVesselsAsync(int archiveJobID, object userState) {
            if ((this.SetStatusArchivingVesselsOperationCompleted == null)) {
                this.SetStatusArchivingVesselsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetStatusArchivingVesselsOperationCompleted);
            }
            this.InvokeAsync("SetStatusArchivingVessels", new object[] {
                        archiveJobID}, this.SetStatusArchivingVesselsOperationCompleted, userState);
        }
        
        private void OnSetStatusArchivingVesselsOperationCompleted(object arg) {
            if ((this.SetStatusArchivingVesselsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetStatusArchivingVesselsCompleted(this, new SetStatusArchivingVesselsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/SetStatusArchivingAnalysisJobs", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SetStatusArchivingAnalysisJobsResp SetStatusArchivingAnalysisJobs(int archiveJobID) {
            object[] results = this.Invoke("SetStatusArchivingAnalysisJobs", new object[] {
                        archiveJobID});
            return ((SetStatusArchivingAnalysisJobsResp)(results[0]));
        }
        
        public void SetStatusArchivingAnalysisJobsAsync(int archiveJobID) {
            this.SetStatusArchivingAnalysisJobsAsync(archiveJobID, null);
        }
        
        public void SetStatusArchivingAnalysisJobsAsync(int archiveJobID, object userState) {
            if ((this.SetStatusArchivingAnalysisJobsOperationCompleted == null)) {
                this.SetStatusArchivingAnalysisJobsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetStatusArchivingAnalysisJobsOperationCompleted);
            }
            this.InvokeAsync("SetStatusArchivingAnalysisJobs", new object[] {
                        archiveJobID}, this.SetStatusArchivingAnalysisJobsOperationCompleted, userState);
        }
        
        private void OnSetStatusArchivingAnalysisJobsOperationCompleted(object arg) {
            if ((this.SetStatusArchivingAnalysisJobsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetStatusArchivingAnalysisJobsCompleted(this, new SetStatusArchivingAnalysisJobsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/FinalizeArchiveJob", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FinalizeArchiveJobResp FinalizeArchiveJob(int archiveJobID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<long> archiveDirSize_bytes, bool insufficientDriveSpace) {
            object[] results = this.Invoke("FinalizeArchiveJob", new object[] {
                        archiveJobID,
                        archiveDirSize_bytes,
                        insufficientDriveSpace});
            return ((FinalizeArchiveJobResp)(results[0]));
        }
        
        public void FinalizeArchiveJobAsync(int archiveJobID, System.Nullable<long> archiveDirSize_bytes, bool insufficientDriveSpace) {
            this.FinalizeArchiveJobAsync(archiveJobID, archiveDirSize_bytes, insufficientDriveSpace, null);
        }
        
        public void FinalizeArchiveJobAsync(int archiveJobID, System.Nullable<long> archiveDirSize_bytes, bool insufficientDriveSpace, object userState) {
            if ((this.FinalizeArchiveJobOperationCompleted == null)) {
                this.FinalizeArchiveJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFinalizeArchiveJobOperationCompleted);
            }
            this.InvokeAsync("FinalizeArchiveJob", new object[] {
                        archiveJobID,
                        archiveDirSize_bytes,
                        insufficientDriveSpace}, this.FinalizeArchiveJobOperationCompleted, userState);
        }
        
        private void OnFinalizeArchiveJobOperationCompleted(object arg) {
            if ((this.FinalizeArchiveJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FinalizeArchiveJobCompleted(this, new FinalizeArchiveJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/DeleteViaClientArchiveJobForClosedProcessor", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteViaClientArchiveJobForClosedProcessorResp DeleteViaClientArchiveJobForClosedProcessor(int archiveJobID, string archJobName) {
            object[] results = this.Invoke("DeleteViaClientArchiveJobForClosedProcessor", new object[] {
                        archiveJobID,
                        archJobName});
            return ((DeleteViaClientArchiveJobForClosedProcessorResp)(results[0]));
        }
        
        public void DeleteViaClientArchiveJobForClosedProcessorAsync(int archiveJobID, string archJobName) {
            this.DeleteViaClientArchiveJobForClosedProcessorAsync(archiveJobID, archJobName, null);
        }
        
        public void DeleteViaClientArchiveJobForClosedProcessorAsync(int archiveJobID, string archJobName, object userState) {
            if ((this.DeleteViaClientArchiveJobForClosedProcessorOperationCompleted == null)) {
                this.DeleteViaClientArchiveJobForClosedProcessorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteViaClientArchiveJobForClosedProcessorOperationCompleted);
            }
            this.InvokeAsync("DeleteViaClientArchiveJobForClosedProcessor", new object[] {
                        archiveJobID,
                        archJobName}, this.DeleteViaClientArchiveJobForClosedProcessorOperationCompleted, userState);
        }
        
        private void OnDeleteViaClientArchiveJobForClosedProcessorOperationCompleted(object arg) {
            if ((this.DeleteViaClientArchiveJobForClosedProcessorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteViaClientArchiveJobForClosedProcessorCompleted(this, new DeleteViaClientArchiveJobForClosedProcessorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetArchiveJobReport", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetArchiveJobReportResp GetArchiveJobReport(int archiveJobID) {
            object[] results = this.Invoke("GetArchiveJobReport", new object[] {
                        archiveJobID});
            return ((GetArchiveJobReportResp)(results[0]));
        }
        
        public void GetArchiveJobReportAsync(int archiveJobID) {
            this.GetArchiveJobReportAsync(archiveJobID, null);
        }
        
        public void GetArchiveJobReportAsync(int archiveJobID, object userState) {
            if ((this.GetArchiveJobReportOperationCompleted == null)) {
                this.GetArchiveJobReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchiveJobReportOperationCompleted);
            }
            this.InvokeAsync("GetArchiveJobReport", new object[] {
                        archiveJobID}, this.GetArchiveJobReportOperationCompleted, userState);
        }
        
        private void OnGetArchiveJobReportOperationCompleted(object arg) {
            if ((this.GetArchiveJobReportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchiveJobReportCompleted(this, new GetArchiveJobReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetViaDeviceOrAutoArchiveTargetDriveCandidates", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp GetViaDeviceOrAutoArchiveTargetDriveCandidates() {
            object[] results = this.Invoke("GetViaDeviceOrAutoArchiveTargetDriveCandidates", new object[0]);
            return ((GetViaDeviceOrAutoArchiveTargetDriveCandidatesResp)(results[0]));
        }
        
        public void GetViaDeviceOrAutoArchiveTargetDriveCandidatesAsync() {
            this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesAsync(null);
        }
        
        public void GetViaDeviceOrAutoArchiveTargetDriveCandidatesAsync(object userState) {
            if ((this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted == null)) {
                this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted);
            }
            this.InvokeAsync("GetViaDeviceOrAutoArchiveTargetDriveCandidates", new object[0], this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted, userState);
        }
        
        private void OnGetViaDeviceOrAutoArchiveTargetDriveCandidatesOperationCompleted(object arg) {
            if ((this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompleted(this, new GetViaDeviceOrAutoArchiveTargetDriveCandidatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetArchiveJobType", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetArchiveJobTypeResp GetArchiveJobType(int archiveJobID) {
            object[] results = this.Invoke("GetArchiveJobType", new object[] {
                        archiveJobID});
            return ((GetArchiveJobTypeResp)(results[0]));
        }
        
        public void GetArchiveJobTypeAsync(int archiveJobID) {
            this.GetArchiveJobTypeAsync(archiveJobID, null);
        }
        
        public void GetArchiveJobTypeAsync(int archiveJobID, object userState) {
            if ((this.GetArchiveJobTypeOperationCompleted == null)) {
                this.GetArchiveJobTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchiveJobTypeOperationCompleted);
            }
            this.InvokeAsync("GetArchiveJobType", new object[] {
                        archiveJobID}, this.GetArchiveJobTypeOperationCompleted, userState);
        }
        
        private void OnGetArchiveJobTypeOperationCompleted(object arg) {
            if ((this.GetArchiveJobTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchiveJobTypeCompleted(this, new GetArchiveJobTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/DoesDeviceDirExist", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoesDeviceDirExistResp DoesDeviceDirExist(string dir) {
            object[] results = this.Invoke("DoesDeviceDirExist", new object[] {
                        dir});
            return ((DoesDeviceDirExistResp)(results[0]));
        }
        
        public void DoesDeviceDirExistAsync(string dir) {
            this.DoesDeviceDirExistAsync(dir, null);
        }
        
        public void DoesDeviceDirExistAsync(string dir, object userState) {
            if ((this.DoesDeviceDirExistOperationCompleted == null)) {
                this.DoesDeviceDirExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoesDeviceDirExistOperationCompleted);
            }
            this.InvokeAsync("DoesDeviceDirExist", new object[] {
                        dir}, this.DoesDeviceDirExistOperationCompleted, userState);
        }
        
        private void OnDoesDeviceDirExistOperationCompleted(object arg) {
            if ((this.DoesDeviceDirExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoesDeviceDirExistCompleted(this, new DoesDeviceDirExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/DoCreateCopyCreationLogTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DoCreateCopyCreationLogTaskResp DoCreateCopyCreationLogTask(int archiveJobID) {
            object[] results = this.Invoke("DoCreateCopyCreationLogTask", new object[] {
                        archiveJobID});
            return ((DoCreateCopyCreationLogTaskResp)(results[0]));
        }
        
        public void DoCreateCopyCreationLogTaskAsync(int archiveJobID) {
            this.DoCreateCopyCreationLogTaskAsync(archiveJobID, null);
        }
        
        public void DoCreateCopyCreationLogTaskAsync(int archiveJobID, object userState) {
            if ((this.DoCreateCopyCreationLogTaskOperationCompleted == null)) {
                this.DoCreateCopyCreationLogTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoCreateCopyCreationLogTaskOperationCompleted);
            }
            this.InvokeAsync("DoCreateCopyCreationLogTask", new object[] {
                        archiveJobID}, this.DoCreateCopyCreationLogTaskOperationCompleted, userState);
        }
        
        private void OnDoCreateCopyCreationLogTaskOperationCompleted(object arg) {
            if ((this.DoCreateCopyCreationLogTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoCreateCopyCreationLogTaskCompleted(this, new DoCreateCopyCreationLogTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CompleteCreateCopyCreationLogTask", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CompleteCreateCopyCreationLogTaskResp CompleteCreateCopyCreationLogTask(int archiveJobID, string error) {
            object[] results = this.Invoke("CompleteCreateCopyCreationLogTask", new object[] {
                        archiveJobID,
                        error});
            return ((CompleteCreateCopyCreationLogTaskResp)(results[0]));
        }
        
        public void CompleteCreateCopyCreationLogTaskAsync(int archiveJobID, string error) {
            this.CompleteCreateCopyCreationLogTaskAsync(archiveJobID, error, null);
        }
        
        public void CompleteCreateCopyCreationLogTaskAsync(int archiveJobID, string error, object userState) {
            if ((this.CompleteCreateCopyCreationLogTaskOperationCompleted == null)) {
                this.CompleteCreateCopyCreationLogTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCompleteCreateCopyCreationLogTaskOperationCompleted);
            }
            this.InvokeAsync("CompleteCreateCopyCreationLogTask", new object[] {
                        archiveJobID,
                        error}, this.CompleteCreateCopyCreationLogTaskOperationCompleted, userState);
        }
        
        private void OnCompleteCreateCopyCreationLogTaskOperationCompleted(object arg) {
            if ((this.CompleteCreateCopyCreationLogTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CompleteCreateCopyCreationLogTaskCompleted(this, new CompleteCreateCopyCreationLogTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/GetArchJobStatuses", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetArchJobStatusesResp GetArchJobStatuses() {
            object[] results = this.Invoke("GetArchJobStatuses", new object[0]);
            return ((GetArchJobStatusesResp)(results[0]));
        }
        
        public void GetArchJobStatusesAsync() {
            this.GetArchJobStatusesAsync(null);
        }
        
        public void GetArchJobStatusesAsync(object userState) {
            if ((this.GetArchJobStatusesOperationCompleted == null)) {
                this.GetArchJobStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetArchJobStatusesOperationCompleted);
            }
            this.InvokeAsync("GetArchJobStatuses", new object[0], this.GetArchJobStatusesOperationCompleted, userState);
        }
        
        private void OnGetArchJobStatusesOperationCompleted(object arg) {
            if ((this.GetArchJobStatusesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetArchJobStatusesCompleted(this, new GetArchJobStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/UserInitiatedDeleteArchiveJob", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteViaDeviceArchiveJobResp UserInitiatedDeleteArchiveJob(int archiveJobID, int UserId) {
            object[] results = this.Invoke("UserInitiatedDeleteArchiveJob", new object[] {
                        archiveJobID,
                        UserId});
            return ((DeleteViaDeviceArchiveJobResp)(results[0]));
        }
        
        public void UserInitiatedDeleteArchiveJobAsync(int archiveJobID, int UserId) {
            this.UserInitiatedDeleteArchiveJobAsync(archiveJobID, UserId, null);
        }
        
        public void UserInitiatedDeleteArchiveJobAsync(int archiveJobID, int UserId, object userState) {
            if ((this.UserInitiatedDeleteArchiveJobOperationCompleted == null)) {
                this.UserInitiatedDeleteArchiveJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserInitiatedDeleteArchiveJobOperationCompleted);
            }
            this.InvokeAsync("UserInitiatedDeleteArchiveJob", new object[] {
                        archiveJobID,
                        UserId}, this.UserInitiatedDeleteArchiveJobOperationCompleted, userState);
        }
        
        private void OnUserInitiatedDeleteArchiveJobOperationCompleted(object arg) {
            if ((this.UserInitiatedDeleteArchiveJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserInitiatedDeleteArchiveJobCompleted(this, new UserInitiatedDeleteArchiveJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/ShouldCleanupAfterArchiveJob", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ShouldCleanupAfterArchiveJobResp ShouldCleanupAfterArchiveJob(int archiveJobID) {
            object[] results = this.Invoke("ShouldCleanupAfterArchiveJob", new object[] {
                        archiveJobID});
            return ((ShouldCleanupAfterArchiveJobResp)(results[0]));
        }
        
        public void ShouldCleanupAfterArchiveJobAsync(int archiveJobID) {
            this.ShouldCleanupAfterArchiveJobAsync(archiveJobID, null);
        }
        
        public void ShouldCleanupAfterArchiveJobAsync(int archiveJobID, object userState) {
            if ((this.ShouldCleanupAfterArchiveJobOperationCompleted == null)) {
                this.ShouldCleanupAfterArchiveJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShouldCleanupAfterArchiveJobOperationCompleted);
            }
            this.InvokeAsync("ShouldCleanupAfterArchiveJob", new object[] {
                        archiveJobID}, this.ShouldCleanupAfterArchiveJobOperationCompleted, userState);
        }
        
        private void OnShouldCleanupAfterArchiveJobOperationCompleted(object arg) {
            if ((this.ShouldCleanupAfterArchiveJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ShouldCleanupAfterArchiveJobCompleted(this, new ShouldCleanupAfterArchiveJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/AreThereCurrentViaClientJobsRunning", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AreThereCurrentViaClientJobsRunningResp AreThereCurrentViaClientJobsRunning() {
            object[] results = this.Invoke("AreThereCurrentViaClientJobsRunning", new object[0]);
            return ((AreThereCurrentViaClientJobsRunningResp)(results[0]));
        }
        
        public void AreThereCurrentViaClientJobsRunningAsync() {
            this.AreThereCurrentViaClientJobsRunningAsync(null);
        }
        
        public void AreThereCurrentViaClientJobsRunningAsync(object userState) {
            if ((this.AreThereCurrentViaClientJobsRunningOperationCompleted == null)) {
                this.AreThereCurrentViaClientJobsRunningOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAreThereCurrentViaClientJobsRunningOperationCompleted);
            }
            this.InvokeAsync("AreThereCurrentViaClientJobsRunning", new object[0], this.AreThereCurrentViaClientJobsRunningOperationCompleted, userState);
        }
        
        private void OnAreThereCurrentViaClientJobsRunningOperationCompleted(object arg) {
            if ((this.AreThereCurrentViaClientJobsRunningCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AreThereCurrentViaClientJobsRunningCompleted(this, new AreThereCurrentViaClientJobsRunningCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CreateProcessorStartedLog", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateProcessorStartedLogResp CreateProcessorStartedLog(string archName) {
            object[] results = this.Invoke("CreateProcessorStartedLog", new object[] {
                        archName});
            return ((CreateProcessorStartedLogResp)(results[0]));
        }

        public void CreateProcessorStartedLogAsync(string archName) {
            this.CreateProcessorStartedLogAsync(archName, null);
        }

        public void CreateProcessorStartedLogAsync(string archName, object userState) {
            if ((this.CreateProcessorStartedLogOperationCompleted == null)) {
                this.CreateProcessorStartedLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateProcessorStartedLogOperationCompleted);
            }
            this.InvokeAsync("CreateProcessorStartedLog", new object[] {
                        archName}, this.CreateProcessorStartedLogOperationCompleted, userState);
        }

        private void OnCreateProcessorStartedLogOperationCompleted(object arg) {
            if ((this.CreateProcessorStartedLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateProcessorStartedLogCompleted(this, new CreateProcessorStartedLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CreateProcessorResumedLog", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CreateProcessorResumedLogResp CreateProcessorResumedLog(string archName) {
            object[] results = this.Invoke("CreateProcessorResumedLog", new object[] {
                        archName});
            return ((CreateProcessorResumedLogResp)(results[0]));
        }

        public void CreateProcessorResumedLogAsync(string archName) {
            this.CreateProcessorResumedLogAsync(archName, null);
        }

        public void CreateProcessorResumedLogAsync(string archName, object userState) {
            if ((this.CreateProcessorResumedLogOperationCompleted == null)) {
                this.CreateProcessorResumedLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateProcessorResumedLogOperationCompleted);
            }
            this.InvokeAsync("CreateProcessorResumedLog", new object[] {
                        archName}, this.CreateProcessorResumedLogOperationCompleted, userState);
        }

        private void OnCreateProcessorResumedLogOperationCompleted(object arg) {
            if ((this.CreateProcessorResumedLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateProcessorResumedLogCompleted(this, new CreateProcessorResumedLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/VirtualDriveAvailableBytesGreatEnough", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public VirtualDriveAvailableBytesGreatEnoughResp VirtualDriveAvailableBytesGreatEnough(long freeDriveSpaceBytes, long archiveSizeBytes) {
            object[] results = this.Invoke("VirtualDriveAvailableBytesGreatEnough", new object[] {
                        freeDriveSpaceBytes,
                        archiveSizeBytes});
            return ((VirtualDriveAvailableBytesGreatEnoughResp)(results[0]));
        }

        public void VirtualDriveAvailableBytesGreatEnoughAsync(long freeDriveSpaceBytes, long archiveSizeBytes) {
            this.VirtualDriveAvailableBytesGreatEnoughAsync(freeDriveSpaceBytes, archiveSizeBytes, null);
        }

        public void VirtualDriveAvailableBytesGreatEnoughAsync(long freeDriveSpaceBytes, long archiveSizeBytes, object userState) {
            if ((this.VirtualDriveAvailableBytesGreatEnoughOperationCompleted == null)) {
                this.VirtualDriveAvailableBytesGreatEnoughOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVirtualDriveAvailableBytesGreatEnoughOperationCompleted);
            }
            this.InvokeAsync("VirtualDriveAvailableBytesGreatEnough", new object[] {
                        freeDriveSpaceBytes,
                        archiveSizeBytes}, this.VirtualDriveAvailableBytesGreatEnoughOperationCompleted, userState);
        }

        private void OnVirtualDriveAvailableBytesGreatEnoughOperationCompleted(object arg) {
            if ((this.VirtualDriveAvailableBytesGreatEnoughCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VirtualDriveAvailableBytesGreatEnoughCompleted(this, new VirtualDriveAvailableBytesGreatEnoughCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/CleanUpStagingDirectory", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CleanUpStagingDirectoryResp CleanUpStagingDirectory(int archiveJobID) {
            object[] results = this.Invoke("CleanUpStagingDirectory", new object[] {
                        archiveJobID});
            return ((CleanUpStagingDirectoryResp)(results[0]));
        }

        public void CleanUpStagingDirectoryAsync(int archiveJobID) {
            this.CleanUpStagingDirectoryAsync(archiveJobID, null);
        }

        public void CleanUpStagingDirectoryAsync(int archiveJobID, object userState) {
            if ((this.CleanUpStagingDirectoryOperationCompleted == null)) {
                this.CleanUpStagingDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCleanUpStagingDirectoryOperationCompleted);
            }
            this.InvokeAsync("CleanUpStagingDirectory", new object[] {
                        archiveJobID}, this.CleanUpStagingDirectoryOperationCompleted, userState);
        }

        private void OnCleanUpStagingDirectoryOperationCompleted(object arg) {
            if ((this.CleanUpStagingDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CleanUpStagingDirectoryCompleted(this, new CleanUpStagingDirectoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://archive-service.example/IncuCyteWS/AllowsDemoArchiveCreation", RequestNamespace="http://archive-service.example/IncuCyteWS/", ResponseNamespace="http://archive-service.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfBoolean AllowsDemoArchiveCreation() {
            object[] results = this.Invoke("AllowsDemoArchiveCreation", new object[0]);
            return ((GenericWebServiceRespOfBoolean)(results[0]));
        }

        public void AllowsDemoArchiveCreationAsync() {
            this.AllowsDemoArchiveCreationAsync(null);
        }

        public void AllowsDemoArchiveCreationAsync(object userState) {
            if ((this.AllowsDemoArchiveCreationOperationCompleted == null)) {
                this.AllowsDemoArchiveCreationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAllowsDemoArchiveCreationOperationCompleted);
            }
            this.InvokeAsync("AllowsDemoArchiveCreation", new object[0], this.AllowsDemoArchiveCreationOperationCompleted, userState);
        }

        private void OnAllowsDemoArchiveCreationOperationCompleted(object arg) {
            if ((this.AllowsDemoArchiveCreationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AllowsDemoArchiveCreationCompleted(this, new AllowsDemoArchiveCreationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}

#pragma warning restore 1591
