/*
 * Turns demo-mode, export, general and graph-export events into user dialogs for the partial
 * ZoomMessageBox class. Most members build a message string and pass it to MessageService with a
 * caption, buttons and icon. The message is built with FormatSafe placeholders, StringBuilder
 * sections or <br> breaks. When an Exception is given, the member calls ShowDetailsMessage with
 * the exception's full report instead. Wherever a Yes/No dialog is shown, its answer becomes true
 * only on Yes. Demo refusals share one helper that completes a fixed sentence, and the exit prompt
 * comes from a static builder that adds one paragraph per pending condition.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DevExpress.Mvvm;
using Solletra.Win.Mvvm.Services;
using Solletra.IncuCyte.Client.Models.Tracking;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Win.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.SystemNamespaceExtensions;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging {
	public partial class ZoomMessageBox : ICalTestMessageService, ICreateCustomMetricMessageService, IEditMetricsMessageService, IUserPrefsMessageService, IProcDefMetricMessageService, ISubPopWizardMessageService, IAnalysisJobMessageService, IArchiveMessageService, IConnectionMessageService, IDeepViewMessageService, IDeepViewErrorHandlerService, IDemoMessageService, IExportMessageService, IGeneralMessageService, IGraphExportMessageService, IGraphSaveMessageService, IImageExportMessageService, IManagementMessageService, IManufacturingMessageService, IPlateMapMessageService, IScanMessageService, IScheduleMessageService, ISoftwareMessageService, IObjectExportMessageService, IVesselInformationMessageService, IVesselViewMessageService {

		#region IDemoMessageService

		/// <summary>
		/// Each demo refusal below passes only the tail of a sentence to DemoCannotComplete; for
		/// example, CannotCreateUser produces "If you were not in Demo Mode, this action would have
		/// created the user."
		/// </summary>
		void IDemoMessageService.CannotCreateUser(Object owner) { this.DemoCannotComplete(owner, "created the user."); }
		void IDemoMessageService.CannotModifyUser(Object owner) { this.DemoCannotComplete(owner, "modified the selected user."); }
		void IDemoMessageService.CannotDeleteUser(Object owner) { this.DemoCannotComplete(owner, "deleted the selected user."); }
		void IDemoMessageService.CannotChangePassword(Object owner) { this.DemoCannotComplete(owner, "changed the password of the selected user."); }
		void IDemoMessageService.CannotSaveSecuritySettings(Object owner) { this.DemoCannotComplete(owner, "saved the security settings."); }
		void IDemoMessageService.CannotViewDetailedCalTestResults(Object owner) { this.DemoCannotComplete(owner, "shown the detailed calibration results."); }
		/// <summary>
		/// Shared by every demo refusal so they all get the "Demo Mode" caption and Information
		/// icon. The template adds no final punctuation, so each action text must carry its own
		/// period.
		/// </summary>
		private void DemoCannotComplete(Object owner, String action) {
			String message = "If you were not in Demo Mode, this action would have {0}".FormatSafe(action);
			this.MessageService.ShowMessage(owner, message, "Demo Mode", MessageButton.OK, MessageIcon.Information);
		}
		/// <summary>
		/// Unlike the refusals, an unrecognised demo is reported as an error under "Unable to
		/// Connect" rather than through DemoCannotComplete.
		/// </summary>
		void IDemoMessageService.SpecifiedDemoNotRecognized(Object owner) { this.MessageService.ShowMessage(owner, "The specified demo is not recognized.", "Unable to Connect", MessageButton.OK, MessageIcon.Error); }
		void IDemoMessageService.ErrorConnectingToSpecifiedZoomDemo(Object owner, Exception ex) {
			// A null exception gives empty details instead of a report, so the dialog still opens.
			String fullReport = ex != null ? ex.GetFullReport() : "";
			this.MessageService.ShowDetailsMessage(owner, "There was an error connecting to the specified demo.", fullReport, "Connect Failed", MessageIcon.Error);
		}

		void IDemoMessageService.CannotApplyOnDemandSchedule(Object owner) {
			// Formats the schedule name into the action, giving "applied the Scan Once Now
			// Schedule." before it is handed to the shared template.
			String action = "applied the {0}.".FormatSafe("Scan Once Now Schedule");
			this.DemoCannotComplete(owner, action);
		}

		void IDemoMessageService.CannotAddPrintingMarksToVessel(Object owner) {
			// The action text embeds <br> breaks so that the instruction to close the Vessel View
			// follows the demo sentence in the same dialog.
			String action = "added the printing mark(s) to the vessel.<br><br>Please close the Vessel View to remove the printing mark(s).";
			this.DemoCannotComplete(owner, action);
		}

		void IDemoMessageService.CannotOpenVesselViewFromGraph(Object owner) {
			String action = "opened the Vessel View for the selected graph point.";
			this.DemoCannotComplete(owner, action);
		}

		/// <summary>
		/// Reuses the demo template to say that cube detection would have been initialised.
		/// </summary>
		void IDemoMessageService.DetectedCube(Object owner) {
			String action = "initialized the Optical Module and Phase Lamp detection.";
			this.DemoCannotComplete(owner, action);
		}

		/// <summary>
		/// Reuses the demo template; the action text describes applying metrics to an existing
		/// Analysis Definition.
		/// </summary>
		void IDemoMessageService.ApplyProcDefMetricsToOther(Object owner) {
			String action = "initiated the application of metrics to an existing Analysis Definition for use in future analyses.";
			this.DemoCannotComplete(owner, action);
		}

		#endregion

		#region IExportMessageService

		/// <summary>
		/// Both Analysis Definition export failures share the caption property and message builder
		/// below, and differ only in the flag passed in.
		/// </summary>
		void IExportMessageService.ExportAlysJobProcDefFailed_CantReadJobDB(Object owner) {
			String message = this.GetExportProcDefFailedMessage(true);
			String cap = this.ExportProcDefFailedCaption;
			this.MessageService.ShowMessage(owner, message, cap, MessageButton.OK, MessageIcon.Error);
		}

		/// <summary>
		/// With an exception, the same message is shown with the full report as expandable details;
		/// a null exception leaves the details empty.
		/// </summary>
		void IExportMessageService.ExportAlysJobProcDefFailed_GeneralException(Object owner, Exception ex) {
			String message = this.GetExportProcDefFailedMessage(false);
			String cap = this.ExportProcDefFailedCaption;
			String fullReport = ex != null ? ex.GetFullReport() : "";
			this.MessageService.ShowDetailsMessage(owner, message, fullReport, cap, MessageIcon.Error);
		}

		/// <summary>
		/// One caption string is shared by both failure paths so they title their dialogs
		/// identically.
		/// </summary>
		private String ExportProcDefFailedCaption {
			get { return "Unable to Export Analysis Definition"; }
		}

		/// <summary>
		/// The flag picks the wording: true gives "...cannot be exported due to a read failure."
		/// and false gives "...because of an error." The tail then follows after a blank line.
		/// </summary>
		private String GetExportProcDefFailedMessage(Boolean cantReadJobDbVsGeneralErr) {
			StringBuilder messageBuilder = new StringBuilder();
			messageBuilder.AppendSafe(false, "The Analysis Definition cannot be exported {0}.", cantReadJobDbVsGeneralErr ? "due to a read failure" : "because of an error");
			messageBuilder.Append("<br><br>");
			// AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage writes the rest
			// of the message into the same builder after the break, so the order of these appends
			// fixes the dialog's layout.
			this.AppendViewJobOrDetailsOrExportProcDefFailedReasonAndResponseMessage(messageBuilder);
			return messageBuilder.ToString();
		}

		void IExportMessageService.ReadOnlyFileWillNotBeOverwritten(Object owner) {
			// Explains why an existing export is kept and lists two ways out, each on its own <br>
			// line.
			StringBuilder message = new StringBuilder("The selected folder already contains an exported Analysis Definition <br>with the same name.  It will not be overwritten because it is read only.");
			message.Append("<br>");
			message.Append("<br>Please either:");
			message.Append("<br>  A.  Select another folder, or");
			message.Append("<br>  B.  Remove the read-only file attribute via Windows.");
			this.MessageService.ShowMessage(owner, message.ToString(), "Analysis Definition Export Not Allowed", MessageButton.OK, MessageIcon.Error);
		}

		void IExportMessageService.FileNotCreatableException(Object owner, String errorMessage) {
			// The caller's error text is shown verbatim as the whole message.
			this.MessageService.ShowMessage(owner, errorMessage, "Analysis Definition Export Not Allowed", MessageButton.OK, MessageIcon.Error);
		}

		void IExportMessageService.ExportError(Object owner, Exception ex) {
			String fullReport = ex != null ? ex.GetFullReport() : "";
			this.MessageService.ShowDetailsMessage(owner, "The export failed.".FormatSafe("<br>", ex.Message), fullReport, "Export Error", MessageIcon.Error);
		}

		void IExportMessageService.FilenameRequired(Object owner) {
			this.MessageService.ShowMessage(owner, "You must select a filename.", "Filename Required", MessageButton.OK, MessageIcon.Error);
		}

		void IExportMessageService.BadFilename(Object owner) {
			this.MessageService.ShowMessage(owner, "Filename contains invalid characters.", "Bad Filename", MessageButton.OK, MessageIcon.Error);
		}

		Boolean IExportMessageService.SureToReplaceFile(Object owner) {
			// Returns true only when the user chooses Yes; No or any other result means the file
			// must not be replaced.
			return MessageService.ShowMessage(owner, "File already exists. Would you like to replace it?", "Replace File", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
		}

		void IExportMessageService.ProcDefRequired(Object owner) {
			MessageService.ShowMessage(owner, "You must select a Analysis Definition.", "Analysis Definition Required", MessageButton.OK, MessageIcon.Warning);
		}

		void IExportMessageService.NotExistingFile(Object owner) {
			this.MessageService.ShowMessage(owner, "The file does not exist.", "File Not Found", MessageButton.OK, MessageIcon.Error);
		}

		Boolean IExportMessageService.SureToReplaceFiles(Object owner, Int32 totalFileCount, Int32 distinctFileCount, String singleFileName) {
			// The choice of message is keyed on totalFileCount, but the plural message shows
			// distinctFileCount. For example, total 3 and distinct 2 gives "There are already 2
			// files...", while total 1 quotes singleFileName. No icon is passed here.
			String message = totalFileCount > 1 ? "There are already {0} files with the same target names. Do you want to replace them?".FormatSafe(distinctFileCount) : "There is already a file with the name \"{0}\". Do you want to replace it?".FormatSafe(singleFileName);
			return this.MessageService.ShowMessage(owner, message, "Overwrite?", MessageButton.YesNo) == MessageResult.Yes;
		}

		void IExportMessageService.NotAbleToLoadFirstIntoExportDesigner(Object owner, String swellTerminology, String swellDescription, String swellSiteDescription, DateTime dateTime) {
			// The placeholder order matters. The site description fills the Image Index slot,
			// terminology and description follow, and the scan time is reduced to its short time
			// string.
			String message = "The first image in the export sequence could not be loaded. Instead, we have loaded Image Index {0} in {1} {2} from the scan taken at {3}.".FormatSafe(swellSiteDescription, swellTerminology, swellDescription, dateTime.ToShortTimeString());
			this.MessageService.ShowMessage(owner, message, "Designer Image Details", MessageButton.OK, MessageIcon.Information);
		}

		void IExportMessageService.NoExportableSequences(Object owner, String swellTerminology) {
			StringBuilder messageBuilder = new StringBuilder();
			// The caller supplies the site terminology, which is inserted where the message names
			// what the image indices were selected for.
			messageBuilder.Append("The selected Export Time/Area Range contains no images.  This is typically the result of selecting invalid image indices for the selected {0}, and can occur when the scan pattern changes over the selected time range.".FormatSafe(swellTerminology));
			messageBuilder.Append("<br><br>");
			messageBuilder.Append("Please change the image index selections to continue.");
			this.MessageService.ShowMessage(owner, messageBuilder.ToString(), "No Images to Export", MessageButton.OK, MessageIcon.Error);
		}

		public void MovieExportFolderInvalid(Object owner) {
			this.MessageService.ShowMessage(owner, "Use the Browse button to select a Target Folder.", "Folder Required", MessageButton.OK, MessageIcon.Error);
		}

		public void MovieExportFilenameInvalid(Object owner) {
			StringBuilder message = new StringBuilder();
			// AppendLine leaves a trailing line break after the prompt, as in the other movie
			// export messages below.
			message.AppendLine("Please enter a file name for this export.");
			this.MessageService.ShowMessage(owner, message.ToString(), "Enter A File Name", MessageButton.OK, MessageIcon.Error);
		}

		public Boolean WantToOverwriteExistingFile(Object owner, String filename) {
			StringBuilder message = new StringBuilder();
			// The filename is concatenated as given, with no quoting.
			message.AppendLine("The File " + filename + " already exists.");
			message.AppendLine("Would you like to overwrite it?");
			return this.MessageService.ShowMessage(owner, message.ToString(), "File Already Exists", MessageButton.YesNo) == MessageResult.Yes;
		}

		public void MoviePlayerExportFinishedWithErrors(Object owner, String details) {
			StringBuilder message = new StringBuilder();
			message.AppendLine("Export has completed with errors. Click 'Show Details' to see the errors.");
			// Uses ShowDetails with the caller's details string directly rather than an exception
			// report.
			this.MessageService.ShowDetails(owner, message.ToString(), details, "Completed With Errors", MessageIcon.Error);
		}

		public Boolean MoviePlayerExportFinishedWithoutErrors(Object owner) {
			StringBuilder message = new StringBuilder();
			message.AppendLine("Export completed successfully. Would you like to open the File now?");
			// The Yes answer is returned to the caller, which decides whether to open the exported
			// file.
			return MessageService.ShowMessage(owner, message.ToString(), "Export Complete", MessageButton.YesNo, MessageIcon.Information) == MessageResult.Yes;
		}

		public void ExportCancelled(Object owner) {
			MessageService.ShowMessage(owner, "Movie export was cancelled.", "Export Cancelled", MessageButton.OK, MessageIcon.Information);
		}

		public void MovieImageMissing(Object owner) {
			MessageService.ShowMessage(owner, "The movie you have selected does not exist.", "Movie Error", MessageButton.OK, MessageIcon.Error);
		}

		public void FilenameCannotContainInvalidChars(Object owner, IEnumerable<Char> invalidChars) {
			// String.Join formats each character on its own, so the chars '<' and '>' give "<, >"
			// inside the brackets. This dialog uses the short overload with no caption, buttons or
			// icon.
			String chars = String.Join(", ", invalidChars);
			MessageService.ShowMessage(owner, $"The file name field contains illegal character(s). Please remove any of the following [{chars}].");
		}

		#endregion

		#region IGeneralMessageService

		/// <summary>
		/// Builds the exit warning as one paragraph per pending condition, in a fixed order,
		/// separated by blank lines, and always ends with the question. For example, a modified
		/// schedule plus two vessel views with unapplied changes gives the schedule sentence, a
		/// blank line, the vessel sentence, then the question after blank lines.
		/// </summary>
		private static String SureYouWantToExitMessage(Boolean closedFromOutsideOfProcess, Boolean modifiedSchedule, int unsavedChangesVesselViewCount, int unsavedUnmixChangesVesselViewCount, Int32 unsavedChangesProcDefsCount, ITaskProgressList inProgressTasks, Int32 openGraphCount, Boolean automaticWindowsLogOff) {
			StringBuilder sb = new StringBuilder();

			if (modifiedSchedule) { sb.AppendLine("There are unapplied changes to the upcoming scan schedule that will be lost."); }
			if (unsavedChangesVesselViewCount > 0) {
				// A separating blank line is added only when an earlier paragraph exists, so the
				// first paragraph never starts with one.
				if (sb.Length > 0) { sb.AppendLine(); }
				// The same count feeds the number slot and the two pluralising helpers, so the
				// noun and verb agree with it.
				sb.AppendLine("{0} open Vessel View{1} {2} unapplied vessel properties changes that will be lost.".FormatSafe(unsavedChangesVesselViewCount, unsavedChangesVesselViewCount.s(), unsavedChangesVesselViewCount.HaveHas()));
			}

			if (unsavedUnmixChangesVesselViewCount > 0) {
				if (sb.Length > 0) { sb.AppendLine(); }
				sb.AppendLine("{0} open Vessel View{1} {2} unsaved spectral unmixing changes that will be lost.".FormatSafe(unsavedUnmixChangesVesselViewCount, unsavedUnmixChangesVesselViewCount.s(), unsavedUnmixChangesVesselViewCount.HaveHas()));
			}

			if (unsavedChangesProcDefsCount > 0) {
				if (sb.Length > 0) { sb.AppendLine(); }
				sb.AppendLine("{0} open Analysis Definition editor{1} {2} unsaved changes that will be lost.".FormatSafe(unsavedChangesProcDefsCount, unsavedChangesProcDefsCount.s(), unsavedChangesProcDefsCount.HaveHas()));
			}

			// A null task list counts as zero tasks, so that paragraph is skipped.
			var inProgressTaskCount = inProgressTasks?.Count ?? 0;
			if (inProgressTaskCount > 0) {
				if (sb.Length > 0) { sb.AppendLine(); }
				if (inProgressTaskCount == 1) {
					// With exactly one task, the sentence is built from the first of its distinct
					// descriptions; with more tasks, all distinct descriptions are delimited
					// inside the parentheses.
					StringHelper.One.AppendPrefixingAorAn(sb, inProgressTasks.DistinctTaskDescriptions.First(), true);
					sb.AppendFormat(" task is incomplete and");
				} else {
					sb.AppendFormat("There are incomplete tasks ({0}) which", StringHelper.One.Delimit(inProgressTasks.DistinctTaskDescriptions.ToList()));
				}
				// Both task branches end mid-sentence, so this shared ending completes either
				// form.
				sb.AppendLine(" might not complete successfully if you exit.");
			}

			if (automaticWindowsLogOff) {
				if (sb.Length > 0) { sb.AppendLine(); }
				sb.AppendLine("The IncuCyte user interface will be closed, and you will be automatically logged off.");
			}

			// The last paragraph already ends with a line break, so these two extra breaks put two
			// blank lines before the question. When no paragraph was written, the question stands
			// alone.
			if (sb.Length > 0) {
				sb.AppendLine();
				sb.AppendLine();
			}
			sb.Append("Are you sure you want to exit?");
			return sb.ToString();
		}

		void IGeneralMessageService.ShowError(Object owner, String message, String caption) {
			this.MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.ShowError(Object owner, Exception ex, String caption, String message) {
			// The full report is empty when ex is null; a null message falls back to the
			// exception's own message text.
			String fullReport = ex != null ? ex.GetFullReport() : "";
			message = message ?? ex.Message;
			this.MessageService.ShowDetailsMessage(owner, message, fullReport, caption, MessageIcon.Error);
		}

		Boolean IGeneralMessageService.ApproachingMemoryLimitImpact(Object owner, Boolean allowCancel) {
			StringBuilder messageBuilder = new StringBuilder();
			messageBuilder.Append("Your computer memory usage is currently very high! This will very likely lead to sluggish performance when viewing and interacting with large images.");
			messageBuilder.Append("<br><br>");
			messageBuilder.Append("You are strongly encouraged to close as many IncuCyte windows as possible as well as any non-essential applications that are currently running on your PC.");

			// When cancelling is allowed, a question is appended and the answer decides the
			// result.
			if (allowCancel) {
				messageBuilder.Append("<br><br>");
				messageBuilder.Append("Do you want to continue?");
				return this.MessageService.ShowMessage(owner, messageBuilder.ToString(), "Approaching Memory Limit", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
			}

			// Without a cancel option the dialog offers only OK, and true is always returned so
			// callers carry on.
			this.MessageService.ShowMessage(owner, messageBuilder.ToString(), "Approaching Memory Limit", MessageButton.OK, MessageIcon.Warning);
			return true;
		}

		Boolean IGeneralMessageService.UnderConstruction(Object owner, String activityUnderConstruction) {
			// Delegates to SnMessageService, fixing the product name as the caption text and
			// passing the other arguments as given.
			return SnMessageService.UnderConstruction(owner, activityUnderConstruction, "IncuCyte", false, "", true);
		}

		Boolean IGeneralMessageService.LargeFontDetected(Object owner) {
			// The lines are joined with <br> breaks and a blank line before the question; the
			// result is true only on Yes.
			String message = String.Concat(
				"<br>The IncuCyte software is designed to operate with standard-sized fonts (96 DPI).<br>",
				"Your current system font size is larger than this, so many windows may not display optimally.<br>",
				"We recommend that you set the font to a standard size via the Control Panel before using the software.<br>",
				"<br>",
				"Do you wish to proceed anyway?<br> "
			);
			return this.MessageService.ShowMessage(owner, message, "Large Font Detected", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
		}

		void IGeneralMessageService.GenericExceptionWithDetails(Object owner, String message, String dialogTitle, Exception ex) {
			String fullReport = ex != null ? ex.GetFullReport() : "";
			// Like the other detail dialogs, a null exception gives an empty report while the
			// caller's message and title are kept.
			this.MessageService.ShowDetailsMessage(owner, message, fullReport, dialogTitle, MessageIcon.Error);
		}

		Boolean IGeneralMessageService.AreYouSure(Object owner, String message, String caption) {
			return this.MessageService.ShowMessage(owner, message, caption, MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
		}

		/// <summary>
		/// closeReason is passed to the builder as its closedFromOutsideOfProcess argument.
		/// </summary>
		Boolean IGeneralMessageService.SureYouWantToExit(Object owner, Boolean closeReason, Boolean modifiedSchedule, Int32 openHasUnsavedChangesVesselViewCount, Int32 openHasUnsavedUnmixChangesVesselViewCount, Int32 openHasUnsavedChangesProcDefsCount, ITaskProgressList inProgressTasks, Int32 openGraphCount, Boolean automaticWindowsLogOff) {
			Boolean sureYouWantToExit = false;
			// The dialog is shown only if some condition is pending. A null task list makes the
			// Count comparison false. Open graphs alone trigger the prompt, but the builder writes
			// no paragraph for them, so that dialog holds only the question.
			if ((modifiedSchedule || openHasUnsavedChangesVesselViewCount > 0 || openHasUnsavedUnmixChangesVesselViewCount > 0 || openHasUnsavedChangesProcDefsCount > 0 || inProgressTasks?.Count > 0 || openGraphCount > 0) || automaticWindowsLogOff) {
				String msg = SureYouWantToExitMessage(
					closeReason,
					modifiedSchedule,
					openHasUnsavedChangesVesselViewCount,
					openHasUnsavedUnmixChangesVesselViewCount,
					openHasUnsavedChangesProcDefsCount,
					inProgressTasks,
					openGraphCount,
					automaticWindowsLogOff
				);
				sureYouWantToExit = this.MessageService.ShowMessage(owner, msg, "Exit?", MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
			} else {
				// With nothing to warn about, exit proceeds without asking.
				sureYouWantToExit = true;
			}
			return sureYouWantToExit;
		}

		void IGeneralMessageService.DeviceLogsFailureIncuCyteAddHistory(Object owner) {
			this.MessageService.ShowMessage(owner, "An error occurred when adding the log entry.", "Log Entry Error", MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.UserManualFailureAdobeAcrobat(Object owner, Exception ex, String userManualFileName) {
			String message = "Could not open user manual {0}.<br>Please make sure Adobe Acrobat Reader is installed.".FormatSafe(userManualFileName);
			String fullReport = ex != null ? ex.GetFullReport() : "";
			this.MessageService.ShowDetailsMessage(owner, message, fullReport, "Cannot Open User Manual", MessageIcon.Error);
		}

		void IGeneralMessageService.UserManualFileNotFound(Object owner, String userManualFileName) {
			String message = "Could not find user manual {0}.".FormatSafe(userManualFileName);
			this.MessageService.ShowMessage(owner, message, "Cannot Open User Manual", MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.TechnicalNotesFailure(Object owner, Exception ex, String technicalNotesPath) {
			String message = "Could not open the Technical Notes folder {0}.".FormatSafe(technicalNotesPath);
			String fullReport = ex != null ? ex.GetFullReport() : "";
			this.MessageService.ShowDetailsMessage(owner, message, fullReport, "Cannot Open Technical Notes", MessageIcon.Error);
		}

		void IGeneralMessageService.TechnicalNotesFolderNotFound(Object owner, String technicalNotesPath) {
			String message = "Could not find the Technical Notes folder {0}.".FormatSafe(technicalNotesPath);
			this.MessageService.ShowMessage(owner, message, "Cannot Open Technical Notes", MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.ShowMessage_FiDebugger_NotDisposed(Object owner, String msg, String caption) {
			// Shows caller-supplied text and caption as a warning with OK only.
			this.MessageService.ShowMessage(owner, msg, caption, MessageButton.OK, MessageIcon.Warning);
		}
		void IGeneralMessageService.ShowInadequatePermissionsMessage(Object owner, String context) {
			// The context is concatenated into the sentence, so "vessel" yields "...permissions to
			// edit this vessel."
			this.MessageService.ShowMessage(owner, "You do not have the correct permissions to edit this " + context + ".", "Inadequate Permissions", MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.InvalidInputReverted(Object owner) {
			this.MessageService.ShowMessage(owner, "An invalid numerical input was entered. The number will be reset to the last valid value.", "Invalid Input Reverted", MessageButton.OK, MessageIcon.Error);
		}

		void IGeneralMessageService.ShowGenericMessage(Object owner, String message, String caption) {
			// Uses the shortest ShowMessage overload, leaving buttons and icon to its defaults.
			this.MessageService.ShowMessage(owner, message, caption);
		}

		void IGeneralMessageService.ErrorInvalidOrMissingPlateMapFile(Object owner) {
			// Message and caption are fixed constants, so every caller sees the same wording.
			const String message = "The plate map for this vessel cannot be loaded. It may be missing or invalid.";
			const String caption = "Error Loading Plate Map";
			this.MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Error);
		}

		#endregion

		#region IGraphExportMessageService

		void IGraphExportMessageService.CannotGetServerConnectionForGraphDoubleClick(Object owner, SessionType sesType, String sesUri, IncuCyteUserPreferences userPrefs) {
			// If the user has opted out before, the method returns without any dialog.
			if (userPrefs.DontShowCantOpenVesselFromGraph) { return; }
			String sMessage = "A connection cannot be created to " + sesType.Description + " '" + sesUri + "'." + "<br><br>Double-click functionality is unavailable.";
			// The callback stores the user's opt-out choice back into
			// userPrefs.DontShowCantOpenVesselFromGraph, which the early return above reads on
			// later calls.
			this.MessageService.ShowOptOutMessage(owner, sMessage, "Error Creating Connection", (optOut) => { userPrefs.DontShowCantOpenVesselFromGraph = optOut; }, false, MessageButton.OK, MessageIcon.Error);
		}

		void IGraphExportMessageService.MaxValueMustBeGreaterThanMinValue(Object owner) {
			this.MessageService.ShowMessage(owner, "The 'Maximum Value' must be greater than the 'Minimum Value'.", "Min/Max Range Error", MessageButton.OK, MessageIcon.Error);
		}

		void IGraphExportMessageService.AxesInvalidMaxValueMustBeGreaterThanMinValue(Object owner, List<String> invalidItems) {
			StringBuilder builder = new StringBuilder("The 'Max Value' must be greater than the 'Min Value' for the following ");
			// More than one item gives "axes:"; one or zero gives "axis:".
			builder.Append(invalidItems.Count() > 1 ? "axes:" : "axis:");
			builder.AppendLine();
			builder.AppendLine();
			// Each invalid axis name goes on its own bulleted line. For example, ["X", "Y"] gives
			// two lines, "• X" and "• Y", after a blank line.
			invalidItems.ForEach(n => builder.AppendLine("    • " + n));

			this.MessageService.ShowMessage(owner, builder.ToString(), "Invalid Range Values", MessageButton.OK, MessageIcon.Error);
		}

		void IGraphExportMessageService.AtLeastOneSeriesMustBeVisible(Object owner) {
			// Shown as an error when every series is hidden, since at least one series must stay
			// visible.
			String message = "All series are currently marked as invisible. At least one series must be visible.";
			this.MessageService.ShowMessage(owner, message, "Invalid Series", MessageButton.OK, MessageIcon.Error);
		}

		#endregion
	}
}
