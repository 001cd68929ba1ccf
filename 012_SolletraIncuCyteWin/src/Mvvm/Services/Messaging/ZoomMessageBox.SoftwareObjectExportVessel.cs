/*
 * Turns each user-facing software, object-export, vessel-information and vessel-view event into a
 * dialog by building message text, a caption, a button set and an icon, then handing them to
 * MessageService. Methods that take an exception pass its full report as the details text, or an
 * empty string when the exception is null, so the dialog opens either way. Confirmation methods
 * return true only when the user picks the affirmative button, Yes or OK. The methods share no
 * state apart from MessageService and the user preferences object passed in by the caller, so they
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Drawing.DeepView;
using MType = DevExpress.Mvvm.MessageButton;
using MResult = DevExpress.Mvvm.MessageResult;
using MIcon = DevExpress.Mvvm.MessageIcon;
using Solletra.Mvvm.Services;
using System.IO;
using Solletra.IncuCyte.Models;
using DevExpress.XtraGrid.Views.Layout;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    public partial class ZoomMessageBox : ICalTestMessageService, ICreateCustomMetricMessageService, IEditMetricsMessageService,
        IUserPrefsMessageService, IProcDefMetricMessageService, ISubPopWizardMessageService, IAnalysisJobMessageService, IArchiveMessageService,
        IConnectionMessageService, IDeepViewMessageService, IDeepViewErrorHandlerService, IDemoMessageService, IExportMessageService, IGeneralMessageService, IGraphExportMessageService, IGraphSaveMessageService, IImageExportMessageService,
        IManagementMessageService, IManufacturingMessageService, IPlateMapMessageService, IScanMessageService, IScheduleMessageService,
        ISoftwareMessageService, IObjectExportMessageService, IVesselInformationMessageService, IVesselViewMessageService
    {
        #region ISoftwareMessageService Members

        /// <summary>
        /// Shows the fixed text with the exception report in the details section, under the same
        /// failed-update caption used by the other update errors in this region.
        /// </summary>
        void ISoftwareMessageService.UpdateSoftwareUnableToDeleteLogFilesOnController(object owner, Exception ex)
        {
            string text = "Unable to delete log files on the controller.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            // A null exception gives empty details rather than a throw, so the error dialog still
            // opens.
            string details = ex != null ? ex.GetFullReport() : "";

            MessageService.ShowDetailsMessage(owner, text, details, caption, MIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareUnableToWriteLogEntryOnController(object owner, Exception ex)
        {
            string text = "Unable to create client log entry on the controller.";
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            string details = ex != null ? ex.GetFullReport() : "";

            MessageService.ShowDetailsMessage(owner, text, details, caption, MIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareControllerUnavailable(object owner, string controllerMachineName)
        {
            // The controller name fills the second placeholder and the operation name fills the
            // first; a null or empty name would leave the quotes empty in the text.
            string text = "'{0}' failed because '{1}' is unavailable.  If a controller update is already running, please allow time for it to complete before attempting to reconnect.".FormatSafe("Update IncuCyte", controllerMachineName);
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");

            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareException(object owner, Exception ex)
        {
            // The single argument fills both {0} placeholders, giving a blank line between the
            // error sentence and the advice about the Details button.
            string text = "There was an unexpected error updating the IncuCyte.{0}{0}The Details button contains additional information to help diagnose this unexpected problem.  Please copy these details to the clipboard and send them to Solletra BioScience support.".FormatSafe("<br>");
            string caption = "'{0}' Failed".FormatSafe("Update IncuCyte");
            string details = ex != null ? ex.GetFullReport() : "";

            MessageService.ShowDetailsMessage(owner, text, details, caption, MIcon.Error);
        }

        void ISoftwareMessageService.UpdateSoftwareDeviceUpdateFinalization(object owner)
        {
            string caption = "Software Update";
            // Method calls bind tighter than +, so FormatSafe fills only the second literal; a {0}
            // added to the first literal would stay unreplaced.
            string text = "The software update is being finalized. The device is currently rebooting and will be available momentarily." +
                          "{0}{0}This user interface (UI) will be closed to complete the software update.".FormatSafe("<br>");

            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Information);
        }

        /// <summary>
        /// Shown with a fixed text and caption, so it carries no detail about why the chosen file
        /// was rejected.
        /// </summary>
        void ISoftwareMessageService.EmptyVesselwareFile(object owner)
        {
            MessageService.ShowMessage(owner, "The selected file is not a valid Vesselware Definition (.Snzvd)", "Invalid Vesselware Definition", MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Error-only notice; the version comparison that decides a mismatch is made by the caller
        /// before this is invoked.
        /// </summary>
        void ISoftwareMessageService.VersionMajorNotMatching(object owner)
        {
            MessageService.ShowMessage(owner, "The Major Version component in the vesselware file must match the Major Version of the device.", "Invalid Version", MType.OK, MIcon.Error);
        }

        void ISoftwareMessageService.XMLVersionNotValid(object owner)
        {
            MessageService.ShowMessage(owner, "The Vesselware Version in the vesselware file is absent or has the wrong format.", "Invalid Version Format", MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Shows the caller's own text as the message body, with no details section.
        /// </summary>
        void ISoftwareMessageService.SetupFailureIncuCyte(object owner, string message)
        {
            MessageService.ShowMessage(owner, message, "Error Occured", MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Uses the exception message as the main text and the full report as the details.
        /// </summary>
        void ISoftwareMessageService.SetupFailureIncuCyte(object owner, Exception ex)
        {
            string details = ex != null ? ex.GetFullReport() : "";

            MessageService.ShowDetailsMessage(owner, ex.Message, details, "Error Occured", MIcon.Error);
        }

        void ISoftwareMessageService.SetupComplete(object owner)
        {
            MessageService.ShowMessage(owner, "'Update Database' completed successfully.", "Database Updated", MType.OK, MIcon.Information);
        }

        void ISoftwareMessageService.VesselwareUpdateCreationInfo(object owner)
        {
            string text = "This process will read the vesselware.xml file then produce a signed and zipped sql file that can be uploaded through the GUI or with the configurator. Any intermediate files will be cleaned up.";

            MessageService.ShowMessage(owner, text, "Vesselware Creation Notes", MType.OK, MIcon.Information);
        }

        /// <summary>
        /// Builds the warning with string concatenation and &lt;br&gt; tags, so the user name,
        /// machine name and delay appear verbatim in the text.
        /// </summary>
        void ISoftwareMessageService.WarnOfSoftwareUpdate(object owner, string userName, string controllerMachineName, int delaySeconds)
        {
            string text = "User '" + userName + "' has initiated a software update of '" + controllerMachineName + "'.<br>";
            // Example: a delaySeconds of 30 yields "The update will begin in approximately 30
            // seconds." followed by two <br> breaks.
            text += string.Format("The update will begin in approximately {0} seconds.<br><br>", delaySeconds);
            text += "You will lose your connection to '" + controllerMachineName + "' during the update.<br>";
            text += "Any unsaved changes (vessel properties, scan schedule, plate maps, etc) will be lost.<br><br>";
            text += "Once the update is complete, this user interface (UI) will be closed.";

            MessageService.ShowMessage(owner, text, "Software Update", MType.OK, MIcon.Warning);
        }

        void ISoftwareMessageService.UpdateLicensesConfigurationNotCompatible(object owner)
        {
            string text = "'Load License' failed because the license file is not compatible with this system's configuration.";

            MessageService.ShowMessage(owner, text, "'Load License' Failed", MType.OK, MIcon.Error);
        }
        #endregion

        #region IObjectExportMessageService

        /// <summary>
        /// Validation notice, shown as an error with a single OK button.
        /// </summary>
        void IObjectExportMessageService.NoTimesSelected(object owner)
        {
            string caption = "No Scan Times Selected";
            string text = "You must select at least one Scan Time to continue";
            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        void IObjectExportMessageService.NoSwellsSelected(object owner)
        {
            string caption = "No Wells Selected";
            string text = "You must select at least one Well to continue";
            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        void IObjectExportMessageService.InvalidCharactersUsed(object owner, IEnumerable<char> invalidsUsed)
        {
            // Example: invalid characters '/' and '*' join into "/, *", which is placed inside the
            // square brackets of the message.
            var chars = string.Join(", ", invalidsUsed);
            // Uses the overload that takes only owner and text, so no caption, buttons or icon are
            // chosen here.
            MessageService.ShowMessage(owner, "Prefix contains invalid characters. Please remove any of the following [" + chars + "].");
        }

        void IObjectExportMessageService.MustCompleteFileInfo(object owner)
        {
            string caption = "Incomplete File Information";
            string text = "You must complete all fields to continue";
            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        void IObjectExportMessageService.SelectTargetFolder(object owner)
        {
            string caption = "Folder Required";
            string text = "Use the Browse button to select a Target Folder";
            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        void IObjectExportMessageService.FolderNoLongerExists(object owner, string directory)
        {
            string caption = "Folder Error";
            string text = "The Target folder '" + directory + "' no longer exists. Use the Browse button to select another folder.";
            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Returns true only when the user answers Yes; any other result means the files should not
        /// be replaced.
        /// </summary>
        bool IObjectExportMessageService.ConfirmFileOverwrite(object owner, int totalFileCount, int distinctFileCount, string singleFileName)
        {
            string text;
            // Example: with totalFileCount 4 and distinctFileCount 3, the plural form reads "There
            // are already 3 files..."; a totalFileCount of 1 or less uses the single-name form.
            if (totalFileCount > 1)
            {
                // The count shown is distinctFileCount, not totalFileCount, so repeated target
                // names are counted once.
                text = "There are already {0} files with the same target names. Do you want to replace them?".FormatSafe(distinctFileCount);
            }
            else
            {
                text = "There is already a file with the name \"{0}\". Do you want to replace it?".FormatSafe(singleFileName);
            }

            string caption = "Overwrite?";
            return MessageService.ShowMessage(owner, text, caption, MType.YesNo) == MResult.Yes;
        }

        /// <summary>
        /// Returns true when the user clicks Yes to view the exported files.
        /// </summary>
        bool IObjectExportMessageService.OpenExportDirectory(object owner, string directory)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Export completed successfully. Would you like to view files now?");

            string caption = "Export Complete";
            return MessageService.ShowMessage(owner, sb.ToString(), caption, MType.YesNo, MIcon.Information) == MResult.Yes;
        }
        #endregion


        #region IVesselInformationMessageService
        void IVesselInformationMessageService.VesselStale(object owner)
        {
            // The text lines are joined with AppendLine, and the <i> tags mark the words "this"
            // and "new" for emphasis.
            var sb = new StringBuilder();
            sb.AppendLine("Could not update vessel properties because they have been updated elsewhere.");
            sb.AppendLine();
            sb.AppendLine("You will no longer be able to update vessel properties from <i>this</i> vessel view, but");
            sb.AppendLine("you can do so after opening a <i>new</i> Vessel View.");

            MessageService.ShowMessage(owner, sb.ToString(), "Properties Update Failure", MType.OK, MIcon.Error);
        }
        #endregion


        #region IVesselViewMessageService

        void IVesselViewMessageService.ViewVesselFailed_GeneralException(object owner, Exception ex)
        {
            string caption = "Unable to View Vessel";
            // The trailing <br><br> adds blank space after the message.
            string text = "The Vessel cannot be viewed because of an error." + "<br><br>";

            var detailsText = "";
            // The details stay empty when no exception is given.
            if (ex != null) detailsText = ex.GetFullReport();

            MessageService.ShowDetailsMessage(owner, text, detailsText, caption, MIcon.Error);
        }

        /// <summary>
        /// Returns without showing anything once the user has opted out through this dialog.
        /// </summary>
        void IVesselViewMessageService.WholeWellViewVesselWarningMessageIn64Bit(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowWholeWellViewVesselWarningMessageAgain)
            {
                return;
            }

            var text = GetWholeWellPerformanceWarningMessage();
            // The lambda writes the user's opt-out choice back into the same preferences object,
            // which is the flag checked at the top of this method on the next call.
            MessageService.ShowOptOutMessage(owner, text, "Whole Well Performance", (optOut => userPrefs.DontShowWholeWellViewVesselWarningMessageAgain = optOut), false, MType.OK, MIcon.Information);
        }

        void IVesselViewMessageService.ViewAlysJobOrDetailsFailed_CantReadJobDB(object owner, System.Exception ex, bool forAlysJobVsDetails)
        {
            // The text and caption come from a shared helper; passing true here is the only
            // difference from the general-exception method below, which passes false.
            string text = AlysJobs.ViewJobOrDetailsFailed.GetMessage(forAlysJobVsDetails, true);
            string caption = AlysJobs.ViewJobOrDetailsFailed.GetCaption(forAlysJobVsDetails);

            var detailsText = "";
            if (ex != null) detailsText = ex.GetFullReport();

            MessageService.ShowDetailsMessage(owner, text, detailsText, caption, MIcon.Error);
        }

        /// <summary>
        /// Same dialog shape as the method above, but the message is built with false as the second
        /// argument.
        /// </summary>
        void IVesselViewMessageService.ViewAlysJobOrDetailsFailed_GeneralException(object owner, System.Exception ex, bool forAlysJobVsDetails)
        {
            string text = AlysJobs.ViewJobOrDetailsFailed.GetMessage(forAlysJobVsDetails, false);
            string caption = AlysJobs.ViewJobOrDetailsFailed.GetCaption(forAlysJobVsDetails);

            var detailsText = "";
            if (ex != null) detailsText = ex.GetFullReport();

            MessageService.ShowDetailsMessage(owner, text, detailsText, caption, MIcon.Error);
        }

        void IVesselViewMessageService.ViewAlysJobDetailsFailed_JobDeleted(object owner)
        {
            string text = "The Analysis details cannot be viewed because it was deleted. The grid will be refreshed.";
            // Reuses the helper's caption with false, so this warning matches the caption of the
            // other view-failure dialogs.
            string caption = AlysJobs.ViewJobOrDetailsFailed.GetCaption(false);

            MessageService.ShowMessage(owner, text, caption, MType.OK, MIcon.Warning);
        }


        /// <summary>
        /// Builds the whole-well tips as one string, using &lt;br&gt; tags for line breaks and
        /// leading spaces for the bullet and sub-bullet indents.
        /// </summary>
        string GetWholeWellPerformanceWarningMessage()
        {
            StringBuilder text = new StringBuilder();

            text.Append(@"The images acquired for this vessel are much larger than standard IncuCyte images.  As a result, the performance of the vessel view will very likely be slower than normal.  Here are tips for the best experience:");
            text.Append(@"<br>");
            text.Append(@"<br>    • Please be patient");
            text.Append(@"<br>         o Do not repeatedly click the mouse while awaiting an image update");
            text.Append(@"<br>    • Limit the number of image channels and masks that are viewed");
            text.Append(@"<br>      at one time");
            text.Append(@"<br>         o This is important when navigating to a new time and/or location");
            text.Append(@"<br>    • Multi-color spectral unmixing is a time-consuming operation");
            text.Append(@"<br>         o It is best to set the unmixing value when the vessel is first");
            text.Append(@"<br>            scheduled");
            text.Append(@"<br>         o If you need to explore unmixing values, do so using a Standard");
            text.Append(@"<br>            scan of the vessel");
            return text.ToString();
        }

        /// <summary>
        /// Returns true when the user chooses Yes, meaning the window may close and the unmixing
        /// edits are dropped.
        /// </summary>
        bool IVesselViewMessageService.ConfirmLoseUnmixingChanges(object owner)
        {
            var result = MessageService.ShowMessage(owner, "You have unsaved changes to the Spectral Unmixing values that will be lost.<br><br>Do you want to close anyway?", "Unsaved Spectral Unmixing Changes", MType.YesNo, MIcon.Warning);
            return result == MResult.Yes;
        }

        /// <summary>
        /// Inserts the caller's item name into a general unsaved-changes prompt and returns true
        /// only when the user answers Yes.
        /// </summary>
        bool ConfirmLoseUnsavedChanges(object owner, string itemWithUnsavedChanges)
        {
            var result = MessageService.ShowMessage(owner, "You have unsaved changes to the " + itemWithUnsavedChanges + " that will be lost.<br><br>Do you want to close anyway?", "Unsaved Changes", MType.YesNo, MIcon.Question);
            return result == MResult.Yes;
        }

        void IVesselViewMessageService.MissingRequiredImageStackChannels(object owner)
        {
            // Shown through Show instead of ShowMessage; the returned result is stored but no
            // decision is made from it.
            var result = this.MessageService.Show(owner, "Image(s) cannot be added because one or more is missing.", "Missing Images", MType.OK, MIcon.Error);
        }

        void IVesselViewMessageService.MaxImagesReached(object owner)
        {
            var result = this.MessageService.Show(owner, "The maximum number of images has been reached.\n\nPlease unselect an image beofre selecting another.", 
                "Max Images Reached", MType.OK, MIcon.Warning);
        }

        void IVesselViewMessageService.SaveUnmixFailed(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Saving Spectral Unmixing failed.", "Save Error", MType.OK, MIcon.Error);
        }

        bool IVesselViewMessageService.ConfirmDeleteCountingMarks(object owner, bool deleteMultiple)
        {
            // Example: deleteMultiple true gives "Points Of Interest" in the text and "Confirm
            // Delete Points Of Interest" as the caption; false gives the singular.
            var plural = deleteMultiple ? "s" : "";
            string text = "Are you sure you want to delete the selected Point" + plural + " Of Interest?";
            string caption = "Confirm Delete Point" + plural + " Of Interest";

            return MessageService.ShowMessage(owner, text, caption, MType.YesNo, MIcon.Question) == MResult.Yes;
        }

        bool IVesselViewMessageService.ConfirmDeletePrintingMarks(object owner, bool deleteMultiple)
        {
            var plural = deleteMultiple ? "s" : "";

            string text = "Are you sure you want to delete the selected Printing Mark" + plural + "?";
            string caption = "Confirm Delete Printing Mark" + plural;

            return MessageService.ShowMessage(owner, text, caption, MType.YesNo, MIcon.Question) == MResult.Yes;
        }

        bool IVesselViewMessageService.ConfirmVesselMarking(object owner, PrintingMarkEstimationInfo est)
        {
            // Example: 150 seconds is 2.5 minutes, which AwayFromZero rounds to 3 and shows as "3
            // minutes"; 90 seconds is 1.5 minutes and rounds to 2.
            double minutes = Math.Round(est.MarkingDuration_sec / 60.0, MidpointRounding.AwayFromZero);
            string s = "s";
            // Clamps any estimate of one minute or less to 1 and drops the plural. Example: 20
            // seconds rounds to 0 and becomes "1 minute".
            if (minutes <= 1.0)
            {
                minutes = 1.0;
                s = "";
            }
            var text = new StringBuilder();
            text.AppendLine(string.Format("It will take approximately {0} minute{1} to mark the vessel.", minutes, s));
            text.AppendLine("    • Marking will begin immediately! Click \"Cancel\" if the IncuCyte");
            text.AppendLine("       Marking Tool has not been installed.");
            // The drawer position is inserted as the caller supplies it.
            text.AppendLine("    • The vessel in the " + est.DrawerPosition + " will be marked.");
            text.AppendLine("    • Don't forget to reinstall the objective for upcoming scans!");
            // OK starts the marking and returns true; Cancel returns false.
            return MessageService.ShowMessage(owner, text.ToString(), "Mark Vessel", MType.OKCancel, MIcon.Information) == MResult.OK;
        }

        void IVesselViewMessageService.DeclineVesselMarking(object owner, PrintingMarkEstimationInfo est)
        {
            // Uses the same rounding and clamping as ConfirmVesselMarking, so both dialogs report
            // the same duration for the same estimate.
            double minutes = Math.Round(est.MarkingDuration_sec / 60.0, MidpointRounding.AwayFromZero);
            string s = "s";
            if (minutes <= 1.0)
            {
                minutes = 1.0;
                s = "";
            }
            var text = new StringBuilder();
            text.AppendLine(string.Format("It will take approximately {0} minute{1} to mark the vessel.", minutes, s));
            text.AppendLine("There is not enough time to reinstall the objective prior to the next scan.");

            MessageService.ShowMessage(owner, text.ToString(), "Vessel Marking Not Available.", MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Error notice for a group name the caller has found to be reserved; the name is shown in
        /// quotes.
        /// </summary>
        void IVesselViewMessageService.ReservedImageMarkGroupName(object owner, string groupName)
        {
            var result = MessageService.ShowMessage(owner, "The Group Name '" + groupName + "' is reserved.", "Reserved Name", MType.OK,
                                MIcon.Error);
        }

        void IVesselViewMessageService.UniqueGroupNameRequired(object owner, string groupName)
        {
            var result = MessageService.ShowMessage(owner, "The Group Name '" + groupName + "' is already used.", "Duplicate Name", MType.OK,
                                MIcon.Error);
        }

        void IVesselViewMessageService.GroupNameCannotBeEmpty(object owner)
        {
            var result = MessageService.ShowMessage(owner, "The Group Name cannot be an empty string of characters.", 
                "Name Cannot Be Empty", MType.OK, MIcon.Warning);
        }

        void IVesselViewMessageService.DeleteCountingMarksRequiresSelections(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Please select the points of interest you wish to delete.", "Error", MType.OK,
                                MIcon.Error);
        }

        void IVesselViewMessageService.DeletePrintingMarksRequiresSelections(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Please select the printing marks you wish to delete.", "Error", MType.OK,
                                MIcon.Error);
        }

        /// <summary>
        /// Returns true when the user agrees to delete the group together with all of its Points Of
        /// Interest in this vessel.
        /// </summary>
        bool IVesselViewMessageService.ConfirmMarkGroupDelete(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Deleting this group will delete all Points Of Interest associated with it in this vessel. Continue?",
                                "Delete Group", MType.YesNo, MIcon.Warning);
            return result == MResult.Yes;
        }

        /// <summary>
        /// Returns true when the user agrees to remove the group from the template list for later
        /// use.
        /// </summary>
        bool IVesselViewMessageService.NotifyTemplateGroupDelete(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Deleting this group will delete it from the template groups list and it will not be available for future use. Continue?",
                                "Delete Template Group", MType.YesNo, MIcon.Warning);
            return result == MResult.Yes;
        }

        void IVesselViewMessageService.GroupExistsInVesselGroupsList(object owner, string groupName)
        {
            MessageService.ShowMessage(owner, "'" + groupName + "' already exists in the vessel group list.", "Group Already Exists", MType.OK,
                                MIcon.Error);
        }

        void IVesselViewMessageService.DeclineVesselMarkingWhenDeviceBusy(object owner, DeviceActivity deviceActivity)
        {
            // The device activity's description is quoted in the text, so the user sees the
            // current status that blocks marking.
            var text = "Vessel Marking is not available while the" +
                        " device status is '" + deviceActivity.Description +"'.";
            var result = MessageService.ShowMessage(owner, text, "Vessel Marking Not Available", MType.OK, MIcon.Error);
        }

        /// <summary>
        /// Yes returns true, meaning the group changes should be saved; No returns false.
        /// </summary>
        bool IVesselViewMessageService.MarkGroupHasUnsavedChanges(object owner)
        {
            var result = MessageService.ShowMessage(owner, "Do you want to save the changes to your Vessel Point of Interest Group?", "Unsaved Changes", MType.YesNo, MIcon.Warning);
            return result == MResult.Yes;
        }


        /// <summary>
        /// Returns true only when the user answers Yes to clearing the times on the POI.
        /// </summary>
        bool IVesselViewMessageService.POIClearTimesMessage(object owner)
        {
            string caption = "Clear Times";
            string text = "Are you sure you want to clear the times on this POI?";
            var result = MessageService.ShowMessage(owner, text, caption, MType.YesNo, MIcon.Question);
            return result == MResult.Yes;
        }

        void IVesselViewMessageService.POINotAdded(object owner)
        {
            // The <br> tag breaks the text between the reason and the advice about adjusting the
            // table filter.
            string text = "The Point of Interest (POI) was not added because the POIs table in the “Image Points of Interest” window is filtered to hide it.<br>" +
                          "Adjust or remove the filter settings in the table to permit this operation.";
            
            MessageService.ShowMessage(owner, text, "Point of Interest Not Added", MType.OK, MIcon.Error);
        }

        void IVesselViewMessageService.IllegalPOIStartTime(object owner)
        {
            // States the rule the caller enforces: the start time must be equal to or earlier than
            // the current end time.
            string text = "The POI Start Time was not set:  this time must be equal to or earlier than the current POI End Time.";
            
            MessageService.ShowMessage(owner, text, "Illegal Start Time", MType.OK, MIcon.Error);
        }


        #endregion


    }
}
