/*
 * Declares the notices and questions of database, license, software and vesselware updates and of
 * setup. Each member takes an owner first. The bool-returning members hand a result back to the
 * caller.
 */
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
    public interface ISoftwareMessageService
    {
        /// <summary>
        /// The three database confirmations take the same updatability code and device activity, so
        /// the caller can pick one of them and pass the same arguments.
        /// </summary>
        bool UpdateDatabaseConfirm(object owner, DeviceUpdatabilityCode du, DeviceActivity da);
        bool UpdateDatabaseConfirmXMLServerVersionConflict(object owner, DeviceUpdatabilityCode du, DeviceActivity da);
        bool UpdateDatabaseConfirmXMLDbVersionConflict(object owner, DeviceUpdatabilityCode du, DeviceActivity da);
        void UpdateLicensesUnableToReadLicenseFile(object owner);
        void UpdateLicensesUnableToReadSignatureFile(object owner);
        void UpdateLicensesNotProperlySigned(object owner);
        /// <summary>
        /// Gets the version read from the license file.
        /// </summary>
        void UpdateLicensesInvalidVersionLicenseFile(object owner, string fileVersion);
        /// <summary>
        /// clearScheduleRequired passes whether the update needs the schedule cleared.
        /// </summary>
        bool UpdateLicensesConfirm(object owner, DeviceUpdatabilityCode du, DeviceActivity da, bool clearScheduleRequired);
        void UpdateLicenseSuccessful(object owner);
        void UpdateLicensesNotAllowedByDeviceActivity(object owner);
        void UpdateLicensesUnableToSaveLicenseFileOnController(object owner);
        void UpdateLicensesUnableToSaveSignatureFileOnController(object owner);
        void UpdateLicensesExpectedDeviceTagNotAligned(object owner);
        void UpdateLicensesException(object owner, Exception ex);
        /// <summary>
        /// Gets whether the client runs on the controller, the controller's machine name and the
        /// number of connected users, and returns a bool.
        /// </summary>
        bool UpdateSoftwareGeneralInformation(object owner, bool clientRunningOnController, string controllerMachineName, int connectedUsers);
        void UpdateSoftwareInvalidDirectory(object owner);
        void UpdateSoftwareOneExeAndOneTxtRequired(object owner);
        /// <summary>
        /// Gets the client version that was rejected.
        /// </summary>
        void UpdateSoftwareInvalidVersionClient(object owner, string version);
        void UpdateSoftwareInvalidVersionController(object owner);
        void UpdateSoftwareNoLicense(object owner);
        void UpdateSoftwareUnableToReadFiles(object owner);
        void UpdateSoftwareNotProperlySigned(object owner);
        void UpdateSoftwareConfigurationFailed(object owner);
        /// <summary>
        /// Also gets the controller's machine name.
        /// </summary>
        bool UpdateSoftwareConfirm(object owner, DeviceUpdatabilityCode du, DeviceActivity da, string controllerMachineName);
        /// <summary>
        /// Overloaded: one form takes only the owner, and the other also gets the exception.
        /// </summary>
        void UpdateSoftwareUnableToReadConfigurationFile(object owner);
        void UpdateSoftwareUnableToReadConfigurationFile(object owner, Exception ex);
        void UpdateSoftwareNotAllowedDeviceActivity(object owner);
        void UpdateSoftwareNotController(object owner);
        void UpdateSoftwareUnableToSaveFilesOnController(object owner, Exception ex);
        void UpdateSoftwareStarted(object owner);
        void UpdateSoftwareUnableToDeleteLogFilesOnController(object owner, Exception ex);
        void UpdateSoftwareUnableToWriteLogEntryOnController(object owner, Exception ex);
        void UpdateSoftwareControllerUnavailable(object owner, string controllerMachineName);
        void UpdateSoftwareException(object owner, Exception ex);
        void UpdateSoftwareDeviceUpdateFinalization(object owner);
        void EmptyVesselwareFile(object owner);
        void VersionMajorNotMatching(object owner);
        void XMLVersionNotValid(object owner);
        /// <summary>
        /// Overloaded: one form takes a message string, and the other takes the exception.
        /// </summary>
        void SetupFailureIncuCyte(object owner, string message);
        void SetupFailureIncuCyte(object owner, Exception ex);
        void SetupComplete(object owner);
        void VesselwareUpdateCreationInfo(object owner);
        /// <summary>
        /// Gets the user's name, the controller's machine name and a delay in seconds.
        /// </summary>
        void WarnOfSoftwareUpdate(object owner, string userName, string controllerMachineName, int delaySeconds);
        void UpdateLicensesConfigurationNotCompatible(object owner);
    }
}
