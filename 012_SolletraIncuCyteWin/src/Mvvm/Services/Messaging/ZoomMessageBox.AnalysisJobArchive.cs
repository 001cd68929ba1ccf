/*
 * Builds and shows the user-facing dialogs for analysis jobs and for archives through the class's
 * MessageService member, each as an explicit implementation of IAnalysisJobMessageService or
 * IArchiveMessageService. Each method fills in fixed text, sometimes with a session type's
 * Description, a URI, a job name or an exception report, then picks the buttons and icon.
 * Confirmation methods turn the MessageResult into a bool or nullable bool for the caller. Opt-out
 * methods first read a "don't show again" flag on the IncuCyteUserPreferences passed in, and
 * return early when it is set. Otherwise they hand ShowOptOutMessage a callback that writes the
 * user's choice back into that same preferences object.
 */
using DevExpress.Mvvm;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Validation;
using Solletra.Win.UserMessaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
	public partial class ZoomMessageBox : ICalTestMessageService, ICreateCustomMetricMessageService, IEditMetricsMessageService, IUserPrefsMessageService, IProcDefMetricMessageService, ISubPopWizardMessageService, IAnalysisJobMessageService, IArchiveMessageService, IConnectionMessageService, IDeepViewMessageService, IDeepViewErrorHandlerService, IDemoMessageService, IExportMessageService, IGeneralMessageService, IGraphExportMessageService, IGraphSaveMessageService, IImageExportMessageService, IManagementMessageService, IManufacturingMessageService, IPlateMapMessageService, IScanMessageService, IScheduleMessageService, ISoftwareMessageService, IObjectExportMessageService, IVesselInformationMessageService, IVesselViewMessageService
	{
		/// <summary>
		/// Fixed text with an OK button; nothing is returned, so the caller gets no signal of how
		/// the dialog was closed.
		/// </summary>
		void IAnalysisJobMessageService.JobDeletionBlocked(object owner)
		{
			MessageService.ShowMessage(owner, "This job has been blocked from being deleted.", "Job Deletion Blocked", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// The details pane joins two stack traces: the stack of the thread calling this method,
		/// then the exception's full report. They can differ when the exception was thrown on a
		/// worker thread.
		/// </summary>
		void IAnalysisJobMessageService.PreviewFailed(object owner, Exception ex)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("Current Stack Trace");
			// Environment.StackTrace is captured here, at the time of the call, so it shows who
			// asked for the dialog rather than where the exception came from.
			stringBuilder.AppendLine(Environment.StackTrace);
			// Two blank lines keep the two traces visibly apart in the details text.
			stringBuilder.AppendLine();
			stringBuilder.AppendLine();
			stringBuilder.AppendLine("Thrown exception (possibly from another thread)");
			stringBuilder.AppendLine(ex.GetFullReport());
			MessageService.ShowDetailsMessage(owner, "Preview operation failed", stringBuilder.ToString(), "Preview Failed", MessageIcon.Hand);
		}

		/// <summary>
		/// With no exception, only the caller's message appears in a plain OK dialog. With an
		/// exception, the same message is shown and the full report goes in the details pane.
		/// </summary>
		void IAnalysisJobMessageService.JobProcessorError(object owner, string message, Exception ex)
		{
			if (ex == null)
			{
				MessageService.ShowMessage(owner, message, "Processing Error", MessageButton.OK, MessageIcon.Hand);
				return;
			}
			MessageService.ShowDetailsMessage(owner, message, ex.GetFullReport(), "Processing Error", MessageIcon.Hand);
		}

		/// <summary>
		/// Returns true only when the user picks Yes, so closing the dialog any other way counts as
		/// declining. The caller's onOptOutSet delegate is passed through unchanged, so storing the
		/// opt-out choice is the caller's job, unlike the other opt-out methods here, which write
		/// to user preferences themselves.
		/// </summary>
		bool IAnalysisJobMessageService.ConfirmPhaseRetraining(object owner, string retrainReason, Action<bool> onOptOutSet)
		{
			return MessageService.ShowOptOutMessage(owner, retrainReason, "Update Analysis Definition", onOptOutSet, false, MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
		}

		/// <summary>
		/// Same text as NewProcDefImageStackInvalid but without the request to reselect stacks; the
		/// two are kept separate for the two call paths.
		/// </summary>
		void IAnalysisJobMessageService.AddProcDefImageStackInvalid(object owner)
		{
			MessageService.ShowMessage(owner, "One or more image stacks have missing images, or are in an invalid state.", "Image Stack Invalid", MessageButton.OK, MessageIcon.Hand);
		}

		void IAnalysisJobMessageService.NewProcDefImageStackInvalid(object owner)
		{
			MessageService.ShowMessage(owner, "One or more image stacks have missing images, or are in an invalid state.  Please reselect the image stacks.", "Image Stack Invalid", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// A three-way answer: true means reuse the existing phase model, false means build a new
		/// one, and null means go back to choosing a definition.
		/// </summary>
		bool? IAnalysisJobMessageService.WouldYouLikeToReuseTheProcDefsPhaseModel(object owner)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine("Do you want to use the existing phase training model from the selected definition?");
			stringBuilder.AppendLine("");
			stringBuilder.AppendLine("Click Yes to use the existing phase training model from the selected definition.");
			stringBuilder.AppendLine("Click No to build a new phase training model based on the images selected for the new definition.");
			stringBuilder.AppendLine("Click Cancel to return to selecting a definition to copy.");
			// MessageService.Show is used here rather than ShowMessage; its result is what the
			// switch below reads.
			switch (MessageService.Show(owner, stringBuilder.ToString(), "Phase Training Model", MessageButton.YesNoCancel, MessageIcon.Question))
			{
			case MessageResult.Yes:
				return true;
			case MessageResult.No:
				return false;
			// Cancel and any other result, such as closing the dialog, fall through to null. A
			// caller that tests only for true or false would treat a dismissal as neither answer.
			default:
				return null;
			}
		}

		/// <summary>
		/// The message text tells the user the window will now close; this method does not close
		/// it. The caller must do that after the dialog returns.
		/// </summary>
		void IAnalysisJobMessageService.WizardPageLoadError(object owner, Exception ex)
		{
			string message = "An unexpected error has occurred in the Launch Analysis window.\n\nTo prevent any further issues, the window will now close.";
			MessageService.ShowDetailsMessage(owner, message, ex.GetFullReport(), "Launch Analysis Error", MessageIcon.Hand);
		}

		/// <summary>
		/// True only for Yes; the text tells the user that by-scan normalized metrics will be left
		/// out if they go on.
		/// </summary>
		bool IAnalysisJobMessageService.ImportWithoutByScanMetrics(object owner)
		{
			string text = "This analysis contains User Defined Metrics that are normalized by scan. These metrics will not be included in the exported definition.<br><br>Do you wish to continue?";
			string caption = "Export Analysis Definition";
			return MessageService.ShowMessage(owner, text, caption, MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
		}

		/// <summary>
		/// Does nothing when the user has already opted out. Otherwise the user's choice in the
		/// dialog is stored straight back into userPrefs by the callback below.
		/// </summary>
		void IAnalysisJobMessageService.ArchiveDemoAnalysis_JobCreated(object owner, SessionType st, bool alreadyAnalyzing, IncuCyteUserPreferences userPrefs)
		{
			if (userPrefs.DontShowAlysJobCreatedMessageAgain)
			{
				return;
			}
			string text;
			// The middle sentence depends on whether this client is already processing jobs for
			// the session. For example, with alreadyAnalyzing false the message reads "Your
			// Analysis has been created.", then "This GUI will process it as soon as possible.",
			// then the queue lines.
			if (alreadyAnalyzing)
			{
				// st.Description is lowercased here so it fits in the middle of a sentence, the
				// same as in the other session-type messages below.
				text = "<br><br>This GUI is already processing all Analysis Jobs in this " + st.Description.ToLower() + ".";
			}
			else
			{
				text = "<br><br>This GUI will process it as soon as possible.";
			}
			string message = "Your Analysis has been created." + text + "<br>Its status can be viewed through the Analysis Queue.<br>You will be redirected to the queue when the window closes.";
			// The callback runs with the user's opt-out choice and changes the preferences object
			// the caller passed in. Whether that change is saved is left to whoever owns
			// userPrefs.
			MessageService.ShowOptOutMessage(owner, message, "Analysis Created", delegate(bool optOut)
			{
				userPrefs.DontShowAlysJobCreatedMessageAgain = optOut;
			}, false, MessageButton.OK, MessageIcon.Information);
		}

		/// <summary>
		/// st.Description is used as is here, not lowercased, because it begins the sentence.
		/// </summary>
		void IAnalysisJobMessageService.ArchiveDemoAnalysis_LaunchJobProhibitedInConsoleMode(object owner, SessionType st)
		{
			string caption = "Console Mode Restriction";
			string message = st.Description + " Analysis is not available when logged into the IncuCyte controller because it consumes too many system resources.";
			MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Hand);
		}

		void IAnalysisJobMessageService.ArchiveDemoAnalysis_CantResumeJob(object owner, SessionType st)
		{
			string caption = "Cannot Resume All";
			// Description appears twice, lowercased both times; a null st or a null Description
			// would throw before the dialog shows.
			string message = "Analysis can only be done on one " + st.Description.ToLower() + " at a time. Another " + st.Description.ToLower() + " is curently being analyzed. Please try again later.";
			MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Hand);
		}

		void IAnalysisJobMessageService.ArchiveDemoAnalysis_CantPauseJob(object owner, SessionType st)
		{
			string caption = "Cannot Pause All";
			string message = "Another GUI is analyzing this " + st.Description.ToLower() + ". Please return to that GUI to Pause All.";
			MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// The caller should close the connection only when this returns true (Yes). Any other
		/// answer keeps the connection open.
		/// </summary>
		bool IAnalysisJobMessageService.AcceptStopProcessorAndCloseConnection(object owner, SessionType st)
		{
			// Environment.NewLine is passed to FormatSafe as the argument for every {0}
			// placeholder, which sets out the resume steps as separate lines.
			string text = "Closing the connection will pause all Analysis for this " + st.Description.ToLower() + ".{0}{0}To resume all Analysis:{0}- Select Status.{0}- Click the Resume button above the grid.{0}{0}Close anyway?".FormatSafe(Environment.NewLine);
			string caption = "Pause Analysis and Close?";
			return MessageService.ShowMessage(owner, text, caption, MessageButton.YesNo, MessageIcon.Question) == MessageResult.Yes;
		}

		void IAnalysisJobMessageService.OtherArchiveDemoAlreadyAnalyzing(object owner, SessionType st)
		{
			// Shown as a warning rather than an error because the analysis was still created; only
			// processing is put off.
			string message = "Your Analysis was created. Analysis can only be done on one " + st.Description.ToLower() + " at a time. Another " + st.Description.ToLower() + " is currently being analyzed. Please use the Resume All option later.";
			string caption = "Resume All Later";
			MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Warning);
		}

		void IAnalysisJobMessageService.StartArchiveDemoAnalysisProcessorFailed(object owner, Exception ex)
		{
			// A null exception gives an empty details pane instead of dereferencing null.
			string message = "An error occurred while attempting to start the analysis.";
			string caption = "Analysis Error";
			string text = ((ex != null) ? ex.GetFullReport() : "");
			MessageService.ShowDetailsMessage(owner, message, text, caption, MessageIcon.Hand);
		}

		/// <summary>
		/// The same opt-out pattern as the demo version below. Each one reads and writes its own
		/// preferences flag, so turning one off does not hide the other.
		/// </summary>
		void IArchiveMessageService.GiveBrowsableArchivedInstructions(object owner, IncuCyteUserPreferences userPrefs)
		{
			if (!userPrefs.DontShowBrowseArchJobInstructionMessageAgain)
			{
				// Item1 is the message body and Item2 the caption, as built by
				// Get_GiveBrowsableXInstructions_Message_Title.
				Tuple<string, string> messageAndCaption = Get_GiveBrowsableXInstructions_Message_Title("archive");
				MessageService.ShowOptOutMessage(owner, messageAndCaption.Item1, messageAndCaption.Item2, delegate(bool optOut)
				{
					userPrefs.DontShowBrowseArchJobInstructionMessageAgain = optOut;
				}, false, MessageButton.OK, MessageIcon.Information);
			}
		}

		void IArchiveMessageService.GiveBrowsableDemosInstructions(object owner, IncuCyteUserPreferences userPrefs)
		{
			if (!userPrefs.DontShowBrowseDemoInstructionMessageAgain)
			{
				Tuple<string, string> messageAndCaption = Get_GiveBrowsableXInstructions_Message_Title("demo");
				MessageService.ShowOptOutMessage(owner, messageAndCaption.Item1, messageAndCaption.Item2, delegate(bool optOut)
				{
					userPrefs.DontShowBrowseDemoInstructionMessageAgain = optOut;
				}, false, MessageButton.OK, MessageIcon.Information);
			}
		}

		/// <summary>
		/// Builds the browse instructions for one kind of item. item must be non-empty and
		/// non-null: a null makes ToLower throw, and an empty string makes the [0] index throw.
		/// </summary>
		private Tuple<string, string> Get_GiveBrowsableXInstructions_Message_Title(string item)
		{
			string lowerItem = item.ToLower();
			// Upper-cases only the first character of the lowercased text. For example, "archive"
			// gives "Archive" and the caption "Instructions for Opening Archives"; "demo" gives
			// "Demos".
			string capitalizedItem = lowerItem.ToCharArray()[0].ToString().ToUpper() + lowerItem.Substring(1);
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("Browse to a folder where IncuCyte " + lowerItem + "s have been written.  The specified folder and <i>all its sub-folders</i> will be automatically searched for " + lowerItem + "s.");
			stringBuilder.Append("<br>");
			// This line uses item as passed in, not lowerItem, so mixed-case input would keep its
			// case here alone. Both callers in this file pass lowercase literals.
			stringBuilder.Append("<br>    • When complete, a grid containing the discovered " + item + "s will appear.");
			stringBuilder.Append("<br>    • Double-click a row in the grid to view the vessel(s) in the " + lowerItem + ".");
			string caption = "Instructions for Opening " + $"{capitalizedItem}s";
			return new Tuple<string, string>(stringBuilder.ToString(), caption);
		}

		/// <summary>
		/// A null exception gives empty details, the same guard as in the other exception-report
		/// dialogs here.
		/// </summary>
		void IArchiveMessageService.ViewDeviceAttachedArchivedVesselsFailed(object owner, Exception ex)
		{
			string text = ((ex != null) ? ex.GetFullReport() : "");
			MessageService.ShowDetailsMessage(owner, "The request to view archives attached to the IncuCyte failed.", text, "View 'Archives Attached to IncuCyte' Failed", MessageIcon.Hand);
		}

		/// <summary>
		/// The timeout text tells the user to press Refresh; retrying is left to the user, and this
		/// method does nothing further.
		/// </summary>
		void IArchiveMessageService.ViewDeviceAttachedArchivedVesselsTimeout(object owner)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("The request to view archives attached to the IncuCyte timed out.  The instrument might be too busy to service the request, or the network link might have been lost.");
			stringBuilder.Append("<br><br>");
			stringBuilder.Append("<br>Use the Refresh button to try again.");
			MessageService.ShowMessage(owner, stringBuilder.ToString(), "View 'Archives Attached to IncuCyte' Timed Out", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// deviceDescriptor goes into the {0} slot of the controller line through FormatSafe. The
		/// dialog is skipped entirely when the preferences flag tested below is set.
		/// </summary>
		void IArchiveMessageService.ViaDeviceArchJobCreated(object owner, IncuCyteUserPreferences userPrefs, string deviceDescriptor)
		{
			if (!userPrefs.DontShowViaClientArchJobCreatedMessageAgain)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("Your archive job has been created.");
				stringBuilder.Append("<br>");
				// A null or empty deviceDescriptor still builds a line, just with nothing inside
				// the parentheses.
				stringBuilder.Append("<br>    • The controller ({0}) will process this job as soon as possible.".FormatSafe(deviceDescriptor));
				stringBuilder.Append("<br>    • There is currently no time estimate, but progress is available via the Status page of the main window.");
				MessageService.ShowOptOutMessage(owner, stringBuilder.ToString(), "Archive Job Created", delegate(bool optOut)
				{
					userPrefs.DontShowViaClientArchJobCreatedMessageAgain = optOut;
				}, false, MessageButton.OK, MessageIcon.Information);
			}
		}

		/// <summary>
		/// Same opt-out pattern: the flag tested below is also the one the callback writes, so a
		/// user who opts out won't see this dialog on the next call.
		/// </summary>
		void IArchiveMessageService.ViaClientArchJobCreated(object owner, IncuCyteUserPreferences userPrefs)
		{
			if (!userPrefs.DontShowViaDeviceArchJobCreatedMessageAgain)
			{
				string message = "Your archive job will start shortly in a new window. This runs as an independent task, allowing you to exit the GUI if desired.";
				MessageService.ShowOptOutMessage(owner, message, "Preparing Archive...", delegate(bool optOut)
				{
					userPrefs.DontShowViaDeviceArchJobCreatedMessageAgain = optOut;
				}, false, MessageButton.OK, MessageIcon.Information);
			}
		}

		void IArchiveMessageService.ArchiveDeleteTakingTooLong(object owner)
		{
			MessageService.ShowMessage(owner, "Deletion of the Archive is taking longer than expected and will continue unattended.", "Delete Will Continue Unattended", MessageButton.OK, MessageIcon.Information);
		}

		/// <summary>
		/// The archive name is wrapped in single quotes inside the message through FormatSafe.
		/// </summary>
		void IArchiveMessageService.ArchiveHasNoErrors(object owner, string archiveName)
		{
			MessageService.ShowMessage(owner, "The selected archive '{0}' has no errors.".FormatSafe(archiveName), "Archive Errors", MessageButton.OK, MessageIcon.Information);
		}

		/// <summary>
		/// MessageService.ShowDetails is used here, unlike the ShowDetailsMessage calls elsewhere;
		/// the errors string is shown as given, as the details text.
		/// </summary>
		void IArchiveMessageService.ArchiveHasErrors(object owner, string archiveName, string errors)
		{
			MessageService.ShowDetails(owner, "The selected archive '" + archiveName + "' has errors.", errors, "Archive Errors", MessageIcon.Hand);
		}

		/// <summary>
		/// A null session type picks generic wording, so this method never reads st's members when
		/// st is null. A non-null st adds its ConnectDescription to both the message and the
		/// caption.
		/// </summary>
		void IArchiveMessageService.OpenArchiveDemoSharingViolation(object owner, string archiveUri, SessionType st)
		{
			string caption;
			string message;
			if (st != null)
			{
				string connectDescription = st.ConnectDescription;
				message = "'" + connectDescription + "' is not currently allowed for " + st.Description.ToLower() + " '" + archiveUri + "' because it is in use.<br><br>Please try again later.";
				caption = "'" + connectDescription + "' Not Allowed";
			}
			else
			{
				message = "Use of '" + archiveUri + "' is not currently allowed because it is in use.<br><br>Please try again later.";
				caption = "Use Not Allowed";
			}
			MessageService.ShowMessage(owner, message, caption, MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// Same null-st branching as the sharing-violation dialog, plus exception details that are
		/// empty when ex is null.
		/// </summary>
		void IArchiveMessageService.OpenArchiveDemoUnknownError(object owner, string archiveUri, SessionType st, Exception ex)
		{
			string message;
			string caption;
			if (st != null)
			{
				string connectDescription = st.ConnectDescription;
				message = "'" + connectDescription + "' failed for the " + st.Description.ToLower() + " at '" + archiveUri + "'.";
				caption = "'" + connectDescription + "' Failed";
			}
			else
			{
				message = "Attempt failed for '" + archiveUri + "'.";
				caption = "Attempt Failed";
			}
			string text = ((ex != null) ? ex.GetFullReport() : "");
			MessageService.ShowDetailsMessage(owner, message, text, caption, MessageIcon.Hand);
		}

		/// <summary>
		/// The explanation about IncuCyte-attached storage is shown only until the user opts out,
		/// through the BrowseArchJobDestination preferences flag.
		/// </summary>
		void IArchiveMessageService.SpecifyArchDestinationMessageOnBrowseIfDeviceSelected(object owner, IncuCyteUserPreferences userPrefs)
		{
			if (!userPrefs.DontShowBrowseArchJobDestinationInstructionMessageAgain)
			{
				StringBuilder stringBuilder = new StringBuilder();
				stringBuilder.Append("You will now select a storage device attached to the IncuCyte controller, which is typically the fastest archive destination.");
				stringBuilder.Append("<br>");
				stringBuilder.Append("<br>    • These archives cannot be opened while the storage is still attached to the IncuCyte.");
				stringBuilder.Append("<br>    • The intent is for this archival storage to remain attached to the IncuCyte until full.");
				MessageService.ShowOptOutMessage(owner, stringBuilder.ToString(), "IncuCyte-attached Storage", delegate(bool optOut)
				{
					userPrefs.DontShowBrowseArchJobDestinationInstructionMessageAgain = optOut;
				}, false, MessageButton.OK, MessageIcon.Information);
			}
		}

		void IArchiveMessageService.DeleteViaClientArchJob(object owner)
		{
			string message = "The selected Archive Job has been deleted. Files associated with this job will be cleaned from the system.";
			MessageService.ShowMessage(owner, message, "Archive Job Deleted", MessageButton.OK, MessageIcon.Information);
		}

		void IArchiveMessageService.SpecifyArchiveDestination(object owner)
		{
			MessageService.ShowMessage(owner, "You must browse to a drive/folder for the archive.", "Select Folder", MessageButton.OK, MessageIcon.Exclamation);
		}

		void IArchiveMessageService.ArchiveDriveUnavailable(object owner)
		{
			MessageService.ShowMessage(owner, "The selected drive/folder has become unavailable since you chose it.  Please select again.", "Select Valid Folder", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// The caption falls back to "Error" when ShortDescription is null or empty, and
		/// LongDescription becomes the message body.
		/// </summary>
		void IArchiveMessageService.ArchiveBooleanResultError(object owner, DescribedBooleanResult result)
		{
			string caption = ((!string.IsNullOrEmpty(result.ShortDescription)) ? result.ShortDescription : "Error");
			MessageService.ShowMessage(owner, result.LongDescription, caption, MessageButton.OK, MessageIcon.Hand);
		}

		void IArchiveMessageService.ArchiveJobHasAlreadyCompleted(object owner)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("The selected Archive Job has already been completed and cannot be deleted.");
			stringBuilder.Append("<br><br> 1. Archives written to your computer can be deleted via Windows.");
			stringBuilder.Append("<br> 2. Archives on IncuCyte-attached storage can be deleted in the Archive area of this software.");
			MessageService.ShowMessage(owner, stringBuilder.ToString(), "Cannot Delete Archive Job", MessageButton.OK, MessageIcon.Hand);
		}

		void IArchiveMessageService.ArchiveJobHasAlreadyBeenDeleted(object owner)
		{
			MessageService.ShowMessage(owner, "The Archive job was already deleted.", "Cannot Delete Archive Job", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// True only for OK, since this dialog uses OK/Cancel rather than Yes/No. The 12-hour
		/// figure is fixed in the text and is not worked out here.
		/// </summary>
		bool IArchiveMessageService.WarnUserOfLongViaClientArchive(object owner)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("It is estimated that your Archive will take 12 hours or more to process. During this time your computer must remain on and you must remain logged in.");
			stringBuilder.Append("<br>");
			stringBuilder.Append("<br>Are you sure you want to create this Archive?");
			return MessageService.ShowMessage(owner, stringBuilder.ToString(), "Archive Will Take 12 Hours or More to Complete", MessageButton.OKCancel, MessageIcon.Warning) == MessageResult.OK;
		}

		/// <summary>
		/// True only for Yes; the caller decides what to do when the drive space cannot be checked.
		/// </summary>
		bool IArchiveMessageService.CannotVerifyArchiveJobWillFitOnTargetDrive(object owner)
		{
			return MessageService.ShowMessage(owner, "It cannot be verified that the Archive will fit on the target drive.<br><br>Would you like to continue anyway?", "Unknown Available Drive Space", MessageButton.YesNo, MessageIcon.Information) == MessageResult.Yes;
		}

		/// <summary>
		/// The status text "Disk Offline" is a fixed argument to the {0} placeholder, not something
		/// read from the device.
		/// </summary>
		void IArchiveMessageService.ArchiveCreationProhibitedForRaidOffline(object owner)
		{
			string message = "Archive Creation is prohibited while the device status is '{0}'.".FormatSafe("Disk Offline");
			MessageService.ShowMessage(owner, message, "Archive Creation Prohibited", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// Text, caption, buttons and icon all come from a MessageSpec built for the "Archive" job
		/// type, with the job name quoted. Buttons and Icon are nullable, so reading .Value throws
		/// if the spec leaves either one unset.
		/// </summary>
		void IArchiveMessageService.UserLacksPermissionToDeleteArchiveJob(object owner, string jobName)
		{
			MessageSpec getMessageSpec_UserLacksDeleteJobPermission = GetMessageSpec_UserLacksDeleteJobPermission("Archive", "'" + jobName + "'");
			MessageService.ShowMessage(owner, getMessageSpec_UserLacksDeleteJobPermission.Text, getMessageSpec_UserLacksDeleteJobPermission.Caption, getMessageSpec_UserLacksDeleteJobPermission.Buttons.Value, getMessageSpec_UserLacksDeleteJobPermission.Icon.Value);
		}

		void IArchiveMessageService.ArchiveExistsInDirAppendUnsupported(object owner)
		{
			MessageService.ShowMessage(owner, "An archive already exists in the selected folder, and you may not append to it.", "Invalid Archive Folder", MessageButton.OK, MessageIcon.Hand);
		}

		void IArchiveMessageService.ArchiveDirMayNotBeInsideAnotherArchive(object owner)
		{
			MessageService.ShowMessage(owner, "You may not choose an Archive Folder that is inside an existing archive.", "Invalid Archive Folder", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// True only for Yes, which means the user accepts going ahead without a size estimate.
		/// </summary>
		bool IArchiveMessageService.ArchiveSizeEstimationFailed(object owner)
		{
			string text = "The size of this archive could not be estimated. The archive will fail if there is insufficient drive space.<br><br>Would you like to proceeed without an estimate that ensures sufficient drive space?";
			return MessageService.ShowMessage(owner, text, "Size Estimation Failed", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
		}

		/// <summary>
		/// True only for Yes; this covers an estimate that is partial rather than one that failed
		/// outright.
		/// </summary>
		bool IArchiveMessageService.ContinueDespiteIncompleteArchiveEstimate(object owner)
		{
			string text = "The archive size estimate is incomplete, so it is not possible to guarantee that there is enough available free space.<br><br>Continue anyway?";
			return MessageService.ShowMessage(owner, text, "Unable to Verify That Archive Will Fit", MessageButton.YesNo, MessageIcon.Warning) == MessageResult.Yes;
		}

		/// <summary>
		/// The extra sentence tells the user that free space counts active and queued archives as
		/// well. It is given only for the device destination, not in
		/// ArchiveDoesntFitOnDriveToClient below.
		/// </summary>
		void IArchiveMessageService.ArchiveDoesntFitOnDriveToDevice(object owner)
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("There is not enough available free space for the archive.");
			stringBuilder.Append("<br><br>");
			stringBuilder.Append("<br>The free space calculation is based on the current drive capacity plus the sizes of all active and queued archives.");
			MessageService.ShowMessage(owner, stringBuilder.ToString(), "Insufficient Available Free Space", MessageButton.OK, MessageIcon.Hand);
		}

		/// <summary>
		/// Same caption as the device version but a single sentence, because the explanation about
		/// queued archives is only in the device-destination message.
		/// </summary>
		void IArchiveMessageService.ArchiveDoesntFitOnDriveToClient(object owner)
		{
			string message = "There is not enough available free space for the archive.";
			MessageService.ShowMessage(owner, message, "Insufficient Available Free Space", MessageButton.OK, MessageIcon.Hand);
		}
	}
}
