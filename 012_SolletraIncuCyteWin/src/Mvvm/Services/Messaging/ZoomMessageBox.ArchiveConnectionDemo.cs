/*
 * Implements the archive, connection, image-viewer error and demo message-service interfaces by
 * building message text and a title, then handing them to MessageService's ShowMessage,
 * ShowDetailsMessage or ShowOptOutMessage. Confirmation methods show Yes/No dialogs and return
 * true only when the result is MessageResult.Yes. Failure reports put an exception's GetFullReport
 * text into the expandable details, and use an empty string when the exception is null. Only the
 * image-viewer error handler posts its dialog to the owning form's UI thread. The demo Cannot*
 * methods each pass a phrase naming the blocked action to DemoCannotComplete.
 */
using DevExpress.Mvvm;
using Solletra.Drawing;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.Mvvm.Services;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
	{
	/// <summary>
	/// Displays messages using a zoomed in windows font that is more appliciate for touch interface
	/// </summary>
	public partial class ZoomMessageBox : ICalTestMessageService,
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
		#region IArchiveMessageService Methods
		//-------------------------------------------------------------------------------------------------------------
		void IArchiveMessageService.ArchiveExceedsMaximumSize(object owner, string estimate, string maximum)
			{
			// estimate and maximum are inserted exactly as the caller formatted them. The word
			// "bytes" follows only the estimate. The two-argument-plus-owner ShowMessage overload
			// supplies the default buttons and icon.
			string msg = $"The size of the archive is {estimate} bytes, which exceeds the recommended size of {maximum}." +
						 "<br><br>Please adjust your selection of vessels and try again.";
			string title = $"Archive Exceeds Maximum Size";
			MessageService.ShowMessage(owner, msg, title);
			}

		bool IArchiveMessageService.ContinueDespiteExceedingRecomendedSize(object owner, string estimate, string recommendedMax)
			{
			// Any MessageResult other than Yes returns false, so the caller proceeds only on an
			// explicit Yes.
			string msg = $"The size of the archive is {estimate}, which exceeds the recommended size of {recommendedMax}." +
						 "<br><br>Are you sure you wish to continue?";
			string title = $"Archive Exceeds Recommended Size";
			var result = MessageService.ShowMessage(owner, msg, title, MessageButton.YesNo, MessageIcon.Question);
			return result == MessageResult.Yes;
			}

		void IArchiveMessageService.DeviceHasNoArchiveDrivesReady(object owner, string deviceDescriptor)
			{
			string msg = StringExtensions.FormatSafe("{0} has no drives ready to archive to.", deviceDescriptor);
			string title = $"No Drives Ready to Archive To";
			MessageService.ShowMessage(owner, msg, title);
			}

		bool IArchiveMessageService.ConfirmDeleteDeviceAttachedArchive(object owner, string archiveUri)
			{
			// {0} is "<br>" and is used twice to form a blank line, and {1} is the URI. For
			// example, "arch-1" yields "...cannot be undone!<br><br>The selected archive is
			// 'arch-1'."
			string msg = StringExtensions.FormatSafe(
						 "Are you sure you want to delete the selected archive?  Archive deletion cannot be undone!{0}{0}" +
						 "The selected archive is '{1}'.", "<br>", archiveUri);
			string title = $"Confirm Delete";

			var result = MessageService.ShowMessage(owner, msg, title, MessageButton.YesNo, MessageIcon.Question);
			return result == MessageResult.Yes;
			}

		void IArchiveMessageService.DeleteSelectedArchiveFailed(object owner, string archiveUri, Exception ex)
			{
			string msg = StringExtensions.FormatSafe("Failed to delete archive '{0}'.", archiveUri);
			// A null exception gives empty details instead of calling GetFullReport on null.
			string details = ex == null ? "" : ex.GetFullReport();
			string title = "Delete Failure";
			MessageService.ShowDetailsMessage(owner, msg, details, title);
			}

		void IArchiveMessageService.ShowArchiveSize_bytes(object owner, long bytes)
			{
			// Describe picks the unit and the scaled value. The "0.###" format keeps at most three
			// decimals, so a Value of 1.5 with Unit "GB" reads "The archive size is 1.5 GB."
			Solletra.Text.BestUnitDescription unitDescrip = new Solletra.Text.BestBinaryUnitDescriber().Describe(bytes);
            string msg = StringExtensions.FormatSafe("The archive size is {0:0.###} {1}.", unitDescrip.Value, unitDescrip.Unit);
			string title = "Archive Size";
			MessageService.ShowMessage(owner, msg, title, MessageButton.OK, MessageIcon.Information);  // MessageIcon.Run is perfect but DX does not have it.
			}

		void IArchiveMessageService.DeviceAttachedArchiveSizeEstFailed(object owner, Exception ex)
			{
			string msg = "Archive Size Estimation Failed";
			string details = ex == null ? "" : ex.GetFullReport();
			string title = "Estimate failure";
			MessageService.ShowDetailsMessage(owner, msg, details, title);
			}

		void IArchiveMessageService.DeviceAttachedArchCannotBeViewed(object owner, string archiveName)
			{
			string msg;
			string title = "Cannot Open Archive";
			// Three spaces set off each lettered step under its "<br>". The "<br><br>" followed by
			// "<br>" adds extra blank lines around the steps.
			string indent = "   ";
			StringBuilder sb = new StringBuilder();
			// archiveName is concatenated directly, so a null name leaves empty quotes rather than
			// throwing.
			sb.Append("The archive '" + archiveName + "' cannot be viewed from IncuCyte-attached storage.  ");
			sb.Append("<br><br>");
			sb.Append("<br>The easiest way to accomplish this is to:  ");
			sb.Append("<br>" + indent + "(a) Detach the storage from the IncuCyte, ");
			sb.Append("<br>" + indent + "(b) Attach it to your computer, and");
			sb.Append("<br>" + indent + "(c) Use Open Connection, Open an Archive to browse to it. ");
			sb.Append("<br><br>");
			sb.Append("<br>NOTE:  Do not remove the hard drive while archives are being written to it!");
			msg = sb.ToString();
			MessageService.ShowMessage(owner, msg, title, MessageButton.OK, MessageIcon.Information);
			}

		void IArchiveMessageService.ArchiveVesselsRequiresSelections(object owner)
            {
			string msg = "Please select one or more vessels to archive.";
			string title = "No Vessels Selected";
			MessageService.ShowMessage(owner, msg, title);
            }

		bool IArchiveMessageService.ReallyCreateArchiveWhileBetaVersion(object owner)
            {
			// The pre-release warning text is built from the verb "created" and the noun
			// "archive". The confirmation question is appended after a blank line.
			string extraMsg = Solletra.IncuCyte.Models.Domain.IncuCyteVersion.GetPreReleaseArchiveWarningMessage("created", "archive");
			string msg = $"{extraMsg}<br><br>Are you sure you wish to continue?";
			string title = "Archive Creation";
			var result = MessageService.ShowMessage(owner, msg, title, MessageButton.YesNo, MessageIcon.Question);
			return result == MessageResult.Yes;
			}

		bool IArchiveMessageService.AcceptClosingArchJobProcessorDeletesJob(object owner)
            {
			string msg = "Closing this window will delete this Archive Job.<br><br>Close anyway?";
			string title = "Confirm Archive Job Delete";
			// A Yes answer accepts that closing deletes the job. Any other result keeps the window
			// open from the caller's side.
			var result = MessageService.ShowMessage(owner, msg, title, MessageButton.YesNo, MessageIcon.Warning);
			return result == MessageResult.Yes;
			}
		void IArchiveMessageService.SelectedVesselsHavePendingAnalysis(object owner, List<string> vesselIds)
			{
			// The article "a " is added whenever Count is below two, including an empty list. A
			// null list throws here on Count.
			string vesselsOrVessel = (vesselIds.Count < 2) ?  "a " :  "";
			StringBuilder sb = new StringBuilder("The vessel selection contains " + vesselsOrVessel + "vessel" + vesselIds.Count.s() + 
			                                     " that " + vesselIds.Count.HaveHas() + " an Analysis either running " +
			                                     "or pending in the Analysis Queue. ");
			// These breaks use AppendLine and Environment.NewLine, not the "<br>" tags most other
			// messages in this class use.
			sb.AppendLine(); 
			// When IDs are present, each one is listed on its own tab-indented bullet line. An
			// empty list takes the else branch, which has the same wording but no list.
			if (vesselIds.Count > 0)
				{
				sb.AppendLine();
				sb.AppendLine("You must wait for the vessel" + vesselIds.Count.s() + " listed below to complete " + vesselIds.Count.ItsTheir() + 
				              " analysis before archiving: ");
				sb.AppendLine();
				foreach (string vessId in vesselIds)
					{
					sb.AppendLine("\t\u2022 " + vessId); // bullet
					}
				}
			else
				{
				sb.AppendLine();
				sb.AppendLine("You must wait for the vessel" + vesselIds.Count.s() + " to complete " + vesselIds.Count.ItsTheir() + " analysis before archiving.");
				}

			string msg = sb.ToString();
			string title = "Cannot Archive Vessel with Active Analysis";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Archives the not connectable but updatable.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="title">The title.</param>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		bool IArchiveMessageService.ArchiveNotConnectableButUpdatable(object owner, string title, string text)
			{
			// The caller supplies both title and text, so this method only fixes the Yes/No
			// buttons, the Warning icon and the Yes-only true result.
			var result = MessageService.ShowMessage(owner, text, title, MessageButton.YesNo, MessageIcon.Warning);
			return result == MessageResult.Yes;
			}

		void IArchiveMessageService.UpdateArchiveAttempted(object owner, bool hasUpdateErrors, bool hasAlysJobDbsMissing, string upgradeReport, string currentArchVersion, Exception ex, bool isDemo)
			{
            // The lowercase descriptor is used mid-sentence and the capitalized Descriptor in
            // titles, giving "archive"/"Archive", or "demo"/"Demo" when isDemo is set.
            string descriptor = isDemo ? "demo" : "archive";
            string Descriptor = isDemo ? "Demo" : "Archive";


			// Cases are tested in order: update errors first, then a bare exception, then the
			// missing-job-files success. Each earlier branch returns, so only one dialog is shown.
			if (hasUpdateErrors)
				{
				// An error during an update is handled differently type of exception, so we call this a
				// different thing in displays
				bool wasAbleToCopyToClipboard;
				try
					{
                    // Clipboard.SetText throws on a null or empty report, or off an STA thread.
                    // Any throw only drops the clipboard sentence below; it is traced, not
                    // rethrown.
                    System.Windows.Forms.Clipboard.SetText(upgradeReport);
					wasAbleToCopyToClipboard = true;
					}
				catch(Exception ex2)
					{
					SnTrace.WriteLine(ex2);
					wasAbleToCopyToClipboard = false;
					}

				// This string becomes the dialog caption, since it is passed in the title position
				// of ShowDetailsMessage, for example "Archive Update Failed".
				string msg = Descriptor + " Update Failed";

                System.Text.StringBuilder sb = new StringBuilder();
                sb.AppendLine("The " + descriptor + " update failed.");
				sb.AppendLine("");
				if (wasAbleToCopyToClipboard)
					{
					sb.AppendSafe(true, "The error has been copied to the clipboard. Please send an email to {0} after pasting (CTRL-V) into the body of the email.","product.support@company.example");
					sb.AppendLine("");
					}
                // currentArchVersion names the GUI version that can still connect to the
                // un-updated archive or demo.
                sb.AppendSafe(false, "Until the " + descriptor + " can be successfully updated you can continue to connect to it using a " + currentArchVersion + " GUI (of any revision).");

				// The details combine whatever exception and report are available, as worked out
				// in GetUpdateArchivErrorDetails.
				string details = GetUpdateArchivErrorDetails(upgradeReport, ex);

                MessageService.ShowDetailsMessage(owner, sb.ToString(), details, msg);
				return;
				}

			// exception but no report implies report construction or writing to clipboard threw
            if (ex != null)
            {
                // The same report text is written to SnTrace and then shown as the dialog details.
                string details = ex.GetFullReport();
                SnTrace.WriteLine(details);
                var title = "The " + descriptor + " update failed";
                MessageService.ShowDetailsMessage(owner, "The was an unexpected error.", details, title);
                return;
            }

			// This branch runs only when hasUpdateErrors is false and ex is null. The
			// missing-files flag then picks between the "succeeded with errors" and plain success
			// texts, both with no icon.
			if (hasAlysJobDbsMissing)
				{
                // Environment.NewLine is used here instead of "<br>", giving a blank line between
                // the two sentences.
                string msg = "The " + descriptor + " update succeeded with errors." + Environment.NewLine + Environment.NewLine +
					         "One or more analysis jobs are missing files and will not be able to be opened.";
				string title = Descriptor + " Update Complete";
				MessageService.ShowMessage(owner, msg, title, MessageButton.OK, MessageIcon.None);
				}
			else
				{
				string msg = "The " + descriptor + " update succeeded.";
				string title = Descriptor + " Update Succeeded";
				MessageService.ShowMessage(owner, msg, title, MessageButton.OK, MessageIcon.None);
				}
			}

		/// <summary>
		/// There are four outcomes: both present, exception only, report only, or neither, which
		/// returns an empty string. A whitespace-only report counts as absent. For example, an
		/// exception plus the report "step 3 failed" gives "Exception:", the full report, a blank
		/// line, "Upgrade Report:", then "step 3 failed".
		/// </summary>
		private string GetUpdateArchivErrorDetails(string updateReport, Exception ex)
			{
			// This branch is tested first so both sources appear together. The single-source
			// returns below are reached only when one of them is missing.
			if (ex != null && !string.IsNullOrWhiteSpace(updateReport))
				{
				StringBuilder sb = new StringBuilder();
				sb.AppendLine("Exception:");
				sb.AppendLine(ex.GetFullReport());  // get full report adds about 10-20 lines per inner exception.  7 or 8 layers when scaling goes bad!
				sb.AppendLine();
				sb.AppendLine("Upgrade Report:");
				sb.AppendLine(updateReport);
				return sb.ToString();
				}
			if (ex != null)
				return ex.GetFullReport();
			if (!string.IsNullOrWhiteSpace(updateReport))
				return updateReport;
			else
				return "";
			}

		/// <summary>
		/// Archives the not connectable nor updatable.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="title">The title.</param>
		/// <param name="text">The text.</param>
		/// <param name="details">The details.</param>
		void IArchiveMessageService.ArchiveNotConnectableNotUpdatable(object owner, string title, string text, string details)
			{
			// Whitespace-only details count as none, so they also produce the plain error dialog
			// with no expandable section.
			if (String.IsNullOrWhiteSpace(details))
				{
				// USE ORDINARY DIALOG WHEN NO DETAILS
				MessageService.ShowMessage(owner, text, title, MessageButton.OK, MessageIcon.Error);
				}
			else
				{
				// WITH DETAILS
				MessageService.ShowDetailsMessage(owner, text, details, title, MessageButton.OK, MessageIcon.Error);
				}
			}

		void IArchiveMessageService.SelectedVesselsContainDeletedVessels(object owner, List<int> archivingVesselIds, List<int> archivingVesselIdsFoundInDb)
            {
			const string title = "Vessel Archive Error";
			string message = "";
			// The deleted count is the requested count minus the count still found in the
			// database, which treats the found list as a subset. For example, 5 requested and 3
			// found gives 2, so the text reads "Some of the selected vessels cannot be archived
			// because they have been deleted."
			int deletedVesselCount = archivingVesselIds.Count - archivingVesselIdsFoundInDb.Count;

			// A single requested vessel is tested first, so one requested and none found reads
			// "The selected vessel ... because it has been deleted." Four requested and none found
			// takes the next branch: "All of the selected vessels ... they have". Three requested
			// and two found gives "One of the selected vessels ... it has".
			if (archivingVesselIds.Count == 1)
                {
                message = "The selected vessel";
                }
			else if (archivingVesselIdsFoundInDb.Count == 0)
				{
				message = "All of the selected vessels";
				}
            else
                {
				message = ((deletedVesselCount == 1) ? "One" : "Some") + " of the selected vessels";
				}

			message += " cannot be archived because ";
			// The verb agrees with the deleted count, not the requested count.
			message += (deletedVesselCount == 1) ? "it has" : "they have";
			message += " been deleted. The grid will be refreshed.";

			MessageService.ShowMessage(owner, message, title, MessageButton.OK, MessageIcon.Error);
			}

		void IArchiveMessageService.ByScanMetricsRemovedIfScanNotArchived(object owner, IncuCyteUserPreferences userPrefs)
			{
			const string title = "Scan Deselection Implication";
			const string message = "Deselecting scans for archive removes any User Defined Metrics that are normalized against scans that are not included.";
			// The handler closes over userPrefs, so the opt-out choice reported by
			// ShowOptOutMessage is written straight into that preferences object.
			var optOutMsgHandler = new System.Action<bool>
				(
				(optOutMsg) =>
					{
					userPrefs.DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgain = optOutMsg;
					}
				);
			// false is passed as the opt-out default argument of ShowOptOutMessage.
			bool defByOptOut = false;
			// The message is shown whatever the preference's current value is; this method does
			// not read DontShowArchiveRemovesByScanMetricsIfScanNotArchivedMessageAgain.
			MessageService.ShowOptOutMessage(owner, message, title, optOutMsgHandler, defByOptOut, MessageButton.OK, MessageIcon.Information);
			}
		#endregion

		#region IConnectionMessageService Methods
		/// <summary>
		/// Connects the incu cyte error.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="serverName">Name of the server.</param>
		/// <param name="ex">The ex.</param>
		void IConnectionMessageService.ConnectIncuCyteError(object owner, string serverName, Exception ex)
			{
			// Lines are separated with AppendLine rather than "<br>". The exception report, or an
			// empty string when ex is null, goes into the details.
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("There was an error connecting to '" + serverName + "'.");
			sb.AppendLine();
			sb.AppendLine("Check that the IncuCyte instrument is running and connected to the network.");
			sb.AppendLine();
			sb.AppendLine("If this issue persists, please contact Solletra BioScience support for assistance.");
			string details = (ex == null) ? "" : ex.GetFullReport();
			string msg = sb.ToString();
			string title = "Connect Error";
			MessageService.ShowDetailsMessage(owner, msg, details, title);
			}

		/// <summary>
		/// Connects the incu cyte failure bad login.
		/// </summary>
		/// <param name="owner">The owner.</param>
		void IConnectionMessageService.ConnectDomainUserNotAuthorized(object owner)
			{
			// This method shares the "Login Failed" caption with ConnectIncuCyteFailureLogin. The
			// text separates a Windows user who is not registered on the device from bad
			// credentials.
			string msg = "Login failed. This Windows user is not a user of the device. Please ask an administrator to add the user.";
			string title = "Login Failed";
			MessageService.ShowMessage(owner, msg, title);
			}

		void IConnectionMessageService.ConnectIncuCyteFailureLogin(object owner)
			{
			string msg = "Login failed. Please enter a valid User Name and Password.";
			string title = "Login Failed";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Connects the incu cyte failure invalid user id.
		/// </summary>
		/// <param name="owner">The owner.</param>
		void IConnectionMessageService.ConnectIncuCyteFailureInvalidUserName(object owner)
			{
			string msg = "You must enter a valid user name before attempting to log in.";
			string title = "Invalid User ID";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Couldnots the name of the find incu cyte.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="serverName">Name of the server.</param>
		void IConnectionMessageService.CouldNotFindIncuCyte(object owner, string serverName)
			{
			// serverName appears twice, in the failure sentence and in the check-power
			// instruction.
			string msg = "Could not find '" + serverName + "'.<br><br>Please make sure that '" + serverName + "' exists and is powered on.";
			string title = "Could Not Find IncuCyte";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Logons the incu cyte error.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="ex">The ex.</param>
		void IConnectionMessageService.LogonIncuCyteError(object owner, Exception ex)
			{
			string msg = "There was an error during logon.";
			string details = (ex == null) ? "" : ex.GetFullReport();
			string title = "Logon Error";
			MessageService.ShowDetailsMessage(owner, msg, details, title);
			}

		/// <summary>
		/// Unsynchronizeds the time zone server connected.
		/// </summary>
		/// <param name="level">The level.</param>
		void IConnectionMessageService.UnsynchronizedTimeZoneServerConnected(object owner, Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevel level, string serverName)
			{
			StringBuilder sb = new StringBuilder();

			// The mismatch sentence and the two "<br>" tags are always written. Only the text
			// after them depends on the user's permission.
			sb.AppendFormat("The Time Zone on controller '{0}' is not matched to your computer. The GUI will not function correctly until matched.", serverName);
			sb.AppendFormat("{0}{0}", "<br>");

			// CanSyncTimeZoneOrTime selects the two-option instructions. Users without it are only
			// told to inform an administrator.
			if (level.CanSyncTimeZoneOrTime)
				{
				sb.Append("There are 2 options:");
				sb.Append("<br><br>");
				sb.Append("1. Change your computer Time Zone to match the controller Time Zone, OR");
				sb.Append("<br><br>");
				sb.Append("2. Use <b>Device | Administer | Synchronize</b> to synch the controller to your computer.");
				sb.Append("<br><br>");
				sb.Append("     NOTE:  SYNCHRONIZING THE CONTROLLER TIME ZONE IS USUALLY DONE ONLY ONCE AT INSTALLATION!");
				}
			else
				{
				sb.Append("Please inform your IncuCyte administrator as soon as possible.");
				}

			MessageService.ShowMessage(owner, sb.ToString(), "Time Zone Synchronization Required");
			}

		/// <summary>
		/// Unsynchronizeds the time server connected.
		/// </summary>
		/// <param name="level">The level.</param>
		/// <param name="serverName">Name of the server.</param>
		void IConnectionMessageService.UnsynchronizedTimeServerConnected(object owner, Solletra.IncuCyte.Models.Domain.Users.UserPermissionLevel level, string serverName)
			{
			string msg;

			// This message checks IsAdmin, while the time-zone message above checks
			// CanSyncTimeZoneOrTime. Each permission picks its own instruction text.
			if (level.IsAdmin)
				{
				msg = "The Time on controller '" + serverName + "' needs to be synchronized.<br><br>" +
					  "Please use <b>Device | Administer | Synchronize</b> as soon as possible.";
				}
			else
				{
				msg = "The Time on controller '" + serverName + "' needs to be synchronized.<br><br>" +
					  "Please inform your IncuCyte administrator as soon as possible.";
				}

			MessageService.ShowMessage(owner, msg, "Time Synchronization Required",
				                       MessageButton.OK, MessageIcon.Warning);
			}

		/// <summary>
		/// Recovers the lost connection.
		/// </summary>
		/// <param name="serverName">Name of the server.</param>
		/// <returns></returns>
		bool IConnectionMessageService.RecoverLostConnection(object owner, string serverName)
			{
			string message = "The connection to '" + serverName + "' has been lost.<br><br>Do you want to try to reconnect?";
			string caption = "Connection Lost";

			// true only for Yes; any other result tells the caller not to reconnect.
			var result = MessageService.ShowMessage(owner, message, caption, MessageButton.YesNo, MessageIcon.Question);
			return result == MessageResult.Yes;
			}

		/// <summary>
		/// Connects the incu cyte while updating software.
		/// </summary>
		/// <param name="serverName">Name of the server.</param>
		void IConnectionMessageService.ConnectIncuCyteWhileUpdatingSoftware(object owner, string serverName)
			{
			string msg = "The controller '" + serverName + "' is in the process of updating its software.<br><br>" +
			                    "After clicking OK, you will be automatically connected once the update is complete.";
			string title = "Updating Software";
			MessageService.ShowMessage(owner, msg, title, MessageButton.OK, MessageIcon.Information);
			}

		/// <summary>
		/// Connects the incu cyte invalid D partition.
		/// </summary>
		void IConnectionMessageService.ConnectIncuCyteFailureDeviceMissingDPartition(object owner)
			{
			string msg = "The IncuCyte instrument is currently in an invalid state and not available for use." +
			             "<br><br>Please contact Solletra Support for help resolving this issue.";
			// The details name the partition from the default files-drive-letter constant followed
			// by " partition is missing.", while the main text stays general.
			string details = IncuCyteConstants.DirPathes.SolletraFilesDriveLetterDefault + " partition is missing.";
			string title = "Connection Refused";
			MessageService.ShowDetailsMessage(owner, msg, details, title, MessageButton.OK, MessageIcon.Error);
			}

		void IConnectionMessageService.ConnectIncuCyteInvalidLicensing(object owner, SessionType sessionType)
			{
			// Message must be a little flexible to account for the case of connecting to a device or opening an archive.
			StringBuilder sb = new StringBuilder();
			string title = "Invalid Licensing";
			string reducedFunctMsg = "with reduced functionality";

			// Description is lowercased mid-sentence, so a Description of "Archive" reads "The
			// licensing for this archive is invalid."
			sb.Append("The licensing for this " + sessionType.Description.ToLower() + " is invalid. ");

			// Only the Device type code gets the license-upload instructions. Every other session
			// type gets the archive wording.
			if (sessionType.TypeCode == SessionTypeCode.Device)
				{
				sb.Append("Please upload a valid license<br>");
				sb.Append("file to fix this error using <b>Device | Administer | Load License</b>.<br><br>");
				sb.Append("<b>The system will still operate " + reducedFunctMsg + ".</b>");
				}
			else
				{
				sb.Append("The archive will be opened " + reducedFunctMsg + ".<br><br>");
				sb.Append("Please contact Solletra BioScience support if you believe you are receiving this message in error.");
				}


			MessageService.ShowMessage(owner, sb.ToString(), title, MessageButton.OK, MessageIcon.Warning);
			}
		#endregion
        //-------------------------------------------------------------------------------------------------------------

        #region IDeepViewErrorHandlerService Methods
        bool IDeepViewErrorHandlerService.ShowErrorMessage(object view, Exception ex)
			{
			// The view must be a Windows Forms Control. Anything else returns false at once and no
			// dialog is shown.
			var ctl = view as Control;
			if (ctl == null)
				return false;

			var frm = ctl.FindForm();

			// FindForm is retried up to three more times, 500 ms apart, while the form is still
			// null. This blocks the calling thread for up to about 1.5 seconds.
			for (int i = 0 , n = 3; frm == null && i < n; i++)
				{
				System.Threading.Thread.Sleep(500);
				frm = ctl.FindForm();
				}

			// BeginInvoke needs a created window handle, so a form without one also returns false
			// rather than posting.
			if (frm == null || !frm.IsHandleCreated)
				return false;

			// The dialog is queued asynchronously on the form's UI thread. The true result below
			// means it was posted, not that it was shown or closed.
			frm.BeginInvoke(
				new MethodInvoker(
					() =>
						{
						string title = "Image Viewing Error";
						// ex must not be null, because its Message is read inside the posted
						// delegate.
						string msg = ex.Message;
						Log.GUILogger.Instance.WriteLog(ex);
						// On developer machines the exception message and full report replace the
						// generic text. The log entry is written in both cases.
						if (SnDev.IsDeveloperMachine())
							{
							title = ex.Message;
							msg = ex.GetFullReport();
							}
						// The local title fills the message position and msg fills the details
						// position, while the caption stays fixed.
						MessageService.ShowDetailsMessage(frm, title, msg, "Image Viewing Error");
						}));

			return true;
			} 
        #endregion

        #region IDemoMessageService Methods
		/// <summary>
		/// Reallies the create demo.
		/// </summary>
		/// <returns></returns>
		bool IDemoMessageService.ReallyCreateDemo(object owner)
			{
			string msg = "You are about to create a demo archive.<br><br>Proceed?";
			string caption = "Create IncuCyte Demo";
			// The Warning icon accompanies this confirmation. Only Yes returns true.
			var result = MessageService.ShowMessage(owner, msg, caption, MessageButton.YesNo , MessageIcon.Warning);
			return result == MessageResult.Yes;
			}

		/// <summary>
		/// Selecteds the location of the demo is not a demo.
		/// </summary>
		void IDemoMessageService.SelectedDemoIsNotADemo(object owner)
			{
			string msg = "The selection is not an IncuCyte Demo.";
			string title = "Select IncuCyte Demo";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Selecteds the version of the demo not compatable.
		/// </summary>
		void IDemoMessageService.SelectedDemoVersionNotCompatable(object owner)
			{
			string msg = "The selected demo is not compatible with this version of IncuCyte.<br><br>Please select a different demo and try again.";
			string title = "Demo Version Invalid";
			MessageService.ShowMessage(owner, msg, title);
			}

		/// <summary>
		/// Selecteds the demo not connectable.
		/// </summary>
		void IDemoMessageService.SelectedDemoNotConnectable(object owner)
			{
			string msg = "Unable to connect to the selected demo.<br><br>Please select a different demo and try again.";
			string title = "Demo Unable to Connect";
			MessageService.ShowMessage(owner, msg, title);
			}

		void IDemoMessageService.CannotSynchronizeTimes(object owner)
			{
			// Each phrase passed to DemoCannotComplete begins with a past-tense verb and ends with
			// a period. The phrase names the action the demo is not allowed to perform.
			DemoCannotComplete(owner, "synchronized the time on the IncuCyte controller with your computer.");
			}

		void IDemoMessageService.CannotInitiateShutdownRestart(object owner, string actionDescriptionAllLower)
			{
			// The caller's lowercase action is inserted after "initiated a", so "restart" gives
			// "initiated a restart."
			string txt = StringExtensions.FormatSafe("initiated a {0}.", actionDescriptionAllLower);
			DemoCannotComplete(owner, txt);
			}

		void IDemoMessageService.CannotRunSpatialCalTest(object owner)
			{
			DemoCannotComplete(owner, "initiated a spatial calibration.");
			}

		void IDemoMessageService.CannotRunOpticsCalTest(object owner)
			{
			DemoCannotComplete(owner, "initiated an optics test.");
			}

		void IDemoMessageService.CannotRunFlrCalTest(object owner)
			{
			DemoCannotComplete(owner, "initiated a fluorescence calibration.");
			}

		void IDemoMessageService.CannotRunAllCalTests(object owner)
			{
			DemoCannotComplete(owner, "initiated all the tests.");
			}

		void IDemoMessageService.CannotLoadLicense(object owner)
			{
			DemoCannotComplete(owner, "opened a file browser to navigate to a license file.");
			}

		void IDemoMessageService.CannotUpdateDevice(object owner)
			{
			DemoCannotComplete(owner, "initiated a device update.");
			}

		void IDemoMessageService.CannotUpdateDatabase(object owner)
			{
			DemoCannotComplete(owner, "initiated a database update.");
			}

		void IDemoMessageService.CannotDeleteVessel(object owner)
			{
			DemoCannotComplete(owner, "deleted the selected vessel and its analysis jobs.");
			}

		void IDemoMessageService.CannotCreateArchive(object owner)
			{
			DemoCannotComplete(owner, "initialized the creation of an archive.");
			}

		void IDemoMessageService.CannotCompleteExportSetupFiles(object owner)
			{
			DemoCannotComplete(owner, "initiated the export of setup files.");
			}

		void IDemoMessageService.CannotCompleteExportDeviceTestLogs(object owner)
			{
			DemoCannotComplete(owner, "initiated the export of device test logs.");
			}

		void IDemoMessageService.CannotExportDiagnostics(object owner)
			{
			DemoCannotComplete(owner, "initiated an export of diagnostics.");
			}

		void IDemoMessageService.CannotExportEvents(object owner)
			{
			DemoCannotComplete(owner, "initiated an export of events.");
			}

		void IDemoMessageService.CannotExportDatabase(object owner)
			{
			DemoCannotComplete(owner, "initiated a database export.");
			}
		#endregion
        //-------------------------------------------------------------------------------------------------------------
        }
    }
