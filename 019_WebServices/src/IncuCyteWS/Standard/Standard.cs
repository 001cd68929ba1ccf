#pragma warning disable 1591

namespace WebServices.IncuCyteWS.Standard {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetCountingMarksForIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePrintingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCountingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveTemplateImageMarkGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveVesselImageMarkGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteTemplateImageMarkGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteVesselImageMarkGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePrintingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCountingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePrintingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCountingMarkOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplateImageMarkGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselImageMarkGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselPrintingMarksTimeEstimationOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddPrintingMarkJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback VesselHasAnyPrintingMarksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselImageMarkMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSearchJobByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveHardSizeLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetArchiveSoftSizeLimitOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsSolletraOwnedDeviceOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStandardChipSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanPatternOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselArchivalInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogEntriesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogEntriesWithSourceParamOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogEntriesWithDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddClientEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddClientErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceGenericErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceCameraErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceDrawerOpenErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDeviceDrawerCloseErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMaintenanceLogEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCalTestOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddArchiveEntryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddArchiveErrOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCustomPlotGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCustomPlotGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomPlotGroupsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenericIntOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGenericListIntOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundPhaseMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundPhaseMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundWoundMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundWoundMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundInitialWoundMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwColor1MaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwColor2MaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwColor1MaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwColor2MaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwImageAnalysisJobTaskByTaskIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveScratchWoundTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewScratchWoundJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundPassFilterWoundObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwPassFilterColor1ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSwPassFilterColor2ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSwJobProcDefObjectNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveScratchWoundProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportSwProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleScratchWoundProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScratchWoundProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveScratchWoundProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioTubeMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioTubeMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioNucleusMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioNucleusMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioSkeletonMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioSkeletonMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioMaskSourceImageTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAngTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewAngJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngTubeMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngNucleusMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngPassFilterTubeObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngPassFilterNucleusObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAngProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportAngProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleAngioProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAngioProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAngioProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPhaseNeuriteMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPhaseCellMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPhaseCellMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtNucleusMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtNucleusMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtColorNeuriteMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtColorNeuriteMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtColorCellMaskImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtColorCellMaskImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtMaskSourceImageTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveNtTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewNtJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPassFilterCellObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPassFilterColorCellObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtPassFilterNucleusObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveNtProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportNtProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleNtProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNtProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveNtProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphPassFilterBrightFieldObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphPassFilterColor1ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphPassFilterColor2ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSphJobProcDefObjectNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSphProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportSphProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleSphProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSphProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveSphProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSsaTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveSubPopTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback ModifyUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChangePasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOpticsCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSpatialCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFlrCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunOpticsCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunSpatialCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunFlrCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceActivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselWareByMagnificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetJobProcessorAppSettingsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSystemIdentifierAppSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerMachineNameAppSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetControllerSerialNumberAppSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsClientRunningOnControllerOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidControllerUpdateVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSoftwareOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidAcquisitionTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasColorCubeLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidControllerUpdateLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcDefImageStackVesselOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewableFlrCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewableOpticsCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewableSpatialCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCalTestImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintingMarksForIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SubclassesExposedHackOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHardwareConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllCubesAndObjectivesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDateTimeSummaryOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddImageStackSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddImageStackOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllSearchImageStackSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnySearchSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllProcDefImageStackSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStackAcceptingStackSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleImageStackSetsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApplyRenameAndRemoveImageStacksOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveImageStackSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveInUseImageStackSetAndSetProcDefsToReadOnlyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImageStackSetByIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllScanYearsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllScanMonthsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceTemperaturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceTemperaturesLimitedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetOpticsConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScanVesselImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentScheduleOpticsConfigOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAboutDeviceDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveScanVesselUnmixOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPlateMapOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllSearchVesselsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllFilteredScannedVesselsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOnDemandRescanScheduleVesselOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetVesselWareVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDatabaseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlysJobStatusesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetValidJobTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoJobProcessorLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllSearchProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllProcDefNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnySearchProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllSearchJobsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AllSearchJobsForVesselIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateJobNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsJobSomeCompleteForNowOperationCompleted;
        
        private System.Threading.SendOrPostCallback RenameJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsJobDeletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback MarkJobAsCatastrophicFailureOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBackgroundImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBackgroundImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAlysJobTaskTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetImageAnalysisJobTaskByTaskIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHistogramTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveHistogramTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcDefImageStackDonorVesselsOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveProcDefImageStackImageCopiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveChemoProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportChemoProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleChemoProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveChemoProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoColor1TopMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoColor1BottomMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoColor2TopMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoColor2BottomMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPhaseTopMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPhaseBottomMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewChemoJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterPhaseTopObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterPhaseBottomObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterColor1TopObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterColor2TopObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterColor2BottomObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPassFilterColor1BottomObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateChemoJobProcDefObjectNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoMaskPayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPhaseMaskPayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoColorMaskPayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoPreProcImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveChemoTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChemoJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPhaseImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPhaseImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor1ImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor1ImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor2ImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor2ImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingCrossChannelImagePayloadOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingCrossChannelImagePayloadLiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCountingTaskResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewCountingJobOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingJobDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingJobWideSpecOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPhaseMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor1MetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingColor2MetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingCrossChannelMetricsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPassFilterPhaseObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPassFilterColor1ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPassFilterColor2ObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingPassFilterCrossChannelObjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCountingJobProcDefObjectNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveBaProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback CanEditProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback ImportCountProcDefOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompatibleCountingProcDefsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCountingProcDefByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCountingProcDefOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public Standard() {
            this.Url = "http://localhost/incucytews/standard.asmx";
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
        
        /// <remarks/>
        public event GetCountingMarksForIDCompletedEventHandler GetCountingMarksForIDCompleted;
        
        /// <remarks/>
        public event SavePrintingMarkCompletedEventHandler SavePrintingMarkCompleted;
        
        /// <remarks/>
        public event SaveCountingMarkCompletedEventHandler SaveCountingMarkCompleted;
        
        /// <remarks/>
        public event SaveTemplateImageMarkGroupCompletedEventHandler SaveTemplateImageMarkGroupCompleted;
        
        /// <remarks/>
        public event SaveVesselImageMarkGroupCompletedEventHandler SaveVesselImageMarkGroupCompleted;
        
        /// <remarks/>
        public event DeleteTemplateImageMarkGroupCompletedEventHandler DeleteTemplateImageMarkGroupCompleted;
        
        /// <remarks/>
        public event DeleteVesselImageMarkGroupCompletedEventHandler DeleteVesselImageMarkGroupCompleted;
        
        /// <remarks/>
        public event DeletePrintingMarkCompletedEventHandler DeletePrintingMarkCompleted;
        
        /// <remarks/>
        public event DeleteCountingMarkCompletedEventHandler DeleteCountingMarkCompleted;
    }
}

#pragma warning restore 1591
