/*
 * Implements the graph export, graph save, image export and management message-service interfaces
 * of ZoomMessageBox. Each method builds its message text and passes it, with a caption, a button
 * set and an icon, to MessageService. Confirmation methods turn the dialog result into a bool that
 * is true only for Yes (or OK for the palette prompt), and ExportEntireLog also returns null for
 * Cancel. The two opt-out prompts first read a flag on the supplied IncuCyteUserPreferences and
 * write the user's choice back into that same object through a callback. Messages with extra
 * detail, such as exception reports, skipped frames or missing scan times, go through
 * ShowDetailsMessage so the short text and the long text are passed separately.
 */
using DevExpress.Mvvm;
using Solletra.Mvvm;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.Mvvm.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using System.IO;
using Solletra.IncuCyte.Exports.Sequences;
using Solletra.Win;
using Solletra.IncuCyte.Drawing.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
    /// <summary>
    /// The ZoomMessageBox class shows the message boxes for the IncuCyte Zoom application.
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

        #region IGraphExportMessageService Members

        /// <summary>
        /// Only an OK button is offered and nothing is returned, so the caller gets no choice back
        /// and must handle the invalid range itself after the dialog closes.
        /// </summary>
        void IGraphExportMessageService.ToTimeMustBeLaterThanFromTime(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "The 'To' time must be later than the 'From' time.",
                "Time Range Error",
                MessageButton.OK,
                MessageIcon.Error);
        }

        /// <summary>
        /// Any result other than Yes, including No, counts as declining, so the caller receives
        /// false and should treat the customizations as kept.
        /// </summary>
        bool IGraphExportMessageService.ConfirmLoseChartCustomizations(object owner)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                owner,
                "You have made changes to the chart. Are you sure you want to lose these changes?",
                "Confirm Closing",
                MessageButton.YesNo,
                MessageIcon.Question);
            return messageResult == MessageResult.Yes;
        }
        /// <summary>
        /// Reports a failed graph image export and puts the exception's details in a separate
        /// details section.
        /// </summary>
        void IGraphExportMessageService.GraphSaveError(object owner, Exception ex)
        {
            // A null exception gives an empty details string rather than calling GetFullReport on
            // null, so callers may pass null when they have no exception.
            string moreInfo = ex == null ? "" : ex.GetFullReport();
            // This ShowDetailsMessage overload takes no button set, unlike the details calls in
            // the movie export methods, which pass YesNo explicitly.
            MessageService.ShowDetailsMessage(
                owner,
                "An error occurred while trying to export the graph to an image.",
                moreInfo,
                "Image Export Error",
                MessageIcon.Error);
        }

        /// <summary>
        /// Returns true only for Yes, so No leaves the decision to not overwrite with the caller.
        /// </summary>
        bool IGraphExportMessageService.ConfirmOverwriteOfGraphImage(object owner)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                owner,
                "An image with the same name already exists. Would you like to overwrite it?",
                "Overwrite Image",
                MessageButton.YesNo,
                MessageIcon.Question);
            return messageResult == MessageResult.Yes;
        }

        /// <summary>
        /// Takes no exception, so the message is fixed text with no details section.
        /// </summary>
        void IGraphExportMessageService.GraphGatheringDataError(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "An error occurred while trying to gather data to export the graph to an image.",
                "Graph Export Error",
                MessageButton.OK,
                MessageIcon.Error);
        }


        /// <summary>
        /// The body text is produced by calling Explaination on reason with the vessel type, so the
        /// wording varies with both the reason and vt while the caption stays fixed.
        /// </summary>
        void IGraphExportMessageService.CannotOpenGraph(object owner, CannotGraphReason reason, VesselType vt)
        {
            MessageService.ShowMessage(
                owner,
                reason.Explaination(vt),
                "Cannot Open Graph",
                MessageButton.OK,
                MessageIcon.Error);
        }

        /// <summary>
        /// userPrefs must not be null because its flag is read directly. If the user opted out
        /// earlier, the method returns true without showing anything, which the caller treats as
        /// confirmed. Otherwise the lambda stores the opt-out choice back into userPrefs, and only
        /// an OK result yields true, so Cancel or closing gives false.
        /// </summary>
        bool IGraphExportMessageService.ConfirmLoseCustomPalette(object owner, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowLoseCustomPaletteMessageAgain)
                return true;

            // The "<br>" markers in the text indicate markup line breaks, unlike the image-size
            // warning below, which uses AppendLine newlines.
            return MessageService.ShowOptOutMessage(
                owner,
                "You have manually modified colors and/or markers for series.<br>"
                + "<br>"
                + "Selecting another palette will clear those customizations.",
                "Confirm Palette Change",
                (bool optOut) => { userPrefs.DontShowLoseCustomPaletteMessageAgain = optOut; },
                false,
                MessageButton.OKCancel,
                MessageIcon.Question) == MessageResult.OK;
        
        }

        /// <summary>
        /// Shown as a warning rather than an error, like the other missing-value prompts in this
        /// group.
        /// </summary>
        void IGraphExportMessageService.ExportMissingFileName(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Filename is required.",
                "Missing Filename",
                MessageButton.OK,
                MessageIcon.Warning);
        }

        /// <summary>
        /// Only reports the problem; the invalid characters are not named, so the check happens in
        /// the caller.
        /// </summary>
        void IGraphExportMessageService.ExportFileNameInvalidCharacters(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "The filename contains invalid characters.",
                "Bad Filename",
                MessageButton.OK,
                MessageIcon.Error);
        }

        /// <summary>
        /// The directory string is inserted as given inside single quotes, and only Yes returns
        /// true, telling the caller to go ahead and create the folder.
        /// </summary>
        bool IGraphExportMessageService.ExportConfirmCreateDirectory(object owner, string directory)
        {
            var messageResult = MessageService.ShowMessage(
                owner,
                $"The folder '{directory}' does not exist.  Create it?",
                "Create Folder?",
                MessageButton.YesNo,
                MessageIcon.Question);

            return messageResult == MessageResult.Yes;
        }

        /// <summary>
        /// Unlike ConfirmOverwriteOfGraphImage, this wording is about a general output file, but it
        /// follows the same rule that only Yes returns true.
        /// </summary>
        bool IGraphExportMessageService.ExportConfirmOverwriteFile(object owner)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                owner,
                "The requested output file already exists.  Replace it?",
                "Overwrite File?",
                MessageButton.YesNo,
                MessageIcon.Question);

            return messageResult == MessageResult.Yes;
        }

        /// <summary>
        /// Only OK is offered, so the caller cannot retry from this dialog.
        /// </summary>
        void IGraphExportMessageService.ExportFileAccessError(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "There was a problem opening the output file.  Is it already open in another application?",
                "Problem Saving File",
                MessageButton.OK,
                MessageIcon.Error);
        }

        /// <summary>
        /// The multiple-file checks below report prefix and folder problems separately, so the
        /// caller can show one message for each failing field.
        /// </summary>
        void IGraphExportMessageService.ExportMultipleFilesMissingPrefix(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Prefix is required.",
                "Missing Prefix",
                MessageButton.OK,
                MessageIcon.Warning);
        }


        void IGraphExportMessageService.ExportMultipleFilesMissingFolder(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Target folder path is required.",
                "Missing Folder",
                MessageButton.OK,
                MessageIcon.Warning);
        }

        void IGraphExportMessageService.ExportMultipleFilesPrefixInvalidCharacters(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "The prefix contains invalid characters.",
                "Bad Prefix",
                MessageButton.OK,
                MessageIcon.Error);
        }

        void IGraphExportMessageService.ExportMultipleFilesFolderInvalidCharacters(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Target folder path contains invalid characters.",
                "Bad Folder",
                MessageButton.OK,
                MessageIcon.Error);
        }


        /// <summary>
        /// The plural suffix follows fileCount. For example, 1 gives "1 file could possibly be
        /// overwritten", while 3 or 0 give "3 files" or "0 files". Only Yes returns true.
        /// </summary>
        bool IGraphExportMessageService.ExportConfirmOverwriteMultipleFiles(object owner, int fileCount)
        {
            var messageResult = MessageService.ShowMessage(
                owner,
                $"{fileCount} file{(fileCount == 1 ? "" : "s")} could possibly be overwritten.  Continue?",
                "File Overwrites Possible",
                MessageButton.YesNo,
                MessageIcon.Question);

            return messageResult == MessageResult.Yes;
        }

        /// <summary>
        /// metricName is joined with +, so a null name yields empty quotes rather than an
        /// exception. The markup bolds "not" so the user sees that analysis data is kept.
        /// </summary>
        bool IGraphExportMessageService.ConfirmDeleteCustomMetric(object owner, string metricName)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                owner,
                "Are you sure you want to delete '" + metricName + "'?<br><br>Deleting the metric will <b>not</b> remove any data from the analysis.",
                "Delete User Defined Metric",
                MessageButton.YesNo,
                MessageIcon.Question);
            return messageResult == MessageResult.Yes;
        }

        /// <summary>
        /// Uses a Warning icon instead of a Question icon, but still returns true only when the
        /// user picks Yes.
        /// </summary>
        bool IGraphExportMessageService.ConfirmCopyDuplicateGraphData(object owner)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                    owner,
                    "Data included in the dragged graph has already been added to this graph. This will result in duplicated data." +
                    "<br><br>Are you sure that you want to continue with this action?",
                    "Duplicate Data Detected",
                    MessageButton.YesNo,
                    MessageIcon.Warning);
            return messageResult == MessageResult.Yes;
        }
        #endregion

        #region IGraphSaveMessageService Members

        /// <summary>
        /// Takes no file name or exception, so the user sees only the fixed text.
        /// </summary>
        void IGraphSaveMessageService.ErrorFileCouldNotBeParsed(object owner)
        {
            MessageService.ShowMessage(
                owner,
                "Unable to parse file contents.",
                "File Could not be Read",
                MessageButton.OK,
                MessageIcon.Error);
        }

        void IGraphSaveMessageService.ErrorVesselNotFound(object owner, string deviceName, int vesselID)
        {
            // For example, deviceName "A" and vesselID 42 produce "...IncuCyte=A, Vessel ID=42".
            var message = string.Format("Vessel could not be found on IncuCyte device. IncuCyte={0}, Vessel ID={1}", deviceName, vesselID);
            MessageService.ShowMessage(
                owner,
                message,
                "Vessel not Found",
                MessageButton.OK,
                MessageIcon.Error);
        }

        #endregion

        #region IImageExportMessageService Members

        /// <summary>
        /// The image-export methods take the parent as "view" rather than "owner", but pass it to
        /// MessageService in the same position.
        /// </summary>
        void IImageExportMessageService.MustSelectAtLeastOneTime(object view)
        {
            string question = "You must select at least one scan time to continue.";
            MessageService.ShowMessage(view, question, "Select a Scan Time", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// isAllWell switches both the caption and the text from image-site wording to well
        /// wording. When it is false, the image-site defaults set just above are used.
        /// </summary>
        void IImageExportMessageService.MustSelectAtLeastOneImageSite(object view, bool isAllWell)
        {
            string title = "Select an Image Site";
            string question = "You must select an Image Site to continue export.";
            if (isAllWell)
            {
                title = "Select a Well";
                question = "You must select a Well to continue export.";
            }
            MessageService.ShowMessage(view, question, title, MessageButton.OK, MessageIcon.Error);
        }

        void IImageExportMessageService.MustCompleteFileInfo(object view)
        {
            string question = "You must complete all fields to continue.";
            MessageService.ShowMessage(view, question, "Incomplete File Information", MessageButton.OK, MessageIcon.Error);
        }

        void IImageExportMessageService.MustSelectAnImageType(object view)
        {
            string question = "You must select an Image Type to export";
            MessageService.ShowMessage(view, question, "Select an Image Type", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// userPrefs must not be null. If the user opted out before, nothing is shown. Otherwise
        /// the lambda writes the opt-out choice back to userPrefs.
        /// </summary>
        void IImageExportMessageService.WarnUserAllWellMovieOrImageSetExport(object view, IncuCyteUserPreferences userPrefs)
        {
            if (userPrefs.DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgain)
                return;

            // Each AppendLine ends a line with Environment.NewLine, so the text keeps these manual
            // line breaks.
            var messageText = new StringBuilder();
            messageText.AppendLine("The images acquired for this vessel are larger than standard IncuCyte images.");
            messageText.AppendLine("Because the full-size image is seldom useful when creating a movie or presentation");
            messageText.AppendLine("materials, we recommend that you crop and/or scale to a smaller export size.  This");
            messageText.AppendLine("will also lead to smaller exported files.");
            // ShowOptOut is called instead of ShowOptOutMessage, and any result is ignored because
            // only OK is offered.
            MessageService.ShowOptOut(view, messageText.ToString(), "Reduce the Export Size", 
                (bool optOut) => { userPrefs.DontShowWholeWellMovieOrImageSetExportSizeWarningMessageAgain = optOut; }, false,
            MessageButton.OK,
            MessageIcon.Information);
        }

        /// <summary>
        /// skippedFrames must not be null, because its Count and Any are used when the strings are
        /// built. Both message variants are built first, and the choice between them follows
        /// whether any frame was skipped.
        /// </summary>
        bool IImageExportMessageService.MovieExportComplete(object view, List<SequenceExportErrorFrame> skippedFrames)
        {
            string movieCreated = "Sequence created successfully.";
            string movieCreatedWithErrors = $"Sequence created with error{skippedFrames.Count.s()} retrieving {skippedFrames.Count} image{skippedFrames.Count.s()}.";
            string promptOpen = $"Would you like to open the file now?";
            string message = $"{(!skippedFrames.Any() ? movieCreated : movieCreatedWithErrors)}  {promptOpen}";
            string toDoMessageTitle = "Sequence Writing Complete";

            // With no skipped frames, a plain Yes/No information prompt is shown. Otherwise each
            // frame's ToString becomes one line of the details text and the icon becomes Warning.
            // In both cases, only Yes asks the caller to open the file.
            if (!skippedFrames.Any())
                return MessageService.ShowMessage(view, message, toDoMessageTitle, MessageButton.YesNo, MessageIcon.Information) == MessageResult.Yes;
            else
            {
                var sb = new StringBuilder();
                skippedFrames.ForEach(x => sb.AppendLine(x.ToString()));
                return MessageService.ShowDetailsMessage(view, message, sb.ToString(), toDoMessageTitle, MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
            }
        }

        /// <summary>
        /// The leading count is sequenceCount minus the number of skipped frames. The " was"/"s
        /// were" suffix follows sequenceCount alone, and {3} is the s() result for the skipped
        /// count, used for both the error and the image suffix. For example, 5 sequences with 2
        /// skipped frames give "3 files were created with error... retrieving 2 image...".
        /// </summary>
        bool IImageExportMessageService.MultiMovieExportComplete(object view, int sequenceCount, List<SequenceExportErrorFrame> skippedFrames)
        {
            string movieCreated = string.Format("{0} file{1} created successfully.", sequenceCount, sequenceCount == 1 ? " was" : "s were");
            string movieCreatedWithErrors = string.Format("{0} file{1} created with error{3} retrieving {2} image{3}.", 
                sequenceCount - skippedFrames.Count(),
                sequenceCount == 1 ? " was" : "s were",
                skippedFrames.Count(),
                skippedFrames.Count().s());
            string promptOpen = "Would you like to open the target folder now?";
            string message = string.Format("{0} {1}", !skippedFrames.Any() ? movieCreated : movieCreatedWithErrors, promptOpen);
            string toDoMessageTitle = "Sequence Writing Complete";

            // The same branching as MovieExportComplete applies, but a Yes here means the caller
            // should open the target folder.
            if (!skippedFrames.Any())
                return MessageService.ShowMessage(view, message, toDoMessageTitle, MessageButton.YesNo, MessageIcon.Information) == MessageResult.Yes;
            else
            {
                var sb = new StringBuilder();
                skippedFrames.ForEach(x => sb.AppendLine(x.ToString()));
                return MessageService.ShowDetailsMessage(view, message, sb.ToString(), toDoMessageTitle, MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
            }
        }

        /// <summary>
        /// The caller supplies the whole message text, and only the caption and icon are fixed
        /// here.
        /// </summary>
        void IImageExportMessageService.ExportError(object view, string message)
        {
            MessageService.ShowMessage(view, message, "Sequence Error", MessageButton.OK, MessageIcon.Error);
        }

        void IImageExportMessageService.SelectTargetFolder(object view)
        {
            string question = "Use the Browse button to select a Target Folder.";
            MessageService.ShowMessage(view, question, "Folder Required", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// The missing directory is shown in quotes, so the user can tell which saved folder has
        /// disappeared.
        /// </summary>
        void IImageExportMessageService.FolderNoLongerExists(object view, string directory)
        {
            string question = string.Format("The Target Folder '{0}' no longer exists. Use the Browse button to select another folder.", directory);
            MessageService.ShowMessage(view, question, "Folder Error", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// swellTerminology fills both the text and the caption, and the caption adds an "s". For
        /// example, "Well" gives the caption "No Wells Selected".
        /// </summary>
        void IImageExportMessageService.NoSwellsSelected(object view, string swellTerminology)
        {
            string question = string.Format("You must select at least one {0}.", swellTerminology);
            MessageService.ShowMessage(view, question, string.Format("No {0}s Selected", swellTerminology), MessageButton.OK, MessageIcon.Error);
        }

        void IImageExportMessageService.NoSitesSelected(object view)
        {
            string question = "You must select at least one image site via Select Images.";
            MessageService.ShowMessage(view, question, "No Image Sites Selected", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Informational only; the scaling itself is done by the caller before or after this
        /// message.
        /// </summary>
        void IImageExportMessageService.ShowAutoScaledWarnMessage(object view)
        {
            string messageText = "Because the movie would be too large in width and/or height, scaling has automatically been applied for you.  Cropping is another way to reduce the width and height of a movie.";
            MessageService.ShowMessage(view, messageText, "Scaling Applied", MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// The 16 x 16 minimum appears only in the message text, and this method does no size
        /// check.
        /// </summary>
        void IImageExportMessageService.ExportDesinerFinalSizeNotification(object view)
        {
            string messageText = "The final cropped and scaled image must be at least 16 x 16 pixels.<br><br>" + 
                               "  A.  You cannot further crop this image down without adjusting the scale, and<br>" + 
                               "  B.  You cannot further scale this image down without adjusting the crop.";
            MessageService.ShowMessage(view, messageText, "Final Image Too Small", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Returns true only for Yes, meaning the user accepted leaving the wizard without
        /// exporting.
        /// </summary>
        bool IImageExportMessageService.ConfirmCancellingWizard(object owner)
        {
            MessageResult messageResult = MessageService.ShowMessage(
                owner,
                "Are you sure you want to exit without exporting an image?" ,
                "Confirm Exit",
                MessageButton.YesNo,
                MessageIcon.Question);
            return messageResult == MessageResult.Yes;
        }
        #endregion

        #region IManagementMessageService Members

        /// <summary>
        /// missingScans is counted here and enumerated again after sorting, so it should give the
        /// same items each time. successCnt is exportTotalCount minus the missing count. For
        /// example, 10 total with 3 missing gives successCnt 7.
        /// </summary>
        void IManagementMessageService.DiagnosticExportCompleted(object owner, IEnumerable<DateTime> missingScans, int exportTotalCount)
        {
            var missingCnt = missingScans.Count();
            var successCnt = exportTotalCount - missingCnt;
            var caption = "Export Diagnostics";

            // With nothing missing, a single information message is shown and no details are
            // built.
            if (missingCnt == 0)
            {
                MessageService.ShowMessage(owner, "Diagnostics have been successfully exported.", caption, MessageButton.OK, MessageIcon.Information);
                return;
            }

            var shortMessage = new StringBuilder();
            // When every export failed, only one sentence is shown. Otherwise both counts are
            // listed, for example 7 succeeded and 3 failed.
            if (missingCnt == exportTotalCount)
                shortMessage.Append("All of the diagnostics failed to export.");
            else
            {
                shortMessage.Append("Diagnostic export completed with errors.<br><br>");
                shortMessage.Append($"{successCnt} diagnostic{successCnt.s()} {successCnt.WasWere()} successfully exported.<br>");
                shortMessage.Append($"{missingCnt} diagnostic{missingCnt.s()} failed to export.<br>");
            }

            // Reassigning the parameter sorts the scan times lazily, newest first, so the latest
            // missing scan appears at the top of the details.
            missingScans = missingScans.OrderByDescending(x => x);
            var longMessage = new StringBuilder();
            foreach (var scan in missingScans)
            {
                // Each time uses DateTime.ToString with the current culture format, one scan per
                // line.
                longMessage.AppendLine("Scan Time: " + scan.ToString());
            }

            // Reaching this call means at least one scan was missing, so the error icon is used
            // even when some exports succeeded.
            MessageService.ShowDetailsMessage(owner, shortMessage.ToString(), longMessage.ToString(), caption, MessageButton.OK, MessageIcon.Error);
        }

        void IManagementMessageService.DiagnosticExportFailed(object owner)
        {
            MessageService.ShowMessage(owner, "There was an error exporting Diagnostics.", "Export Diagnostics", MessageButton.OK, MessageIcon.Error);
        }

        void IManagementMessageService.DiagnosticExportFailureDestination(object owner)
        {
            MessageService.ShowMessage(owner, "Please select a destination folder using the Browse button.", "Export Diagnostics", MessageButton.OK, MessageIcon.Error);
        }

        void IManagementMessageService.DiagnosticExportFailureMustSpecifyScans(object owner)
        {
            MessageService.ShowMessage(owner, "Please select one or more scan times for export.", "Export Diagnostics", MessageButton.OK, MessageIcon.Error);
        }

        void IManagementMessageService.DiagnosticExportNoScans(object owner)
        {
            MessageService.ShowMessage(owner, "No diagnostics available for export.", "Export Diagnostics", MessageButton.OK, MessageIcon.Error);
        }


        void IManagementMessageService.ExportDatabaseCompleted(object owner)
        {
            MessageService.ShowMessage(owner, "The database has been successfully exported.", "Export Database", MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// A null exception gives an empty details section instead of a report.
        /// </summary>
        void IManagementMessageService.ExportDatabaseFailed(object owner, Exception ex)
        {
            var shortMessage = "There was an error exporting the database.";
            var longMessage = ex == null ? "" : ex.GetFullReport();
            MessageService.ShowDetailsMessage(owner, shortMessage, longMessage, "Export Database", MessageIcon.Error);
        }

        void IManagementMessageService.ExportDeviceTestFilesCompleted(object owner)
        {
            MessageService.ShowMessage(owner, "The Calibration Tests logs have been successfully exported.", "Export Calibration Tests Logs", MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// Follows the same null-exception rule as ExportDatabaseFailed.
        /// </summary>
        void IManagementMessageService.ExportDeviceTestFilesFailure(object owner, Exception ex)
        {
            var longMessage = ex == null ? "" : ex.GetFullReport();
            MessageService.ShowDetailsMessage(owner, "The Calibration Tests logs could not be exported.", longMessage, "Export Calibration Tests Logs", MessageIcon.Error);
        }
        void IManagementMessageService.NoDeviceTestFiles(object owner)
        {
            MessageService.ShowMessage(owner, "No Calibration Tests logs could be found.", "No Calibration Tests Logs", MessageButton.OK, MessageIcon.Error);
        }

        /// <summary>
        /// Tri-state result: Cancel returns null so the caller can abandon the export, Yes returns
        /// true to export the entire log, and No or any other result returns false to export only
        /// the current view.
        /// </summary>
        bool? IManagementMessageService.ExportEntireLog(object owner)
        {
            StringBuilder message = new StringBuilder("You are not currently viewing the entire log.");
            message.Append("<br><br>Do you want to export the entire log?");
            var result = MessageService.ShowMessage(
                owner, message.ToString(), 
                "Export Entire Log?",
                MessageButton.YesNoCancel,
                MessageIcon.Question); 
            if (result == MessageResult.Cancel)
                return null;

            return result == MessageResult.Yes;
        }

        void IManagementMessageService.ExportEventsCompleted(object owner)
        {
            MessageService.ShowMessage(owner, "Events have been successfully exported.", "Export Events", MessageButton.OK, MessageIcon.Information);
        }

        /// <summary>
        /// The text says "saved" while the caption says export, but it reports the same failure,
        /// and a null exception gives empty details.
        /// </summary>
        void IManagementMessageService.ExportEventsFailure(object owner, Exception ex)
        {
            var longMessage = ex == null ? "" : ex.GetFullReport();
            MessageService.ShowDetailsMessage(owner, "Events could not be saved.", longMessage, "Export Events", MessageIcon.Error);
        }
        #endregion
    }
}
