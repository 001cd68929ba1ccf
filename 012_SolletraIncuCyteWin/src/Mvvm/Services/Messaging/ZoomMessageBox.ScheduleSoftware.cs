/*
 * Implements the schedule and software-update dialogs of the consolidated message box. Each method
 * builds a message text and a caption and passes them to the class's MessageService, and methods
 * that need a decision turn the dialog result into a bool. Confirmations return true only when the
 * user picks OK or Yes, while error and notice methods return nothing. Two schedule prompts read a
 * flag in the passed IncuCyteUserPreferences, skip the dialog and return true when it is set, and
 * write the user's opt-out choice back into that same object. Software, database and license
 * confirmations share UpdateConfirm, which refuses disallowed updates and otherwise adds
 * idle-state and proceed wording to a description supplied by the caller.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Solletra.IO;
using System.Text;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client;
using DevExpress.Mvvm;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    ///-----------------------------------------------------------------------------
    /// <summary>
    /// Consolidates messages boxes
    /// </summary>
    /// <revisionHistory><revision date="5/1/2015">
    ///     Initial revision
    /// </revision></revisionHistory>
    ///-----------------------------------------------------------------------------
    public partial class ZoomMessageBox : ICalTestMessageService, ICreateCustomMetricMessageService, IEditMetricsMessageService, IUserPrefsMessageService,
        IProcDefMetricMessageService, ISubPopWizardMessageService,
        IAnalysisJobMessageService, IArchiveMessageService, 
        IConnectionMessageService, IDeepViewMessageService, IDeepViewErrorHandlerService, IDemoMessageService, IExportMessageService, 
        IGeneralMessageService, IGraphExportMessageService, IGraphSaveMessageService, IImageExportMessageService,
        IManagementMessageService, IManufacturingMessageService, IPlateMapMessageService,
        IScanMessageService, IScheduleMessageService, ISoftwareMessageService,
        IObjectExportMessageService, IVesselInformationMessageService, IVesselViewMessageService
    {

        #region IScheduleMessageService Members

        /// <summary>
        /// Warns that a vessel has no scheduled scans. If the user opted out earlier, it returns
        /// true at once without a dialog, so a suppressed prompt counts as consent to continue;
        /// otherwise it returns true only for OK.
        /// </summary>
        bool IScheduleMessageService.NoScansScheduledForVessel(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowNoScheduledScansForVesselMessageAgain) return true;

            string caption = "No Scans Scheduled";
            string message = "No scans have been scheduled for this vessel. Continue?";
            // The lambda receives the state of the opt-out choice and stores it in userPrefs.
            // Later calls that pass the same preferences object then take the early return above.
            return this.MessageService.ShowOptOut(
                owner,
                message,
                caption,
                (optOut) => userPrefs.DontShowNoScheduledScansForVesselMessageAgain = optOut,
                false,
                MessageButton.OKCancel, MessageIcon.Warning) == MessageResult.OK;
        }

        /// <summary>
        /// Although this is an error notice with only an OK button, it still returns whether the
        /// result was OK, so any other result gives the caller false.
        /// </summary>
        bool IScheduleMessageService.YouMustSelectAScanScheduleGroup(object owner)
        {
            var message = "You must select an option under Add Scans to Schedule";

            return MessageService.ShowMessage(owner, message, "Selection Required", MessageButton.OK, MessageIcon.Error) == MessageResult.OK;
        }

        bool IScheduleMessageService.ConfirmResetTimeline(object owner)
        {
            var message = "Scan times and scan groups will be reset to their initial states.<br><br>Do you want to continue?";
            // Returns true only on Yes; No or any other result gives false, and the caller is
            // expected to reset only on true.
            return MessageService.ShowMessage(owner, message, "Reset Timeline", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        /// <summary>
        /// Uses the same opt-out pattern as NoScansScheduledForVessel but with its own preference
        /// flag, so suppressing one prompt does not suppress the other.
        /// </summary>
        bool IScheduleMessageService.ConfirmUseSamplePattern(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowUseSamplePatternMessageAgain) return true;
            
            var message = "Using the sample scan pattern will overwrite the current scan pattern.<br><br>Do you want to continue?";
            return MessageService.ShowOptOut(owner, message, "Use Sample Pattern", (optOut) => userPrefs.DontShowUseSamplePatternMessageAgain = optOut, false, MessageButton.OKCancel, MessageIcon.Question) == MessageResult.OK;
        }

        bool IScheduleMessageService.ConfirmCancellingWizard(object owner)
        {
            // Yes means the user accepts leaving the wizard and losing unsaved schedule changes.
            return MessageService.ShowMessage(owner, "Are you sure you want to exit without saving changes to the schedule?", "Confirm Exit", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        bool IScheduleMessageService.ConfirmVesselRemovalForOnDemandScan(object owner)
        {
            var message = "Are you sure you want to remove the current vessel(s)/tray(s) in the selected location?";
            // The two parts are joined with "\n\n" line breaks, not the "<br>" markup used in
            // several other messages here.
            message += "\n\nBe sure to return the removed vessel(s)/tray(s) when this vessel has completed scanning.";
            return MessageService.ShowMessage(owner, message, "Confirm Vessel Removal", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        void IScheduleMessageService.ScheduleModificationProhibited(object owner)
        {
            // Informational only: nothing is returned, so the caller must refuse the change
            // itself.
            var message = "The schedule cannot be modified while the device has Automation Enabled.";
            MessageService.ShowMessage(owner, message, "Schedule Modification is Prohibited", MessageButton.OK, MessageIcon.Warning);
        }

        void IScheduleMessageService.InvalidExperimentDuration(object owner)
        {
            var message = "The specified experiment duration settings will result in no scans." +
                          "\n\nYou must update the experiment duration settings before proceeding.";
            // Shares its caption with ExperimentAlreadyCompleted, but this one uses the Error icon
            // and the other uses Warning.
            MessageService.ShowMessage(owner, message, "Invalid Experiment Duration", MessageButton.OK, MessageIcon.Error);
        }

        void IScheduleMessageService.ExperimentAlreadyCompleted(object owner)
        {
            var message = "This vessel completed scanning based on the previous experiment duration settings." +
                          "\n\nThe experiment duration settings must be updated to allow additional scans.";
            // Shown when the previous duration settings already ended scanning; like
            // InvalidExperimentDuration, it only informs and returns nothing.
            MessageService.ShowMessage(owner, message, "Invalid Experiment Duration", MessageButton.OK, MessageIcon.Warning);
        }

        #endregion // IScheduleMessageService Members

        #region ISoftwareMessageService Members

        /// <summary>
        /// Shared confirmation for database, license and software updates. A Disallowed code shows
        /// an error and returns false without asking. Any other code builds the description, an
        /// optional not-Idle sentence and a closing question, and returns true only on Yes. The
        /// icon defaults to Question, and licenseWillClearSchedule defaults to false.
        /// </summary>
        private bool UpdateConfirm(object owner,
            DeviceUpdatabilityCode du, DeviceActivity da, string action, string updateDescription,
            MessageIcon icon = MessageIcon.Question,
            bool licenseWillClearSchedule = false)
        {
            if (du == DeviceUpdatabilityCode.Disallowed)
            {
                // The action name and the DeviceActivity value fill the placeholders of the shared
                // not-allowed format string, so the error names both what was attempted and what
                // the device is doing.
                string msg = IncuCyteConstants.ControllerUpdateActions.UpdateSoftwareNotAllowedFormatString.FormatSafe(action, da);
                // Caption example: with action "Load License" the caption reads "Cannot Load
                // License".
                MessageService.ShowMessage(owner, msg, "Cannot " + action, MessageButton.OK, MessageIcon.Error);
                return false;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(updateDescription);
            // Only RequiresUserConsent adds the not-Idle sentence; any other code that is not
            // Disallowed goes straight to the closing question.
            if (du == DeviceUpdatabilityCode.RequiresUserConsent)
            {
                sb.Append("<br><br>");
                sb.Append("The device is not Idle.");
            }
            sb.Append("<br><br>");
            // This flag changes only the closing question; in this file only UpdateLicensesConfirm
            // can pass true.
            if (licenseWillClearSchedule)
            {
                sb.Append("Upload license anyway?");
            }
            else
            {
                sb.Append("Do you wish to proceed?");
            }            

            // Worked example: action "Load License", du RequiresUserConsent, flag false gives the
            // body "<description><br><br>The device is not Idle.<br><br>Do you wish to proceed?"
            // and the caption "Load License?".
            string caption = action + "?";
            return MessageService.ShowMessage(owner, sb.ToString(), caption, MessageButton.YesNo, icon) == MessageResult.Yes;
        }

        bool ISoftwareMessageService.UpdateDatabaseConfirm(object owner, DeviceUpdatabilityCode du, DeviceActivity da)
        {
            const string action = "Update Vessel Database";
            // This method checks Disallowed itself, with the caption "Database Update Error". On
            // this path UpdateConfirm is therefore reached only with codes it will turn into a
            // Yes/No question.
            if (du == DeviceUpdatabilityCode.Disallowed)
            {
                string msg = IncuCyteConstants.ControllerUpdateActions.UpdateSoftwareNotAllowedFormatString.FormatSafe(action, da);
                MessageService.ShowMessage(owner, msg, "Database Update Error", MessageButton.OK, MessageIcon.Error);
                return false;
            }
            else
            {
                // The action name is inserted into its own description, giving "'Update Vessel
                // Database' will update the tray and vessel configuration."
                string updateDescription = "'{0}' will update the tray and vessel configuration.".FormatSafe(action);
                return UpdateConfirm(owner, du, da, action, updateDescription);
            }
        }

        bool ISoftwareMessageService.UpdateDatabaseConfirmXMLServerVersionConflict(object owner, DeviceUpdatabilityCode du, DeviceActivity da)
        {
            const string action = "Update Vessel Database";
            string updateDescription = "You are about to update the vesselware despite an earlier server version.";
            // There is no local Disallowed check here, so a Disallowed code is refused by
            // UpdateConfirm with the caption "Cannot Update Vessel Database". The Warning icon
            // marks the version conflict.
            return UpdateConfirm(owner, du, da, action, updateDescription, MessageIcon.Warning);
        }

        bool ISoftwareMessageService.UpdateDatabaseConfirmXMLDbVersionConflict(object owner, DeviceUpdatabilityCode du, DeviceActivity da)
        {
            const string action = "Update Vessel Database";
            string updateDescription = "You are about to update the vesselware to an earlier version.";
            // Same flow as the server-version conflict above, differing only in the description of
            // updating to an earlier version.
            return UpdateConfirm(owner, du, da, action, updateDescription, MessageIcon.Warning);
        }

        void ISoftwareMessageService.UpdateLicensesUnableToReadLicenseFile(object owner)
        {
            // The missing file name is inserted into the message. The caption becomes "'Load
            // License' Failed", the caption shared by the license failure notices below.
            string msg = "Your folder is missing '{0}'.".FormatSafe("License.xml");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesUnableToReadSignatureFile(object owner)
        {
            string msg = "Your folder is missing '{0}'.".FormatSafe("Signature.txt");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesNotProperlySigned(object owner)
        {
            string msg = "'{0}' failed because the signature was invalid.".FormatSafe("Load License");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesInvalidVersionLicenseFile(object owner, string fileVersion)
        {
            // fileVersion is inserted as the minimum version the license file must have, for
            // example "must be version 2 or higher" when fileVersion is "2".
            string msg = "'{0}' failed because the license file must be version {1} or higher".FormatSafe("Load License", fileVersion);
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Confirms loading a license. When clearScheduleRequired is true, the icon becomes
        /// Warning, the description gains a note that the Schedule will be cleared, and the flag is
        /// passed on so the closing question reads "Upload license anyway?".
        /// </summary>
        bool ISoftwareMessageService.UpdateLicensesConfirm(object owner,
            DeviceUpdatabilityCode du, DeviceActivity da, bool clearScheduleRequired)
        {
            const string action = "Load License";
            string updateDescription = "'{0}' will update the available licensed features.".FormatSafe(action);
            MessageIcon icon = MessageIcon.Question;
            if (clearScheduleRequired)
            {
                icon = MessageIcon.Warning;
                // The description is rebuilt in full rather than appended to, so the base sentence
                // appears once, followed by the schedule-clearing note.
                updateDescription = "'{0}' will update the available licensed features.".FormatSafe(action)
                                    + "<br><br>"
                                    + "This includes changing the Active Objective,"
                                    + "<br>"
                                    + "which will result in the Schedule being cleared.";
            }
            return UpdateConfirm(owner, du, da, action, updateDescription, icon, clearScheduleRequired);
        }

        void ISoftwareMessageService.UpdateLicenseSuccessful(object owner)
        {
            string msg = "License updated successfully.";
            string caption = "'{0}' Successful".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Information);
        }

        void ISoftwareMessageService.UpdateLicensesNotAllowedByDeviceActivity(object owner)
        {
            string msg = "'{0}' failed because it was prohibited by the current device activity.".FormatSafe("Load License");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesUnableToSaveLicenseFileOnController(object owner)
        {
            string msg = "'{0}' failed because the license file could not be saved.".FormatSafe("Load License");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesUnableToSaveSignatureFileOnController(object owner)
        {
            string msg = "'{0}' failed because the signature file could not be saved.".FormatSafe("Load License");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesExpectedDeviceTagNotAligned(object owner)
        {
            string msg = "'{0}' failed because the 'expected device tag' could not be aligned.".FormatSafe("Load License");
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateLicensesException(object owner, Exception ex)
        {
            string msg = "An error occurred updating the license.";
            // A null exception gives an empty details section; otherwise the full report from
            // GetFullReport fills it.
            string details = ex != null ? ex.GetFullReport() : "";
            string caption = "'{0}' Failed".FormatSafe("Load License");
            MessageService.ShowDetailsMessage(owner, msg, details, caption, MessageIcon.Error);
        }

        /// <summary>
        /// Works out the session context and delegates to the private overload. isRemoteSession is
        /// true when the controller machine name is not the local session, and the automatic
        /// log-off setting comes from a constant.
        /// </summary>
        bool ISoftwareMessageService.UpdateSoftwareGeneralInformation(object owner, 
            bool clientRunningOnController, string controllerMachineName, int connectedUsers)
        {
            bool isRemoteSession = !IncuCyteZoomConsoleMode.IsLocalSession(controllerMachineName);
            bool windowsAutomaticLogOff = IncuCyteConstants.ZoomConsoleMode.WindowsAutomaticLogOff;
            return UpdateSoftwareGeneralInformation(owner, 
                controllerMachineName, isRemoteSession, clientRunningOnController, windowsAutomaticLogOff, connectedUsers);
        }
        /// <summary>
        /// Builds the warning shown before a software update and returns true only on Yes. The text
        /// is assembled in a fixed order: an optional other-users header, the general consequences,
        /// one optional console or log-off note, and then the closing instruction.
        /// </summary>
        private bool UpdateSoftwareGeneralInformation(object owner,
            string controllerMachineName, bool isRemoteSession, bool clientRunningOnController, bool windowsAutomaticLogOff, 
            int connectedUsers)
        {
            // In this format string {0} is "<br>", {1} is the action name and {2} is the
            // controller machine name. The next four lines each end with a "<br>" break, and the
            // last adds two.
            string msg = "'{1}' requires all users to disconnect from '{2}'.  If not:{0}".FormatSafe("<br>", "Update IncuCyte", controllerMachineName);
            msg += "     - Unsaved changes (vessel properties, scan schedule,{0}".FormatSafe("<br>");
            msg += "       plate maps, etc) will be lost.{0}".FormatSafe("<br>");
            msg += "     - Other users will lose their connection to '{1}'{0}".FormatSafe("<br>", controllerMachineName);
            msg += "       during the update as well.{0}{0}".FormatSafe("<br>");
            // connectedUsers counts the current user, so the warning appears only when someone
            // else is connected. Example: 3 connected users gives count 2 and a header about 2
            // other users; 1 or fewer users gives no header.
            if (connectedUsers > 1)
            {
                int count = connectedUsers - 1;
                // The warning header is put in front of the text built so far, with a blank line
                // after it, so it appears at the top of the dialog.
                msg = string.Format("<b><color=red>WARNING!!</color> There {0} {1} other user{2} currently connected to '{3}'.</b>",
                        count.IsAre(), count, count.s(),
                        controllerMachineName) + "<br><br>" + msg;
            }
            // The non-short-circuit & evaluates both flags, and the console note appears only when
            // both are true. Otherwise, and only then, the automatic log-off sentence may be
            // added, so at most one of the two notes appears.
            if ((isRemoteSession) & (clientRunningOnController))
            {
                msg += "NOTE:  one or more users are logged into the instrument console! If you proceed with the update, these users will automatically be logged out and could lose unsaved changes.{0}{0}".FormatSafe(Environment.NewLine);
            }
            else if (windowsAutomaticLogOff)
            {
                msg += "In addition, you will be automatically logged off.{0}{0}".FormatSafe("<br>");
            }
            // The closing instruction is always appended, matching the YesNo buttons of the
            // dialog.
            msg += "Click \"No\" to cancel the update and address these concerns, or click \"Yes\" to proceed.";

            string caption = "Proceed with Update?";
            return MessageService.ShowMessage(owner, msg, caption, MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        void ISoftwareMessageService.UpdateSoftwareInvalidDirectory(object owner)
        {
            string msg = "Could not find both a signature and an updater.";
            // The failure notices from here on share the caption "'Update IncuCyte' Failed" and
            // use an OK-only Error dialog.
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareOneExeAndOneTxtRequired(object owner)
        {
            string msg = "'{0}' requires exactly 1 .exe file and 1 .txt file.".FormatSafe("Update IncuCyte");
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareInvalidVersionClient(object owner, string version)
        {
            // version is the minimum updater version; it is inserted in quotes into the message.
            string msg = "The updater version must be at least '{0}' to be installed.".FormatSafe(version);
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareInvalidVersionController(object owner)
        {
            string msg = "The IncuCyte software update failed because you are trying to downgrade the device to an earlier version.<br><br>Please contact Solletra Support for help with device software updates.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareNoLicense(object owner)
        {
            // The message body is the shared invalid-license constant rather than text built here.
            string msg = IncuCyteConstants.ControllerUpdateActions.InvalidLicense;
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareUnableToReadFiles(object owner)
        {
            string msg = "Unable to read both the update and signature files.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareNotProperlySigned(object owner)
        {
            string msg = "Updater is not trusted. The signature is invalid.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareConfigurationFailed(object owner)
        {
            string msg = "Unable to configure update.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Confirms a software update. A Disallowed code is refused here with the caption "Cannot
        /// Update". Otherwise it picks one of three descriptions, depending on whether the session
        /// is remote and whether automatic log-off is enabled, and lets UpdateConfirm ask the
        /// question.
        /// </summary>
        bool ISoftwareMessageService.UpdateSoftwareConfirm(object owner, DeviceUpdatabilityCode du, 
            DeviceActivity da, string controllerMachineName)
        {
            const string action = "Update IncuCyte";
            if (du == DeviceUpdatabilityCode.Disallowed)
            {
                string msg = IncuCyteConstants.ControllerUpdateActions.UpdateSoftwareNotAllowedFormatString.FormatSafe(action, da);
                MessageService.ShowMessage(owner, msg, "Cannot Update", MessageButton.OK, MessageIcon.Error);
                return false;
            }
            else
            {
                string updateDescription;
                if (!IncuCyteZoomConsoleMode.IsLocalSession(controllerMachineName))
                {
                    // For a remote session, only closing of the UI is mentioned; there is no
                    // log-off or data-loss warning.
                    updateDescription = "'{0}' will result in changes to many software components. ".FormatSafe(action)
                                        + "Once the update is finished, this user interface (UI) will be closed.";
                }
                else if (IncuCyteConstants.ZoomConsoleMode.WindowsAutomaticLogOff)
                {
                    // A local session with automatic log-off enabled warns about both the UI
                    // closing and the log-off; {1} inserts "<br>" twice before the data-loss line.
                    updateDescription = ("'{0}' will result in changes to many software components, including this user interface (UI). "
                                        + "As a result, the UI will be closed and you will be automatically logged off.{1}{1}"
                                        + "All unsaved changes will be lost!").FormatSafe(action, "<br>");
                }
                else
                {
                    // A local session without automatic log-off warns only that the UI closes and
                    // unsaved changes are lost.
                    updateDescription = ("'{0}' will result in changes to many software components, including this user interface (UI). "
                                        + "As a result, the UI will be closed.{1}{1}"
                                        + "All unsaved changes will be lost!").FormatSafe(action, "<br>");
                }
                // UpdateConfirm receives the default Question icon. Disallowed was already handled
                // above, so only its not-Idle and proceed wording applies here.
                return UpdateConfirm(owner, du, da, action, updateDescription);
            }
        }

        /// <summary>
        /// This overload shows a plain error; the overload below, which takes an exception, adds an
        /// expandable details report.
        /// </summary>
        void ISoftwareMessageService.UpdateSoftwareUnableToReadConfigurationFile(object owner)
        {
            string msg = "Unable to read configuration file.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }
        void ISoftwareMessageService.UpdateSoftwareUnableToReadConfigurationFile(object owner, Exception ex)
        {
            string msg = "Unable to read configuration file.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            // As in the other exception notices, a null exception gives empty details rather than
            // a report.
            string details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, msg, details, caption, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareNotAllowedDeviceActivity(object owner)
        {
            string msg = "'{0}' is not allowed because of the current device status.".FormatSafe("Update IncuCyte");
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareNotController(object owner)
        {
            // The file name of the running executable, wrapped in double quotes, fills the
            // placeholder of the shared not-controller format string.
            string msg = IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + System.IO.Path.GetFileName(Application.ExecutablePath) + "\"");
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareUnableToSaveFilesOnController(object owner, Exception ex)
        {
            string msg = "Unable to save the update and/or configuration file on the controller.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            // A null exception gives empty details; otherwise the full report is shown under the
            // message.
            string details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, msg, details, caption, MessageIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareStarted(object owner)
        {
            // {0} inserts "<br>" breaks and {1} the action name. This notice uses the Information
            // icon and returns nothing, since the update has already started.
            string msg = "'{1}' started.{0}{0}The current connection will be closed.{0}{0}The controller will be unavailable for a period of time while it is updated. Please refer to the update instructions for more details.".FormatSafe("<br>", "Update IncuCyte");
            string caption = "'{0}' Started".FormatSafe("Update IncuCyte");
            MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Information);
        }
        #endregion // ISoftwareMessageService Members
    }
}
