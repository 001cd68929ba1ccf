using System;
using System.Collections.Generic;
using Solletra.Collections;
using Solletra.IO;
using Solletra.IncuCyte.Client.Models.Tracking;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    /// <summary>
    /// The messages the desktop program shows for this area; the program's message box implements it.
    /// </summary>
    public interface IManagementMessageService
    {
        void DiagnosticExportCompleted(object owner, IEnumerable<DateTime> missingScans, int exportTotalCount);
        void DiagnosticExportFailed(object owner);
        void DiagnosticExportFailureDestination(object owner);
        void DiagnosticExportFailureMustSpecifyScans(object owner);
        void DiagnosticExportNoScans(object owner);
        void ExportDatabaseCompleted(object owner);
        void ExportDatabaseFailed(object owner, Exception ex);
        void ExportDeviceTestFilesCompleted(object owner);
        void ExportDeviceTestFilesFailure(object owner, Exception ex);
        void NoDeviceTestFiles(object owner);
        bool? ExportEntireLog(object owner);
        void ExportEventsCompleted(object owner);
        void ExportEventsFailure(object owner, Exception ex);
        void ExportSetupFilesCompleted(object owner);
        void ExportSetupFilesFailure(object owner, Exception ex);
        void ExportGuiLogCompleted(object owner);
        void ExportGuiLogFailure(object owner, Exception ex);
        bool ExportAllQuery(object owner);
        void ExportAllComplete(object owner);
        bool ConfirmDeleteVessels(object owner, int deleteVesselCount);
        bool ShowVesselDeletionResults(object owner, bool deleteUserCanceled, Solletra.IncuCyte.Activities.Vessels.Deletes.IVesselSetDeleterResults deleter);
        void ErrorDeletingVessel(object owner, Exception ex);
        void DeleteVesselsRequiresSelections(object owner);
        void RefuseDeleteVesselInSchedule(object owner);
        void DeleteVesselsRefusedForOpenVesselViews(object owner, int deleteVesselOpenInVesselViewCount);
        void DeviceLogsFailureIncuCyteUserHistory(object owner);
        void SetTimeFailureIncuCyte(object owner, Exception ex);
        void SetTimeZoneFailureNotIdle(object owner);
        void ColorCubeRequiresColorLicense(object owner);
        void OpticsFilterModuleLicenseError(object owner);
        bool OpticsReconfigurationConfirmation(object owner);
        void OpticsReconfigurationProhibited(object owner, DeviceActivity deviceActivity);
        void FixedMountObjectiveRequiresNonNullObjectiveOpticsConfig(object owner);
        void NoChangesInOpticsReconfiguration(object owner);
        bool AboutToSynchronizeTimeZone(object owner);
        void ValidateUserError(object owner, string caption, string message);
        void NewUserComplete(object owner);
        void NewUserFailureIncuCyte(object owner, Exception ex);
        void AlviRoQCUseMustBeAdmin(object owner);
        void ModifyUserPermissionLevelWarning(object owner);
        void ModifyUserComplete(object owner);
        void ModifyUserFailureIncuCyte(object owner, Exception ex);
        bool ConfirmDeleteUser(object owner, string userName);
        void DeleteUserComplete(object owner);
        void DeleteUserFailureIncuCyte(object owner);
        void ChangePasswordFailureInvalidOriginal(object owner);
        void ChangePasswordFailurePasswordsDoNotMatch(object owner);
        void ChangePasswordFailureMinimumLength(object owner);
        void ChangePasswordConfirm(object owner);
        void ChangePasswordFailureIncuCyte(object owner, Exception ex);
        bool ShutdownRestartConfirm(object owner, bool clientRunningOnController, string controllerMachineName, bool isIdle, string actionDescriptionFirstLetterCapital);
        void ShutdownRestartProhibited(object owner, string actionDescriptionFirstLetterCapital);
        void ShutdownRestartProhibitedForUnknownPowerDownAvailability(object owner, string actionDescriptionFirstLetterCapital, PowerDownAvailabilityCode availability);
        void ShutdownRestartSetTimeSetTimeZoneFailed(object owner, string action);
        void CalTestImageExportNotAllowed(object owner);
        void SetDeviceTimeMissingClientTime(object owner);
        void LocalTimeZoneChangedSinceApplicationLaunch(object owner);
        bool AboutToSynchronizeTime(object owner);
        void ZoomConsoleModePowerDownNotify(object owner, PowerDownRequest request);
        int ZoomConsoleModeConsoleGuiUserPresent(object owner);
        bool AreYouSuretoCloseViaClientArchiveJobsRunning(object owner);
        void ShowInadequatePermissionsForAddLogEntryMessage(object owner);
        void ShowDetectedCubeHasNotChanged(object owner, string cubeName);
        bool DetectedCubeChangedAskUserToUpdateOrNot(object owner, string expectedCubeName, string detectedCubeName);
        bool DetectedLamphouseMismatchedAskUserToUpdateOrNot(object owner, string detectedCube);
        bool ConfirmUpdateWithoutDetectedCube(object owner, string expectedCubeName);
        void DetectedCubeFailure(object owner);
        void ResetScheduleAndCubeSuccess(object owner, string filterModule);
        void ResetScheduleAndCubeFail(object owner);
        void ShowPhaseLamphouseMismatch(object owner);
        void SetActiveObjectiveProhibited(object owner, IEnumerable<DeviceActivity> blockingActivity);
        void SetActiveObjectiveNoChangeDetected(object owner);
        void ActiveObjectiveChanged(object owner, Objective selectedObjective);
        void SetActiveObjectiveCubeException(object owner);
        void SetActiveObjectiveGeneralException(object owner);
    }
}
