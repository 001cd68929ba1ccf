/*
 * The ZoomMessageBox partial turns management, manufacturing, licensing and plate-map events into
 * modal dialogs, each handed to the class's MessageService member. Every method builds its text
 * from literals and the values passed in, picks a caption, buttons and icon, and shows the dialog.
 * Confirmation methods map the MessageResult back to a value for the caller: usually true only for
 * Yes, and for the console-user prompt a delay in milliseconds. Some texts use embedded <br> and
 * <b> tags while others use StringBuilder line breaks. The methods keep no state between calls;
 * each call stands alone, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.HardwareControls;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    /// <summary>
    ///     Zoom-specific implementation of message-related services.
    ///     Based on DevExpress.
    /// </summary>
    public partial class ZoomMessageBox : IManagementMessageService, IManufacturingMessageService,
        IScanMessageService, ISoftwareMessageService, ICreateCustomMetricMessageService, IEditMetricsMessageService,
        IUserPrefsMessageService, IProcDefMetricMessageService, IAnalysisJobMessageService, IArchiveMessageService,
        ISubPopWizardMessageService, IConnectionMessageService, IVesselInformationMessageService, IDemoMessageService,
        IVesselViewMessageService, IDeepViewMessageService, IDeepViewErrorHandlerService, IGraphExportMessageService,
        IPlateMapMessageService, IGeneralMessageService, IScheduleMessageService, ICalTestMessageService,
        IExportMessageService, IImageExportMessageService, IObjectExportMessageService, IGraphSaveMessageService
    {
        #region IManagementMessageService members

        /// <summary>
        /// Announces a pending restart or shutdown requested by another user. The timing phrase
        /// comes from Delay_MS by integer division: 45500 ms gives "in 45 seconds.", and 999 ms
        /// gives "in 0 seconds.". Any mode other than ShutDown keeps the restart wording in both
        /// the message and the caption.
        /// </summary>
        void IManagementMessageService.ZoomConsoleModePowerDownNotify(object owner, PowerDownRequest request)
        {
            var timingString = "immediately!";
            // A zero delay keeps the "immediately!" text; every non-zero value goes through the
            // seconds conversion instead.
            if (request.Delay_MS != 0)
            {
                var seconds = request.Delay_MS/1000;
                timingString = $"in {seconds} seconds.";
            }

            var operationString = "restart";
            var operationTitle = "Restart";
            if (request.Mode == PowerDownModeCode.ShutDown)
            {
                operationString = "shutdown";
                operationTitle = "Shut Down";
            }

            // The sentence always says the IncuCyte "will be shut down", whichever operation is
            // named before it, and the user name is concatenated as given.
            var message = "User " + request.UserName + " has requested a " + operationString +
                          ". The IncuCyte will be shut down " + timingString;
            MessageService.ShowMessage(owner, message, "IncuCyte Will " + operationTitle, MessageButton.OK,
                MessageIcon.Warning);
        }

        /// <summary>
        /// Asks whether a user working at the console GUI should get notice, and returns a delay in
        /// milliseconds rather than a bool. Yes gives 30000, which must stay in step with the "30
        /// seconds" in the prompt. No gives 0. Cancel, or any other result such as closing the
        /// dialog, gives -1, so callers can tell "no delay" apart from "abandon".
        /// </summary>
        int IManagementMessageService.ZoomConsoleModeConsoleGuiUserPresent(object owner)
        {
            var messageInput = "There is currently a user using the GUI on the console. " +
                               "Give user 30 seconds notice before shutdown?";

            var result = MessageService.ShowMessage(owner, messageInput, "User Present on Console",
                MessageButton.YesNoCancel, MessageIcon.Question);

            if (result == MessageResult.Yes)
                return 30000;
            if (result == MessageResult.No)
                return 0;
            return -1;
        }

        /// <summary>
        /// The warning is built with AppendLine, so it contains real line breaks rather than
        /// &lt;br&gt; tags. Only Yes returns true; No or any other result returns false.
        /// </summary>
        bool IManagementMessageService.AreYouSuretoCloseViaClientArchiveJobsRunning(object owner)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Archives are in progress, and this request will generate archiving errors!");
            sb.AppendLine();
            sb.AppendLine("Are you sure you want to continue?");

            var result = MessageService.ShowMessage(owner,
                sb.ToString(), "Archives in Progress", MessageButton.YesNo, MessageIcon.Warning);

            return result == MessageResult.Yes;
        }

        /// <summary>
        /// Shows an error only. The permission check that leads here happens in the caller.
        /// </summary>
        void IManagementMessageService.ShowInadequatePermissionsForAddLogEntryMessage(object owner)
        {
            MessageService.ShowMessage(owner,
                "You do not have the correct permissions to add an entry to the Service Log.",
                "Inadequate Permissions", MessageButton.OK, MessageIcon.Error);
        }


        /// <summary>
        /// cubeName is inserted verbatim between commas in the sentence; a null name would leave an
        /// empty gap.
        /// </summary>
        void IManagementMessageService.ShowDetectedCubeHasNotChanged(object owner, string cubeName)
        {
            MessageService.ShowMessage(owner,
                "The detected Optical Module, " + cubeName + ", has not changed.", "Detect Optical Module",
                MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// Asks whether to accept a newly detected Optical Module in place of the expected one. The
        /// body is literal text plus a string.Format call whose {0}, {1} and {2} are filled with
        /// fixed component names and {3} with the 90-second figure. Yes returns true; anything else
        /// returns false.
        /// </summary>
        bool IManagementMessageService.DetectedCubeChangedAskUserToUpdateOrNot(object owner, string expectedCubeName,
            string detectedCubeName)
        {
            // The 90 seconds is only quoted in the text. Nothing here waits or times out, so
            // changing it changes the wording alone.
            int verificationTimeToComplete = 90;
            return MessageService.ShowMessage(owner, "The expected Optical Module, " + expectedCubeName +
                                                     ", has changed and been replaced with " +
                                                     detectedCubeName + ". " +
                                                     string.Format(
                                                         "<br><br>To use this {0}, the controller must verify the newly-installed {1} and {2}. " +
                                                         "This process can take up to {3} seconds.",
                                                         "Optical Module",
                                                         "Optical Module",
                                                         "Phase Lamp", verificationTimeToComplete) +
                                                     "<br><br>After the Optical Module verification is completed " +
                                                     "successfully, the schedule is cleared and the Phase Lamp " +
                                                     "verification begins." +
                                                     "<br><br>After the Phase Lamp verification is completed " +
                                                     "successfully, the schedule allows the scanning of vessels." +
                                                     "<br><br>Do you want to continue?",
                "Detect Optical Module", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        /// <summary>
        /// Covers the case where the Optical Module is already verified but the Phase Lamp is not.
        /// The format string uses {0} for the module and {1} for the lamp, and only the lamp
        /// verification is described. Yes returns true.
        /// </summary>
        bool IManagementMessageService.DetectedLamphouseMismatchedAskUserToUpdateOrNot(object owner, string detectedCube)
        {
            int verificationTimeToComplete = 90;
            return MessageService.ShowMessage(owner, "The detected Optical Module, " + detectedCube +
                                                     ", has already been verified, but the Phase Lamp was not " +
                                                     "successfully verified." +
                                                     string.Format(
                                                         "<br><br>To use this {0}, the controller must verify " +
                                                         "the newly-installed {1}. This process may take up to " +
                                                         "{2} seconds.", "Optical Module",
                                                         "Phase Lamp",
                                                         verificationTimeToComplete) +
                                                     "<br><br>Once the Phase Lamp verification is completed " +
                                                     "successfully, the schedule will allow the scanning of vessels." +
                                                     "<br><br>Do you want to continue?", "Detect Phase Lamp",
                MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        /// <summary>
        /// Asks whether to reverify when no module was detected, naming the module from the last
        /// verification. The text warns that the schedule is cleared only if different hardware is
        /// found. Yes returns true.
        /// </summary>
        bool IManagementMessageService.ConfirmUpdateWithoutDetectedCube(object owner, string expectedCubeName)
        {
            int verificationTimeToComplete = 90;
            return MessageService.ShowMessage(owner, "The current Optical Module is " + expectedCubeName +
                                                     ", based on the controller's most recent verification." +
                                                     string.Format(
                                                         "<br><br>If this is not correct, the controller can " +
                                                         "reverify the currently-installed {0} and {1}. " +
                                                         "This process can take up to {2} seconds.",
                                                         "Optical Module",
                                                         "Phase Lamp",
                                                         verificationTimeToComplete) +
                                                     "<br><br>After the Optical Module and Phase Lamp verification " +
                                                     "is completed successfully, the schedule will be cleared if a " +
                                                     "different Optical Module or Phase Lamp are detected." +
                                                     "<br><br>Do you want to continue?", "Detect Optical Module",
                MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }


        void IManagementMessageService.DetectedCubeFailure(object owner)
        {
            MessageService.ShowMessage(owner, "Failed to detect the Optical Module.",
                "Detect Optical Module", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// The filterModule name is placed inside the success text after a &lt;br&gt;. The title
        /// and message are fixed apart from that name.
        /// </summary>
        void IManagementMessageService.ResetScheduleAndCubeSuccess(object owner, string filterModule)
        {
            string canScanMessage = "The Optical Module and Phase Lamp have been successfully verified." +
                                    "<br><br>The schedule has been cleared, and the system can now be scheduled to scan" +
                                    "<br>with the " + filterModule + " Optical Module.";

            string canScanTitle = "Verification Success and Reset Schedule";

            MessageService.ShowMessage(owner, canScanMessage, canScanTitle, MessageButton.OK,
                MessageIcon.Information);
        }

        /// <summary>
        /// Gives fixed error text with no exception details; the caller supplies no cause to show.
        /// </summary>
        void IManagementMessageService.ResetScheduleAndCubeFail(object owner)
        {
            string errorMessage = "An error occurred during verification of the Optical Module and Phase Lamp." +
                                  "<br><br>If this issue persists, please contact Solletra BioScience support.";
            string errorTitle = "Verification Error";
            MessageService.ShowMessage(owner, errorMessage, errorTitle, MessageButton.OK, MessageIcon.Error);
        }

        void IManagementMessageService.ShowPhaseLamphouseMismatch(object owner)
        {
            MessageService.ShowMessage(owner, "Verification of the Optical Module and Phase Lamp failed." +
                                              "<br><br>Check that you have properly installed the " +
                                              "Optical Module and the correct Phase Lamp." +
                                              "<br><br>If this issue persists, " +
                                              "please contact Solletra BioScience support.", "Phase Lamp Mismatch",
                MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// A null exception gives an empty details string, so the details dialog still opens with
        /// just the summary line. Otherwise the extension GetFullReport supplies the text.
        /// </summary>
        void IManagementMessageService.DeleteVesselsFailed(object owner, Exception ex)
        {
            string details = ex == null ? "" : ex.GetFullReport();
            MessageService.ShowDetailsMessage(owner, "Failed to delete the selected vessels.", details, "Delete Failure");
        }

        /// <summary>
        /// Public, not an explicit interface member, so it can be called on the class directly. If
        /// archivalInfo reports no issues it returns false without showing anything, so callers get
        /// false both when nothing was shown and when the user answered No. Otherwise it lists up
        /// to three issue groups, each followed by a blank line, then asks for confirmation. Only
        /// Yes returns true.
        /// </summary>
        public bool DeleteVesselsWithArchiveIssues(object owner, VesselArchivalInfo archivalInfo, int totalSelectedToDelete)
        {
            if (!archivalInfo.HasAnyArchiveIssues) 
                return false;

            var neverArchived = archivalInfo.NotArchivedVesselIDs;
            var archivedIncompleteIds = archivalInfo.IncompleteArchiveVesselIDs;
            // Vessels that appear in both the error list and the incomplete list are dropped here,
            // so each is counted only under "without all of its data". The never-archived list is
            // not filtered against either group. The Where result is lazy and is evaluated again
            // by both Any and Count.
            var archivedWithErrors = archivalInfo.ArchivedVesselIDsWithErrors.Where(x => !archivedIncompleteIds.Contains(x));

            var sb = new StringBuilder();
            if (neverArchived.Any())
            {
                // The count decides the verb: 1 gives "has" and any other count gives "have". For
                // example, 2 never-archived vessels produce "2 vessel… selected to delete have
                // never been archived.".
                var country = neverArchived.Count();
                var verb = country == 1 ? "has" : "have";
                sb.AppendLine($"{country} vessel{country.s()} selected to delete {verb} never been archived.");
                sb.AppendLine();
            }

            if (archivedWithErrors.Any())
            {
                var country = archivedWithErrors.Count();
                sb.AppendLine($"{country} vessel{country.s()} selected to delete had errors when archived.");
                sb.AppendLine();
            }

            if (archivedIncompleteIds.Any())
            {
                // For incomplete archives the count also picks the possessive: 1 gives "has … its"
                // and any other count gives "have … their".
                var country = archivedIncompleteIds.Count();
                var verb = country == 1 ? "has" : "have";
                var noun = country == 1 ? "its" : "their";
                sb.AppendLine($"{country} vessel{country.s()} selected to delete {verb} been archived without all of {noun} data.");
                sb.AppendLine();
            }

            // The total comes from the caller and may differ from the sum of the issue counts,
            // since vessels without issues are not listed. A total of 1 gives "single vessel"; 4
            // gives "4 vessels".
            var vesselsToDeleteDescription = totalSelectedToDelete == 1
                ? "single vessel"
                : $"{totalSelectedToDelete} vessels";

            sb.AppendLine($"Are you sure you want to delete the selected {vesselsToDeleteDescription}?");
            var title = $"Confirm Delete Vessel{totalSelectedToDelete.s()}";

            return MessageService.ShowMessage(owner, sb.ToString(), title, MessageButton.YesNo,
                MessageIcon.Warning) == MessageResult.Yes;
        }

        #endregion


        #region Manufacturing methods

        /// <summary>
        /// Each blocking activity's string form is joined with "|" and wrapped in braces. Two
        /// activities A and B give "{A|B}", and an empty sequence gives "{}".
        /// </summary>
        void IManagementMessageService.SetActiveObjectiveProhibited(object owner, IEnumerable<DeviceActivity> blockingActivity)
        {
            var activities = string.Join("|", blockingActivity);

            var sb = new StringBuilder();
            // Append writes the braces literally, because Append does not format placeholders.
            sb.Append("The active objective cannot be changed while the device is {");
            sb.Append(activities);
            sb.Append("}");
            sb.AppendLine();
            sb.AppendLine();
            // Ends without a trailing newline, and unlike the next method there is no full stop
            // after the final sentence.
            sb.Append("No changes were made");

            const string title = "Change Active Objective";
            MessageService.ShowMessage(owner, sb.ToString(), title, MessageButton.OK, MessageIcon.Warning);
        }

        void IManagementMessageService.SetActiveObjectiveNoChangeDetected(object owner)
        {
            var sb = new StringBuilder();
            sb.Append("The selected objective is currently active.");
            sb.AppendLine();
            sb.AppendLine();
            sb.Append("No change was made.");

            const string title = "Change Active Objective";
            MessageService.ShowMessage(owner, sb.ToString(), title, MessageButton.OK, MessageIcon.Warning);
        }

        void IManagementMessageService.ActiveObjectiveChanged(object owner, Objective selectedObjective)
        {
            var sb = new StringBuilder();
            sb.Append("The active objective has been changed to ");
            // Appends the objective's Magnification through its string form; the rest of the
            // objective is not shown.
            sb.Append(selectedObjective.Magnification);
            sb.Append(".");
            sb.AppendLine();
            sb.AppendLine();
            sb.Append("The schedule has been cleared.");

            const string title = "Change Active Objective";
            MessageService.ShowMessage(owner, sb.ToString(), title, MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// The message names a menu path in &lt;b&gt; tags and gives no exception details; the
        /// caller decides when a module change is the cause.
        /// </summary>
        void IManagementMessageService.SetActiveObjectiveCubeException(object owner)
        {
            const string message = "The schedule cannot be applied because the Optical Module has been changed." +
                                 "<br><br>Use <b>Device | Administer | Configuration</b> to accept the new Optical Module.";

            const string title =
                "Failed to change the Active Objective";

            MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Error);

        }

        void IManagementMessageService.SetActiveObjectiveGeneralException(object owner)
        {
            const string message = "An unexpected error occurred";

            const string title =
                "Failed to change the Active Objective";

            MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Returns null for Idle, so string concatenation in the callers leaves just the question.
        /// For any other activity it adds a warning naming the activity's Description, followed by
        /// two &lt;br&gt; tags, before the question.
        /// </summary>
        private string GetNonIdleWarning(DeviceActivityTypeCode da)
        {
            if (da == DeviceActivityTypeCode.Idle) return null;

            return "The IncuCyte is currently '" + da.ToDeviceActivity().Description + "' and is NOT Idle!" + "<br><br>";
        }

        /// <summary>
        /// Yes returns true. The non-idle warning is advisory only, and the user may still confirm
        /// while the device is busy.
        /// </summary>
        bool IManufacturingMessageService.ConfirmUpdateDatabaseStructure(object owner, DeviceActivityTypeCode da)
        {
            return MessageService.ShowMessage(owner, GetNonIdleWarning(da) + "Update Database Structure?",
                       "Please Confirm", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        void IManufacturingMessageService.MissingIncuCyteDatabase(object owner)
        {
            MessageService.ShowMessage(owner, "There is no IncuCyteDB database to update (it does not exist).",
                "Missing Database", MessageButton.OK, MessageIcon.Error);
        }

        void IManufacturingMessageService.ErrorUpdatingDatabaseStructure(object owner, Exception ex)
        {
            // A null exception gives empty details; otherwise GetFullReport provides the full text
            // shown under the summary.
            var details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner,
                "An error occurred while updating the database structure", details,
                "Database Update Failure", MessageIcon.Error);
        }

        /// <summary>
        /// Same pattern as the database-structure prompt: the optional non-idle warning comes
        /// before a Yes/No question, and only Yes returns true.
        /// </summary>
        bool IManufacturingMessageService.ConfirmUpdateVesselDatabase(object owner, DeviceActivityTypeCode da)
        {
            return MessageService.ShowMessage(owner, GetNonIdleWarning(da) + "Update Vessel Database?",
                       "Please Confirm", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        void IManufacturingMessageService.VesselDatabaseUpdated(object owner)
        {
            MessageService.ShowMessage(owner, "Update Vessel Database Completed", "Done", MessageButton.OK,
                MessageIcon.None);
        }

        void IManufacturingMessageService.ErrorUpdatingVesselDatabase(object owner, Exception ex)
        {
            var details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, "An error occurred while updating the Vessel Database",
                details, "Database Update Failure", MessageIcon.Error);
        }

        /// <summary>
        /// Uses the two-argument ShowMessage overload, so buttons and icon come from that overload
        /// rather than from this method.
        /// </summary>
        void IManufacturingMessageService.NoConfigActionSelected(object owner)
        {
            MessageService.ShowMessage(owner,
                "At least 1 action (calib.txt, Load Database, Licensing) must be checked.", "Incomplete");
        }

        void IManufacturingMessageService.LoadDatabaseRequiresLicensing(object owner)
        {
            MessageService.ShowMessage(owner, "The Load Database step requires the Licensing step.", "Incomplete");
        }

        /// <summary>
        /// The warning uses StringBuilder line breaks. Yes returns true, meaning the caller goes
        /// ahead with calibration without the database step.
        /// </summary>
        bool IManufacturingMessageService.ConfirmCalibrationWithoutDatabase(object owner)
        {
            var sb = new StringBuilder();
            sb.AppendLine(
                "If you do the Calibration but not the Database step you MUST rerun ALL calibrations for ALL magnifications.");
            sb.AppendLine();
            sb.AppendLine("Do you want to continue?");

            return MessageService.ShowMessage(owner, sb.ToString(), "Calibration but Not Database?",
                       MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
        }

        /// <summary>
        /// The exception's Message becomes the summary and its full report the details. For a null
        /// exception both become null and empty respectively, via ?. and the conditional.
        /// </summary>
        void IManufacturingMessageService.ErrorConfiguring(object owner, Exception ex)
        {
            var details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, ex?.Message, details, "Error", MessageIcon.Error);
        }

        /// <summary>
        /// The process name comes from HardwareControl.SrControlProcessName and is interpolated
        /// into the caption and three places in the body, so they always name the same process.
        /// </summary>
        void IManufacturingMessageService.SeniorRunning(object owner)
        {
            var senior = HardwareControl.SrControlProcessName;
            var title =
                $"Stop {senior} to Proceed";

            var message = $"You must stop {senior} to proceeed." +
                          $"<br><br>This is a low level configuration tool which can have negative interactions with {senior} running." +
                          $" You should not start {senior} again until after exiting this tool.";

            MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Without scan loss the prompt is a bare "Configure?" with an empty caption and a question
        /// icon. When willLoseScans is true it switches to a warning icon and text saying existing
        /// scans will be lost. Either way, only Yes returns true.
        /// </summary>
        bool IManufacturingMessageService.ConfirmDatabaseReset(object owner, bool willLoseScans)
        {
            var message = "Configure?";
            var title = string.Empty;
            var icon = MessageIcon.Question;
            if (willLoseScans)
            {
                message =
                    "The database is going to be reset.<br>There are existing scans which will be LOST.<br><br>Configure anyway?";
                title = "Existing Data Will Be LOST";
                icon = MessageIcon.Warning;
            }

            var result = MessageService.ShowMessage(owner, message, title, MessageButton.YesNo, icon);
            return result == MessageResult.Yes;
        }

        void IManufacturingMessageService.IncorrectPassword(object owner)
        {
            MessageService.ShowMessage(owner, "The password is incorrect.", "Incorrect Password", MessageButton.OK,
                MessageIcon.Error);
        }

        /// <summary>
        /// Same handling as ErrorConfiguring: the exception's Message is the summary and its full
        /// report is the expandable details.
        /// </summary>
        void IManufacturingMessageService.ErrorLoadingLicense(object owner, Exception ex)
        {
            var details = ex != null ? ex.GetFullReport() : "";
            MessageService.ShowDetailsMessage(owner, ex?.Message, details, "Error", MessageIcon.Error);
        }

        /// <summary>
        /// Each exception's full report is followed by a blank line. An empty list still opens the
        /// dialog, with empty details.
        /// </summary>
        public void ShowDbRestoreExceptions(object owner, List<Exception> encounteredExs)
        {
            var sb = new StringBuilder();
            foreach (var ex in encounteredExs)
            {
                sb.AppendLine(ex.GetFullReport());
                sb.AppendLine("");
            }

            var errors = sb.ToString();
            MessageService.ShowDetailsMessage(owner,
                "There were errors during restore. Select details to see the output", errors,
                "Restore Error", MessageIcon.Error);
        }

        /// <summary>
        /// The log text is passed through unchanged as the details body, so formatting is left to
        /// whatever produced it.
        /// </summary>
        public void ErrorUpdatingDatabase(object owner, string logOutput)
        {
            MessageService.ShowDetailsMessage(owner, "Errors encountered during update of db", logOutput,
                "Update Error", MessageIcon.Error);
        }

        /// <summary>
        /// Uses MessageService.Show rather than ShowMessage. The verbatim string literal holds the
        /// whole sentence on one line, with no escapes.
        /// </summary>
        public void RestoredDbIsNewerThanInstalledSoftware(object owner)
        {
            var errors =
                @"There is a serious problem with the restoration of this database(s). The selected database is newer than the installed software, and you cannot proceed with the restore.";

            MessageService.Show(owner, errors, "Error During Restore", MessageButton.OK, MessageIcon.Error);
        }

        #endregion


        #region license methods

        /// <summary>
        /// The edition name is the FriendlyName of IcEditionCode.LimitedFeatures. The removed
        /// acquisition names are joined with ", ", so an empty sequence leaves nothing after the
        /// colon. The dialog only reports what was unselected; it does not ask anything.
        /// </summary>
        void IManufacturingMessageService.SelectingLimitedFeaturesEditionsUnselectsAcquisitionRequiringCubeOtherThanGreenRed(
            object owner, string greenRedCubeName, IEnumerable<string> unselectedNames)
        {
            var spExEdition = IcEditionCode.LimitedFeatures.ToIcEdition().FriendlyName;
            var unselected = string.Join(", ", unselectedNames);
            var cubeLabel = "Optical Module";

            var message = $"{spExEdition} can only use the {greenRedCubeName} {cubeLabel}.<br><br>Acquisitions " +
                          $"that require other {cubeLabel}s are not allowed and have been unselected: {unselected}.";
            const string title = "Invalid Selections Cleared";

            MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// Confirms adding an internal-use license. Only Yes returns true, so closing the dialog
        /// leaves the license unselected.
        /// </summary>
        bool IManufacturingMessageService.ConfirmSelectInternalType(object owner)
        {
            var sb = new StringBuilder();
            sb.AppendLine("You are selecting a license designated for internal use only or select customers.");
            sb.AppendLine();
            sb.AppendLine("Are you sure that this license should be included?");

            return MessageService.ShowMessage(owner, sb.ToString(), "Internal License Selected",
                       MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        /// <summary>
        /// Same structure as the internal-license prompt, with KOL wording and caption. Only Yes
        /// returns true.
        /// </summary>
        bool IManufacturingMessageService.ConfirmSelectKolType(object owner)
        {
            var sb = new StringBuilder();
            sb.AppendLine("You are selecting a license designated for KOL use only.");
            sb.AppendLine();
            sb.AppendLine("Are you sure that this license should be included?");

            return MessageService.ShowMessage(owner, sb.ToString(), "KOL License Selected",
                       MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        #endregion

        #region PlateMap methods

        void IPlateMapMessageService.CustomUnitCannotBeEmpty(object owner)
        {
            const string missingUnit = "The Custom Unit cannot be empty.";
            const string missingUnitTitle = "Custom Unit Cannot be Empty";
            MessageService.ShowMessage(owner, missingUnit, missingUnitTitle, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// The unit name is quoted verbatim in the message; comparing against existing names is
        /// left to the caller.
        /// </summary>
        void IPlateMapMessageService.CustomUnitAlreadysExists(object owner, string customUnitName)
        {
            var message = $"The Unit '{customUnitName}' already exists.";
            const string title = "Duplicate Unit";
            MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// itemName is interpolated without quotes into a prompt about removing it from every well.
        /// Only Yes returns true.
        /// </summary>
        bool IPlateMapMessageService.ConfirmItemRemovalFromPlateMap(object owner, string itemName)
        {
            var message = $"Are you sure you want to remove {itemName} from all wells in this plate map?";
            const string title = "Confirm Delete";
            return MessageService.ShowMessage(owner, message, title, MessageButton.YesNo, MessageIcon.Question) ==
                   MessageResult.Yes;
        }

        /// <summary>
        /// Error only. The size check that fails happens before this call, and no sizes are shown.
        /// </summary>
        void IPlateMapMessageService.PlateMapVesselSizeMismatch(object owner)
        {
            const string incompatiblePlateMap =
                "The Plate Map cannot be loaded because its size does not match the vessel.";
            const string incompatiblePlateMapTitle = "Incompatible Plate Map";
            MessageService.ShowMessage(owner, incompatiblePlateMap, incompatiblePlateMapTitle, MessageButton.OK,
                MessageIcon.Error);
        }


        void IPlateMapMessageService.ItemShortNameAlreadyExists(object owner)
        {
            const string shortNameInUse = "That short name is already in use.  Please choose another.";
            const string shortNameInUseTitle = "Short Name in Use";
            MessageService.ShowMessage(owner, shortNameInUse, shortNameInUseTitle, MessageButton.OK, MessageIcon.Error);
        }


        /// <summary>
        /// Only Yes returns true, meaning the caller may go on and drop the unsaved plate map
        /// edits. No or a closed dialog keeps them.
        /// </summary>
        bool IPlateMapMessageService.UserConsentsToPlateMapChangesLoss(object owner)
        {
            return MessageService.ShowMessage(owner,
                "The unsaved Plate Map changes will be lost.<br><br>Continue anyway?",
                "Continue Without Saving?", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
        }

        #endregion
    }
}
