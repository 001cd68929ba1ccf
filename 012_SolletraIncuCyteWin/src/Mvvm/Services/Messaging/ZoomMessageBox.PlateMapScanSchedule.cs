/*
 * Builds the text for the plate map, scan and schedule dialogs and shows them through the shared
 * MessageService. Each method puts together a message using the markup the dialogs display (<br>
 * for line breaks, <b> for bold). It then passes the owner, message, caption, buttons and icon to
 * MessageService.ShowMessage, or to ShowDetailsMessage when there is extra detail text.
 * Confirmation methods turn the MessageResult into bool or bool?, while notices return nothing.
 * All members are explicit interface implementations, so callers reach them only through an
 * interface reference. They share no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Text;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Editions;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    // NOTE: Developers: Please do not use Solletra.MessageBox directly.
    //       Instead, use MessageService.ShowXxx(), and use this file.
    /// <summary>
    /// Zoom messaging.
    /// </summary>
    public partial class ZoomMessageBox : 
        ICalTestMessageService, 
        ICreateCustomMetricMessageService,
        IEditMetricsMessageService,
        IUserPrefsMessageService,
        IProcDefMetricMessageService,
        ISubPopWizardMessageService,
        IAnalysisJobMessageService,
        IArchiveMessageService,
        IConnectionMessageService, 
        IDeepViewMessageService,
        IDeepViewErrorHandlerService,
        IDemoMessageService,
        IExportMessageService,
        IGeneralMessageService,
        IGraphExportMessageService,
        IGraphSaveMessageService,
        IImageExportMessageService,
        IManagementMessageService,
        IManufacturingMessageService,
        IPlateMapMessageService,
        IScanMessageService,
        IScheduleMessageService,
        ISoftwareMessageService,
        IObjectExportMessageService,
        IVesselInformationMessageService,
        IVesselViewMessageService
    {
        // -----------------------------------
        #region IPlateMapMessageService
        // IPlateMapMessageService
        bool IPlateMapMessageService.UserConsentsToPlateMapDelete(object owner)
        {
            // The two <br> tags make a blank line between the statement and the question. The
            // method returns true only when the dialog result equals Yes, so No or any other
            // result counts as refusal.
            var message = "The existing PlateMap will be deleted.<br><br>Continue anyway?";
            return (MessageService.ShowMessage(owner, message, "Confirm Delete", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        // IPlateMapMessageService
        bool IPlateMapMessageService.UserConsentsToRemovePlateMap(object owner)
        {
            // The two {0} placeholders take the "<br>" argument passed to FormatSafe, which gives
            // the same blank line that the other messages write out as literal <br><br>.
            string message = "Are you sure you want to remove the Plate Map?{0}{0}Note: This will not delete a Plate Map that has been previously saved to your computer.".FormatSafe("<br>");
            return (MessageService.ShowMessage(owner, message, "Remove Plate Map", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        // IPlateMapMessageService
        bool IPlateMapMessageService.UserConsentsToSavePlateMapWithMismatchedAtpSensors(object owner)
        {
            // Shown before a plate map is saved. Any result other than Yes returns false, so the
            // caller should treat false as "do not save".
            var message = "The plate map contains at least one replicate with an indicator that does not have a corresponding match.<br><br>Mismatched replicates will not be able to calculate a corrected ATP ratio.<br><br>Do you wish to continue?";
            return (MessageService.ShowMessage(owner, message, "Mismatched Replicates Detected", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }
        #endregion IPlateMapMessageService


        // -----------------------------------
        #region IScanMessageService
        // IScanMessageService
        void IScanMessageService.ShouldIRemoveAllDeletedScansFromTreeAfterCurrent(object owner)
        {
            // Although the member name reads like a question, this method only shows an OK-only
            // notice and returns nothing, so the caller cannot learn anything from the user. This
            // method does no refreshing itself.
            MessageService.ShowMessage(owner, "The selected scan has been deleted.<br>The tree will now be refreshed", "Scan Has Been Deleted", MessageButton.OK, MessageIcon.Information);
        }
        
        // IScanMessageService
        void IScanMessageService.GetScanFailed(object owner, ScanDateTime sdt, string sessionSimpleTypeDescription)
        {
            // The scan appears through its string form when sdt is interpolated. The session
            // description is inserted as given, so a null description leaves a blank in the
            // sentence. The notice is a warning with only an OK button and returns nothing.
            MessageService.ShowMessage(
                owner,
                $"Could not obtain the {sdt} scan from the {sessionSimpleTypeDescription}.<br>" +
                $"The connection may have been lost.",
                "Failed to Retrieve Scan",
                MessageButton.OK,
                MessageIcon.Warning);
        }
        #endregion IScanMessageService


        // -----------------------------------
        #region IScheduleMessageService
        // IScheduleMessageService
        void IScheduleMessageService.ApplyRepeatingScheduleRefusedRemovedVessel(object owner)
        {
            // Like the other "Cannot Apply Schedule" errors below, this only informs the user.
            // Reloading the schedule is left to the user or the caller.
            var message = "The schedule cannot be applied because it contains at least 1 vessel no longer in the schedule.<br><br>You must reload the schedule.";
            MessageService.ShowMessage(owner, message, "Cannot Apply Schedule", MessageButton.OK, MessageIcon.Error);
        }
        
        // IScheduleMessageService
        void IScheduleMessageService.ApplyScheduledRefusedEditImmutablesOn(object owner)
        {
            // Uses the caption "Vessel Not Editable" with an Error icon. VesselNoLongerEditable
            // below shows similar text under the same caption with an Information icon.
            var message = "The vessel you are editing has started scanning and can no longer be edited.";
            MessageService.ShowMessage(owner, message, "Vessel Not Editable", MessageButton.OK, MessageIcon.Error);
        }
        
        // IScheduleMessageService
        void IScheduleMessageService.ApplyScheduledRefusedWhileDeviceScanning(object owner)
        {
            // The leading spaces before the numbered options are kept in the markup string, and
            // each option ends with <br> so that it sits on its own line.
            var message = "The schedule cannot be applied because the device is now scanning.<br><br>" +
                "You have two options:<br>" +
                "   1. Wait until the device is idle to apply your edits to the schedule.<br>" +
                "   2. Use 'Reload' to restore the current device schedule. NOTE: You will lose your edits!";
            MessageService.ShowMessage(owner, message, "Cannot Apply Schedule", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.ApplyScheduleFailed(object owner, Exception ex)
        {
            // A null exception gives an empty details string instead of a report, so the dialog
            // still opens with only the summary line. Otherwise the details pane shows the string
            // returned by GetFullReport.
            var message = ex == null ? "" : ex.GetFullReport();
            MessageService.ShowDetailsMessage(owner, "There was an error applying the schedule.", message, "Apply Schedule Error", MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.ApplyScheduleInvalidLayout(object owner)
        {
            var message = "The schedule cannot be applied because the layout is invalid.<br><br>You must reload the schedule.";
            MessageService.ShowMessage(owner, message, "Cannot Apply Schedule", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.ApplyScheduleRefusedUnknownResultType(object owner, IApplyScheduleResult result)
        {
            // Shows the result's ResultType and Message in the text, so the user sees the raw
            // result values. For example, a type X with message "m" gives "(X, 'm')".
            var message = string.Format("The schedule cannot be applied ({0}, '{1}').<br><br>You must reload the schedule.", result.ResultType, result.Message);
            MessageService.ShowMessage(owner, message, "Cannot Apply Schedule", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        bool IScheduleMessageService.ApplyStaleSchedule(object owner, string modifyingUser)
        {
            // modifyingUser is interpolated inside quotes, and a null name turns into an empty
            // string, giving ''. Only a Yes answer returns true, which tells the caller to
            // overwrite the newer schedule.
            var message = $"'{modifyingUser}' changed the scan schedule since you loaded it.<br><br>" +
                "Pressing No then Refresh will load the current scan schedule.<br><br>" +
                "Continue anyway and overwrite the newer schedule?";
            return (MessageService.ShowMessage(owner, message, "Overwrite Newer Scan Schedule?", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        // IScheduleMessageService
        void IScheduleMessageService.CannotUpdateScheduleJob(object owner)
        {
            // Plain text with no <br> markup, shown as an Error with only an OK button.
            var message = "The schedule cannot be updated with changes to the Analysis. You must reload the schedule";
            MessageService.ShowMessage(owner, message, "Cannot Update Scheduled Analysis", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.UpdatedScheduleButNotScheduleJobs(object owner, string details)
        {
            // Hack
            details = details.Replace("\n", "<br>");

            // Before this message is built, every "\n" in details is replaced with "<br>" so that
            // its line breaks show in the details pane with the same markup as the message. The
            // vessel list itself is shown only in that details pane.
            var message =
                "Edits to Analyses could not be applied to one or more vessels because these vessels are either:<br>" +
                "   1. Currently being scanned, or<br>" +
                "   2. Have already been scanned.<br><br>" +
                "Click Details for the list of vessels.<br><br>" +
                "Use the Vessel View to add/delete Analyses after a vessel has been scanned at least once.";
            // ShowDetailsMessage takes no button argument, unlike ShowMessage, and this method
            // returns nothing.
            MessageService.ShowDetailsMessage(owner, message, details, "Analyses Edits Not Applied", MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.CannotUpdateScheduleOpticsMismatch(object owner)
        {
            // The <b> tags make the menu path bold in the dialog.
            var message = "The schedule cannot be applied because the Optical Module has been changed.<br><br>" +
                "Use <b>Device | Administer | Configuration</b> to accept the new Optical Module.";
            MessageService.ShowMessage(owner, message, "Cannot Apply Schedule", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        bool IScheduleMessageService.UpcomingScansConfirmChangesWillBeLostOnConnectionChange(object owner)
        {
            // The Question icon sets this apart from the Warning prompts. True, meaning leave the
            // connection, comes only from Yes.
            var message = "Any of your modifications to upcoming scans will be lost by leaving this connection. Are you sure you want to leave this connection?";
            return (MessageService.ShowMessage(owner, message, "Upcoming Scans Modified", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes);
        }

        // IScheduleMessageService
        void IScheduleMessageService.UpcomingScansFailureRepeatingChangeCausedOnDemandScanTimeOverlap(object owner)
        {
            // Both overlap notices are OK-only errors, and the user has to change the schedule.
            // Nothing is returned.
            var message = "The new 24-Hour Repeating schedule now overlaps with the existing Scan Once Now scan.<br><br>" +
                        "You must change the 24-Hour Schedule to address this overlap.";
            MessageService.ShowMessage(owner, message, "24-Hour Repeating Scan Overlaps with Scan Once Now", MessageButton.OK, MessageIcon.Error);
        }
       
        // IScheduleMessageService
        void IScheduleMessageService.UpcomingScansFailureRepeatingScanTimesOverlap(object owner)
        {
            // The mention of red on the timeline is only text here. This method does not mark
            // anything in red.
            var message = "You have scan times that overlap in the 24-Hour Repeating schedule.<br><br>" +
                        "You must change scan times to eliminate all overlaps (shown in red on the timeline).";
            MessageService.ShowMessage(owner, message, "Overlapping Scans in 24-Hour Repeating Scan Schedule", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.FailureToRestoreVesselDueToDeletion(object owner)
        {
            // The three "Error Restoring Vessel" methods differ only in the reason sentence:
            // deleted, missing vessel type or missing tray type.
            var message = "The selected vessel could not be restored because it has been deleted.";
            MessageService.ShowMessage(owner, message, "Error Restoring Vessel", MessageButton.OK, MessageIcon.Error);
        }
        
        // IScheduleMessageService
        void IScheduleMessageService.FailureToRestoreVesselDueToMissingVesselType(object owner)
        {
            var message = "The selected vessel could not be restored because the current vesselware does not contain the appropriate vessel type.";
            MessageService.ShowMessage(owner, message, "Error Restoring Vessel", MessageButton.OK, MessageIcon.Error);
        }
        
        // IScheduleMessageService
        void IScheduleMessageService.FailureToRestoreVesselDueToMissingTrayType(object owner)
        {
            var message = "The selected vessel could not be restored because the current vesselware does not contain the appropriate tray type.";
            MessageService.ShowMessage(owner, message, "Error Restoring Vessel", MessageButton.OK, MessageIcon.Error);
        }

        // -----------------------------------
        // IScheduleMessageService
        void IScheduleMessageService.FailureToCopyVesselDueToDeletion(object owner)
        {
            // Copy failures use the same three reasons as the restore failures, with the caption
            // "Error Copying Vessel".
            var message = "The selected vessel could not be copied because it has been deleted.";
            MessageService.ShowMessage(owner, message, "Error Copying Vessel", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.FailureToCopyVesselDueToMissingVesselType(object owner)
        {
            var message = "The selected vessel could not be copied because the current vesselware does not contain the appropriate vessel type.";
            MessageService.ShowMessage(owner, message, "Error Copying Vessel", MessageButton.OK, MessageIcon.Error);
        }

        // IScheduleMessageService
        void IScheduleMessageService.FailureToCopyVesselDueToMissingTrayType(object owner)
        {
            var message = "The selected vessel could not be copied because the current vesselware does not contain the appropriate tray type.";
            MessageService.ShowMessage(owner, message, "Error Copying Vessel", MessageButton.OK, MessageIcon.Error);
        }


        // -----------------------------------
        // IScheduleMessageService    
        void IScheduleMessageService.RestoredVesselHasContinuingJobs(object owner)
        {
            // The message is joined from three parts, each starting with <br><br> after the first,
            // and shown as Information with only an OK button.
            var message = "'Analyze Future Scans' Analyses associated with this vessel will continue to run on images from new scans."
                + "<br><br>The vessel has been restored to the schedule, but the 'Analyze Future Scans' Analyses are not shown here."
                + "<br><br>Please use the Vessel View to view and manage all Analyses associated with this vessel.";
            MessageService.ShowMessage(owner, message, "'Analyze Future Scans' Analyses Exist", MessageButton.OK, MessageIcon.Information);
        }
        #endregion IScheduleMessageService


        // -----------------------------------
        #region Misc...
        /// <summary>
        /// Scan Once Now is prohibited while device is scanning, off, pinning, or standby, for example.
        /// </summary>
        void IScheduleMessageService.ScanOnDemandScanProhibited(object owner, DeviceActivity activity)
        {
            // The activity value is shown through its string form inside quotes. For example, a
            // Standby activity would read 'Standby' if that is what its string form returns.
            var message = $"You cannot start a Scan Once Now scan while the device status is '{activity}'.";
            MessageService.ShowMessage(owner, message, "Scan Once Now is Prohibited", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// An OK-only notice that the schedule was refreshed. The refresh itself is done elsewhere.
        /// </summary>
        void IScheduleMessageService.ScheduleAutoRefreshed(object owner)
        {
            var message = "The schedule was recently changed by another user and has been automatically refreshed to reflect the changes.";
            MessageService.ShowMessage(owner, message, "Schedule Refreshed", MessageButton.OK, MessageIcon.Information);
        }

        void IScheduleMessageService.VesselNoLongerEditable(object owner, bool scheduleUpdated)
        {
            // The base sentence is always shown. The sentence about the refresh is added only when
            // scheduleUpdated is true.
            var message = "The selected vessel has started scanning and can no longer be edited.";

            if (scheduleUpdated) {
                // The <br><br> at the start puts a blank line before the added sentence. With
                // scheduleUpdated false the message is only the first sentence.
                message += "<br><br>The schedule was recently changed by another user and has been automatically refreshed to reflect the changes.";
            }
            MessageService.ShowMessage(owner, message, "Vessel Not Editable", MessageButton.OK, MessageIcon.Information);
        }

        void IScheduleMessageService.ScheduleAutoRefreshedVesselRemoved(object owner)
        {
            // Shown as Information, not Error, since the refresh has already happened.
            var message = "The selected vessel has been removed from the most recent schedule.<br><br>The schedule has been automatically refreshed to reflect the changes.";
            MessageService.ShowMessage(owner, message, "Vessel Removed from Schedule", MessageButton.OK, MessageIcon.Information);
        }

        bool IScheduleMessageService.ScheduleAutoRefreshedEmpty(object owner)
        {
            // Returns true only on Yes, meaning the user wants to add a vessel. Any other result
            // returns false.
            var message = "The most recent schedule is empty and cannot be edited.<br><br>The schedule has been automatically refreshed to reflect the changes.<br><br>Would you like to add a vessel to the schedule?";
            return (MessageService.ShowMessage(owner, message, "Empty Schedule", MessageButton.YesNo, MessageIcon.Information) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmVesselRemoval(object owner)
        {
            // Both this and the undo confirmation use the Question icon, and Yes is the only
            // answer that returns true.
            var message = "Are you sure you want to remove this vessel from the schedule?";
            return (MessageService.ShowMessage(owner, message, "Remove Vessel?", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmUndoScheduleChanges(object owner)
        {
            var message = "Are you sure you want to undo your changes to the schedule?";
            return (MessageService.ShowMessage(owner, message, "Confirm Undo", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes);
        }

        void IScheduleMessageService.AnalysisJobTypeNoProcessingDefinitions(object owner)
        {
            // An OK-only error that returns nothing.
            var message = "The selected Analysis Type does not have any related Analysis Definitions.";
            MessageService.ShowMessage(owner, message, "No Analysis Definitions", MessageButton.OK, MessageIcon.Error);
        }

        bool? IScheduleMessageService.SaveScheduleChangesBeforeProceeding(object owner)
        {
            var message = "Changes have been made to the schedule. Do you want to save these changes before proceeding?";
            // YesNoCancel gives three outcomes, so the result maps to a nullable bool.
            var result = MessageService.ShowMessage(owner, message, "Unsaved Changes", MessageButton.YesNoCancel, MessageIcon.Question);
            // Yes returns true, meaning save first. No returns false, meaning go on without
            // saving.
            if (result == MessageResult.Yes) return true;
            if (result == MessageResult.No) return false;
            // Any other result, such as Cancel, returns null. Callers can use this to stop the
            // action altogether.
            return null;
        }

        bool IScheduleMessageService.ConfirmLoseScheduleChangesBeforeProceeding(object owner)
        {
            var message = "Changes have been made to the schedule. Do you want to continue and lose these changes?";
            // This dialog uses OKCancel instead of YesNo, so the comparison is with OK. Only OK
            // returns true, meaning continue and lose the changes.
            return (MessageService.ShowMessage(owner, message, "Unsaved Changes", MessageButton.OKCancel, MessageIcon.Question) == MessageResult.OK);
        }

        void IScheduleMessageService.ScanOnceNotStarted(object owner, int secondsToWait)
        {
            // The seconds count is inserted as a number, so a secondsToWait of 30 gives "has not
            // yet started after 30 seconds". The method does not check that the value is positive.
            var message = string.Format("Scanning of the vessel has not yet started after {0} seconds. The instrument may be busy or unable to scan at this time.", secondsToWait);
            MessageService.ShowMessage(owner, message, "Scanning Not Started", MessageButton.OK, MessageIcon.Warning);
        }

        void IScheduleMessageService.ScanOnceConflictsWithNextDailyScan(object owner)
        {
            // An OK-only error, unlike the YesNo confirmation below for a scan that is only close
            // to the daily scan.
            var message = "Scanning the vessel now conflicts with the next scheduled daily scan.";
            MessageService.ShowMessage(owner, message, "Scan Conflict", MessageButton.OK, MessageIcon.Error);
        }

        bool IScheduleMessageService.ConfirmScanOnceCloseToNextDailyScan(object owner)
        {
            // True only on Yes, meaning the user accepts the risk that the next daily scan may not
            // start.
            var message = "Scanning the vessel now may result in the next scheduled daily scan not starting.<br><br>Are you sure you want to continue with the scan at this time?";
            return (MessageService.ShowMessage(owner, message, "Possible Scan Conflict", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmDeveloperScanOnceOnRealMachine(object owner)
        {
            // Uses the same YesNo and Warning pattern. Only Yes returns true.
            var message = "Really 'Apply' to non-test machine?";
            return (MessageService.ShowMessage(owner, message, "Hey, Developer!", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmExcessiveScanTime(object owner, int maxScanHours)
        {
            // The text is built line by line with a StringBuilder, each line ending in <br>. A
            // lone "<br>" adds a blank line.
            var message = new StringBuilder();
            // maxScanHours is inserted as given, so a value of 20 reads "no more than 20 hours of
            // scanning in a 24 hour period".
            message.Append($"Warning: For optimal system performance, there should be no more than {maxScanHours} hours of scanning in a 24 hour period.<br>");
            message.Append("You are currently exceeding this recommendation.<br>");
            message.Append("<br>");
            message.Append("To fix:<br>");
            message.Append(" · Reduce the scanning frequency for one or more scheduled vessels, or<br>");
            message.Append(" · Reduce the number of vessels, or<br>");
            message.Append(" · Reduce the number of locations imaged in a given vessel.<br>");
            message.Append("<br>");
            message.Append("Continue anyway?");

            return (MessageService.ShowMessage(owner, message.ToString(), "Excessive Daily Scan Time", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmExcessiveScanTimeForSX1(object owner, int maxScanHours)
        {
            // The text is the same as ConfirmExcessiveScanTime except for the first tip, which
            // speaks of "the vessels" and not "one or more scheduled vessels". The caption and
            // return mapping are the same too.
            var message = new StringBuilder();
            message.Append($"Warning: For optimal system performance, there should be no more than {maxScanHours} hours of scanning in a 24 hour period.<br>");
            message.Append("You are currently exceeding this recommendation.<br>");
            message.Append("<br>");
            message.Append("To fix:<br>");
            message.Append(" · Reduce the scanning frequency of the vessels, or<br>");
            message.Append(" · Reduce the number of vessels, or<br>");
            message.Append(" · Reduce the number of locations imaged in a given vessel.<br>");
            message.Append("<br>");
            message.Append("Continue anyway?");

            return (MessageService.ShowMessage(owner, message.ToString(), "Excessive Daily Scan Time", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        bool IScheduleMessageService.ConfirmExcessiveScanGroupScan(object owner, int maxHeatedMinutes)
        {
            // Here the limit is in minutes per scan group: with maxHeatedMinutes of 90 the text
            // reads "should not exceed 90 minutes".
            var message = new StringBuilder();
            message.Append($"Warning: For optimal system performance, the total duration of any one scan group should not exceed {maxHeatedMinutes} minutes.<br>");
            message.Append("You are currently exceeding this recommendation.<br>");
            message.Append("<br>");
            message.Append("To fix, split these scan groups into multiple scan groups.<br>");
            message.Append("<br>");
            message.Append("Continue anyway?");

            return (MessageService.ShowMessage(owner, message.ToString(), "Excessive Scan Group Duration", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }


        bool IScheduleMessageService.ConfirmExcessiveScanGroupScanForSX1(object owner, int maxHeatedMinutes)
        {
            // This variant speaks of the total duration of the vessels instead of a scan group,
            // and lists three tips instead of one.
            var message = new StringBuilder();
            message.Append($"Warning: For optimal system performance, the total duration of the vessels should not exceed {maxHeatedMinutes} minutes.<br>");
            message.Append("You are currently exceeding this recommendation.<br>");
            message.Append("<br>");
            message.Append("To fix:<br>");
            message.Append(" . Reduce the number of vessels, or<br>");
            message.Append(" · Reduce the number of locations imaged in a given vessel, or<br>");
            message.Append(" · Reduce the color acquisition time for a given vessel if possible.<br>");
            message.Append("<br>");
            message.Append("Continue anyway?");

            return (MessageService.ShowMessage(owner, message.ToString(), "Excessive Scan Group Duration", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }
        
        bool IScheduleMessageService.ConfirmExcessiveSingleVesselScan(object owner, int maxHeatedMinutes)
        {
            // This limit covers a single vessel scan, again given in minutes, and lists two tips.
            var message = new StringBuilder();
            message.Append($"Warning: For optimal system performance, a vessel scan should not exceed {maxHeatedMinutes} minutes.<br>");
            message.Append("You are currently exceeding this recommendation.<br>");
            message.Append("<br>");
            message.Append("To fix:<br>");
            message.Append(" · Reduce the number of locations imaged, or<br>");
            message.Append(" · Reduce the color aquisition time if possible.<br>");
            message.Append("<br>");
            message.Append("Continue anyway?");

            // As with the other excessive-time prompts, only Yes returns true, meaning continue
            // despite the warning.
            return (MessageService.ShowMessage(owner, message.ToString(), "Excessive Vessel Scan Time", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        void IScheduleMessageService.NoVesselsInSchedule(object owner)
        {
            // Shown when there are no vessels to copy. It is an OK-only warning.
            var message = "The schedule is currently empty and does not contain any vessels to copy.";
            MessageService.ShowMessage(owner, message, "No Available Vessels", MessageButton.OK, MessageIcon.Warning);
        }

        void IScheduleMessageService.NoScannedVesselsAvailable(object owner, IcEdition edition)
        {
            // The sentence is built in pieces so that an extra clause can go in before the closing
            // period.
            var message = "No vessels are available for selection because none have been scanned at least once";

            // A null edition skips the clause, so the sentence ends "scanned at least once.". When
            // the edition licenses objectives explicitly, it ends "scanned at least once with the
            // active objective.".
            if (edition != null && edition.ExplicitlyLicensesObjectives) {
                message += " with the active objective";
            }
            // The period is added here in both cases, after the clause if there is one.
            message += ".";

            MessageService.ShowMessage(owner, message, "No Available Vessels", MessageButton.OK, MessageIcon.Warning);
        }

        bool IScheduleMessageService.ScansTooClose(object owner, DateTime firstScan, DateTime secondScan)
        {
            string caption = "Scans Too Close";

            // The format h:mm tt shows only the time of day, so the dates are ignored. For
            // example, 14:05 shows as "2:05 PM" with an English AM/PM designator, and the
            // designator depends on the current culture.
            var message =
              $"<b>Warning</b> - The {secondScan:h:mm tt} scan may not run if the prior scan runs longer than shown.<br><br>"
            + $"<b>Reason</b> - Scan durations are estimates. If the {firstScan:h:mm tt} scan overruns, the {secondScan:h:mm tt} scan may not run.<br><br>"
            + $"<b>How to Fix</b> - To reduce the chance of this occurring, increase the time between the {firstScan:h:mm tt} and {secondScan:h:mm tt} scans.<br><br>"
            + $"Continue anyway?";

            // Returns true only on Yes, meaning the user keeps both scan times despite the risk
            // that the second scan is skipped.
            return (MessageService.ShowMessage(owner, message, caption, MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes);
        }

        #endregion Misc...
    }
}
