/*
 * Turns management-screen outcomes into dialogs through the shared MessageService, as explicit
 * IManagementMessageService members of the partial ZoomMessageBox. The outcomes cover setup and
 * log exports, vessel deletion, device time and time-zone synchronization, optics reconfiguration,
 * user accounts, passwords, and shutdown or restart. Each method builds a caption and a message,
 * sometimes inserting counts, names or a device status. It shows a plain message, or a details
 * message when an exception report or per-vessel errors go with it. Confirmation methods return
 * true only for Yes, or for OK in the two synchronization prompts, so any other result reads as a
 * refusal. No state is kept between calls, and line breaks in the message text are written as <br>
 * markup.
 */
using System;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging {
	public partial class ZoomMessageBox :
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.ICalTestMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.ICreateCustomMetricMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IEditMetricsMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IUserPrefsMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IProcDefMetricMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.ISubPopWizardMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IAnalysisJobMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IArchiveMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IConnectionMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IDeepViewMessageService,
		Solletra.IncuCyte.Drawing.DeepView.IDeepViewErrorHandlerService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IDemoMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IExportMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IGeneralMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IGraphExportMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IGraphSaveMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IImageExportMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManufacturingMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IPlateMapMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IScanMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IScheduleMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.ISoftwareMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IObjectExportMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IVesselInformationMessageService,
		Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IVesselViewMessageService {

		// Shown after setup files are exported. It is an information dialog with only an OK
		// button, so nothing is returned.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportSetupFilesCompleted(object owner) {
			MessageService.ShowMessage(owner, "Setup files have been successfully exported", "Export Setup Files", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// The null-conditional with ?? means a missing exception still opens the error dialog,
		// with an empty details section instead of an exception on ex.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportSetupFilesFailure(object owner, Exception ex) {
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, "Setup files could not be saved.", details, "Export Setup Files", DevExpress.Mvvm.MessageIcon.Error);
		}

		// Success counterpart of ExportGuiLogFailure. It follows the same OK-only information
		// pattern as the setup-file export.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportGuiLogCompleted(object owner) {
			MessageService.ShowMessage(owner, "GUI log has been successfully exported", "Export GUI Log", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

        // Same shape as ExportSetupFilesFailure: the exception's full report becomes the details
        // text, or an empty string when ex is null.
        void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportGuiLogFailure(object owner, Exception ex) {
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, "GUI log could not be saved.", details, "Export GUI Log", DevExpress.Mvvm.MessageIcon.Error);
		}

		// Asked before the export-all run. The warning icon and Yes/No buttons let the caller stop
		// before it starts.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportAllQuery(object owner) {
			var result = MessageService.ShowMessage(owner, "This will export all IncuCyte files typically needed for service support.<br>It may take several minutes. Are you sure you wish to continue?", "Export IncuCyte Files", DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Warning);
			// Only Yes counts as consent. No, or any other result from the dialog, gives false.
			return result == DevExpress.Mvvm.MessageResult.Yes;
		}

		// Plain OK-only notice that the export-all run finished. It has no failure counterpart in
		// this group.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ExportAllComplete(object owner) {
			MessageService.ShowMessage(owner, "IncuCyte files have been successfully exported", "Export IncuCyte Files", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Words the subject by count: 1 gives "single vessel" and 3 gives "3 vessels". The code
		// has no separate zero case, so 0 takes the plural branch and gives "0 vessels".
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ConfirmDeleteVessels(object owner, int deleteVesselCount) {
			var vesselSubject = deleteVesselCount == 1 ? "single vessel" : $"{deleteVesselCount} vessels";
			var message = $"Are you sure you want to delete the selected {vesselSubject}?";
			// The caption's {0} slot receives deleteVesselCount.s(), so the caption is driven by
			// the same count as the message.
			var caption = "Confirm Delete Vessel{0}".FormatSafe(deleteVesselCount.s());
			// Question icon with Yes/No. As with the other confirmations here, only Yes returns
			// true.
			var result = MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question);
			return result == DevExpress.Mvvm.MessageResult.Yes;
		}

		// Summarizes a delete run from the cancel flag and the deleter's three vessel sets, shows
		// exactly one dialog, and returns whether the caller's selection should be cleared.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ShowVesselDeletionResults(object owner, bool deleteUserCanceled, Solletra.IncuCyte.Activities.Vessels.Deletes.IVesselSetDeleterResults deleter) {
            // Each set is counted once up front. These counts decide which sections appear in the
            // message and whether the error dialog or the information dialog is used.
            int deletedVesselCount = deleter.DeletedVessels.Count();
            int longDeleteVesselCount = deleter.LongDeleteVessels.Count();
            int failedVesselCount = deleter.DeleteFailedVessels.Count();
			// Only vessels actually deleted count. Vessels still deleting in the background,
			// failed vessels and cancellation do not, so a run that deleted nothing returns false.
			var clearSelection = deletedVesselCount > 0;

			// main becomes the dialog message. detail collects per-vessel error text and is only
			// shown when at least one vessel failed.
			StringBuilder main = new StringBuilder();

			StringBuilder detail = new StringBuilder();

			if (deleteUserCanceled) {
				main.Append( "The delete was canceled.<br>" );
			}

			if (deletedVesselCount > 0) {
				// Every section ends in <br>, so this extra <br> leaves a blank line between
				// sections. For example, a canceled run with deletions reads "The delete was
				// canceled.<br><br>" followed by the deleted-count line.
				if (main.Length > 0) { main.Append("<br>"); }
				main.AppendSafe( false, "{0} vessel{1} {2} deleted.<br>", deletedVesselCount, deletedVesselCount.s(), deletedVesselCount.WasWere() );
			}

			// Background deletes get their own paragraph, stating that drive space is freed only
			// once those tasks complete.
			if (longDeleteVesselCount > 0) {
				if (main.Length > 0) { main.Append("<br>"); }
				main.Append( $"The deletion of {longDeleteVesselCount} vessel{longDeleteVesselCount.s()} will continue unattended.<br><br>The drive space will be freed once the background task{longDeleteVesselCount.s()} {longDeleteVesselCount.IsAre()} complete." );
			}

			// Any failure switches the whole result to the error dialog, even when other vessels
			// were deleted or are still deleting.
			if (failedVesselCount > 0) {
				if (main.Length > 0) { main.Append("<br>"); }
				main.AppendSafe( false, "{0} vessel{1} failed to delete.<br>", failedVesselCount, failedVesselCount.s() );

                // Counts failures whose exception (Item2) is DeleteVesselWhileArchivingException,
                // so archiving can be named as the cause.
                var whileArchivingExceptionCount = deleter.DeleteFailedVessels.Count(x=>x.Item2 is Solletra.IncuCyte.Repositories.Locals.SpecialDeletes.DeleteVesselWhileArchivingException);
                if (whileArchivingExceptionCount>0) {
                    string reason="";
                    // The subject depends on how many failures were archiving-related. 1 of 1
                    // gives "The failed vessel", 3 of 3 gives "All these failed vessels", and a
                    // mix such as 1 of 3 gives "Some of these failed vessels".
                    if (failedVesselCount == whileArchivingExceptionCount && failedVesselCount ==1) {
                        reason = "The failed vessel";
                    }
                    else if (failedVesselCount == whileArchivingExceptionCount && failedVesselCount >1) {
                        reason = "All these failed vessels";
                    }
                    else  {
                        reason = "Some of these failed vessels";
                    }

                    // The reason is appended with no separator check, because the failed-count
                    // line just added already ends in <br>.
                    reason += " failed to delete because archiving is in progress.<br>Please wait until archiving is complete before continuing.<br>";
				    // Appended only when at least one archiving failure exists. Other failures
				    // rely on the details section alone.
				    main.AppendSafe( false, reason );
				}

                // add details
                foreach (var item in deleter.DeleteFailedVessels) {
					// Each failed entry pairs a vessel (Item1) with its exception (Item2). Every
					// entry, archiving-related or not, contributes its ID, its label and its full
					// exception report, then a blank line.
					detail.AppendLine( $"Vessel ID={item.Item1.VesselID} Label={item.Item1.VesselDocumentation.Label}" );
					detail.AppendLine( $"{item.Item2.GetFullReport()}" );
					detail.AppendLine();
				}

				// Example with 2 deleted and 1 failed by archiving: the deleted line, a blank
				// line, the failed-count line and "The failed vessel failed to delete because
				// archiving is in progress…" appear, with that vessel's report as details. The
				// method still returns true.
				MessageService.ShowDetailsMessage(owner, main.ToString(), detail.ToString(), "Vessel Delete Errors", DevExpress.Mvvm.MessageIcon.Error);
			} else {

                // Without failures the caption follows a fixed priority: cancellation first, then
                // background deletes, otherwise completion. A canceled run that also left
                // background deletes is therefore titled "Delete Canceled".
                string title;
				if (deleteUserCanceled) {
					title = "Delete Canceled";
				} else if (longDeleteVesselCount>0) {
					title = "Vessel Delete Will Continue Unattended";
				} else {
					title = "Delete Completed";
				}
				// If nothing was canceled, deleted, left running or failed, main is empty and an
				// empty message is shown under "Delete Completed".
				MessageService.ShowMessage(owner, main.ToString(), title, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
			}

			// Computed before any dialog, so the user's answer has no effect on the return value.
			return clearSelection;
        }

        // Reports a single delete error passed as an exception rather than through deleter
        // results. Details fall back to an empty string when ex is null.
        void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ErrorDeletingVessel(object owner, Exception ex) {
            var message = "Could not delete one of the vessels.";
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, message, details, "Vessel Delete Error", DevExpress.Mvvm.MessageIcon.Error);
        }

		// Error dialog for a delete request with no vessels selected. It has only an OK button.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.DeleteVesselsRequiresSelections(object owner) {
			MessageService.ShowMessage(owner, "Please select the vessels you wish to delete.", "No Vessels Selected", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Offers no choice. The dialog states that vessels in the current scan schedule are
		// refused and that removing them from the schedule allows deletion.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.RefuseDeleteVesselInSchedule(object owner) {
			var message = $"Vessels in the current scan schedule cannot be deleted.<br><br>Removing the vessel from the current scan schedule will allow deletion.";
			MessageService.ShowMessage(owner, message, "Delete Vessel Prohibited", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

        void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.DeleteVesselsRefusedForOpenVesselViews(object owner, int deleteVesselOpenInVesselViewCount) {
			// A zero count means no vessel is blocked, so no dialog appears at all.
			if (deleteVesselOpenInVesselViewCount == 0) { return; }

			string message;
			// The singular wording is written out in full. For 2 or more, the count fills {0} and
			// its s() result fills {1}, e.g. "3 vessel… selected to delete are open in Vessel
			// Views".
			if (deleteVesselOpenInVesselViewCount == 1) {
				message = "1 vessel selected to delete is open in a Vessel View. You must close it first to continue.";
			} else {
				var sess = deleteVesselOpenInVesselViewCount.s();
				message = "{0} vessel{1} selected to delete are open in Vessel Views. You must close these first to continue.".FormatSafe(deleteVesselOpenInVesselViewCount, sess);
			}
			MessageService.ShowMessage(owner, message, "Delete Vessel(s) Blocked", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
        }

		// No exception is passed here, so only a fixed communications message is shown, without
		// details.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.DeviceLogsFailureIncuCyteUserHistory(object owner) {
			var message = $"The device logs could not be downloaded.";
			var caption = $"Communications Failure";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog for a failed device-time set. The exception's full report is the details
		// text, empty when ex is null.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.SetTimeFailureIncuCyte(object owner, Exception ex) {
			var caption = "Set Time Error";
			var message = "An error occurred while setting the device time.";
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, message, details, caption, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Refuses time-zone synchronization while the device is busy. It has only an OK button and
		// returns nothing.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.SetTimeZoneFailureNotIdle(object owner) {
			var message = "Synchronization is only allowed when the device is idle.";
			var caption = "Synchronize Time Zone Failure";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ColorCubeRequiresColorLicense(object owner) {
			// The fixed text "Optical Module" is passed for the {0} slot of the license message.
			var message = "Optics Reconfiguration to a {0} requires a license.".FormatSafe("Optical Module");
			var caption = $"Optics Reconfiguration Prohibited ";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// A fixed, multi-paragraph error with a blank line between the license statement and the
		// advice. It has no inputs beyond the owner.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.OpticsFilterModuleLicenseError(object owner) {
			var message = "You are not licensed to use the currently-installed Optical Module.<br><br>Please install a Optical Module for which you are licensed or contact Solletra support if you believe there is a problem with the installed module.";
			var caption = "Optical Module Error";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// States that the current schedule is cleared if the user continues. Returns true only for
		// Yes.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.OpticsReconfigurationConfirmation(object owner) {
			var message = $"The current schedule will be cleared if you continue.  Continue anyway? ";
			var caption = "Optics Reconfiguration Confirmation";
			var result = MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Warning);
			return result == DevExpress.Mvvm.MessageResult.Yes;
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.OpticsReconfigurationProhibited(object owner, DeviceActivity deviceActivity) {
			// The device activity's Description fills the quoted status. An activity described as
			// Scanning would read "…while the device status is 'Scanning'."
			var message = "Optics Reconfiguration is prohibited while the device status is '{0}'.".FormatSafe(deviceActivity.Description);
			var caption = $"Optics Reconfiguration Prohibited ";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Fixed error text for a configuration the message itself calls unexpected. It takes no
		// details and returns nothing.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.FixedMountObjectiveRequiresNonNullObjectiveOpticsConfig(object owner) {
			var message = $"This IncuCyte is configured to use a fixed-mount objective but it has no objective selected. This is an unexpected configuration.<br><br>Please contact Solletra support.";
			var caption = $"Unexpected Configuration";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Reports that the chosen optics configuration already matches the current one, so nothing
		// was changed.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.NoChangesInOpticsReconfiguration(object owner) {
			var message = $"The selected configuration is current.  No change was made.";
			var caption = $"No Change Was Made";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Builds a multi-line notice with <br> breaks, warning that confirming closes the GUI.
		// Unlike most confirmations here, it uses OK/Cancel rather than Yes/No.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.AboutToSynchronizeTimeZone(object owner) {
			var sb = new StringBuilder();
			sb.Append("You are about to synchronize the controller Time Zone.<br>");
			sb.Append("<br> - NOTE:  SYNCHRONIZING THE CONTROLLER TIME ZONE IS USUALLY");
			sb.Append("<br>               DONE ONLY ONCE AT INSTALLATION.");
			sb.Append("<br> - If you are not using the GUI in the same Time Zone as the controller, ");
			sb.Append("<br>   press “Cancel” and adjust your computer’s Time Zone instead.");
			sb.Append("<br>");
			sb.Append("<br>If you press ‘OK’, the GUI will be closed and you can reconnect in about 1 minute.");
			sb.Append("<br>If you need to synchronize time after reconnecting, you will be prompted to do so.");
			var result = MessageService.ShowMessage(owner, sb.ToString(), "Synchronize Time Zone", DevExpress.Mvvm.MessageButton.OKCancel, DevExpress.Mvvm.MessageIcon.Information);
			// Only OK returns true. Cancel, or any other result, returns false.
			return result == DevExpress.Mvvm.MessageResult.OK;
		}

		// Caption and message come straight from the caller. The parameters arrive as (caption,
		// message), while ShowMessage takes the message before the caption.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ValidateUserError(object owner, string caption, string message) {
			this.MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Information dialog confirming a new account. Its failure counterpart is
		// NewUserFailureIncuCyte.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.NewUserComplete(object owner) {
			var message = $"The user account was created successfully.";
			var caption = "User Account Created";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Error dialog with the exception's full report as details, empty when ex is null.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.NewUserFailureIncuCyte(object owner, Exception ex) {
			var caption = $"Error Creating User";
			var message = "An error occurred while attempting to create this user.";
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, message, details, caption, DevExpress.Mvvm.MessageIcon.Error);
		}

		// States that the account named in quotes needs the Admin permission level. This method
		// only displays the refusal; nothing is checked here.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.AlviRoQCUseMustBeAdmin(object owner) {
			string message = $"'AlviRoQCUser' must be created with a Permission Level of 'Admin'.  Please change the Permission Level and try again.";
			string caption = $"Error Creating 'AlviRoQCUser'";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserPermissionLevelWarning(object owner) {
			// {0} is filled with <br> and used twice, giving a blank line between the two
			// sentences.
			var message = "Changing the user's permission level will not take full effect until the next time the user connects.{0}{0}If the user is connected to this system remotely, the user should disconnect and reconnect in order to operate under the new permission level.".FormatSafe("<br>");
			var caption = $"User Permission Level Changing";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Warning);
		}

		// Yes means "discard", so true signals that the pending user edits may be thrown away.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ConfirmUnsavedUserChanges(object owner) {
			var message = "The user has unsaved changes. Discard them?";
			return MessageService.ShowMessage(owner, message, "Unsaved Changes", DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question) == DevExpress.Mvvm.MessageResult.Yes;
		}

		// Same pattern as ConfirmUnsavedUserChanges, applied to the security settings: true means
		// discard.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ConfirmUnsavedSetttingsChanges(object owner) {
			var message = "The security settings have unsaved changes. Discard them?";
			return MessageService.ShowMessage(owner, message, "Unsaved Changes", DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question) == DevExpress.Mvvm.MessageResult.Yes;
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangeUserPasswordComplete(object owner) {
			MessageService.ShowMessage(owner, "The user's password was successfully changed.", "Password Changed", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Same message and caption as ModifyUserFailureIncuCyte. Both show the exception report as
		// details.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserFailurePelreVia(object owner, Exception ex) {
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, "An error occurred while attempting to modify this user.", details, "Error Modifying User", DevExpress.Mvvm.MessageIcon.Error);
		}

		// Displays why activation is refused. The duplicate user name is not checked here.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserActivateUserWithSameUserName(object owner) {
			MessageService.ShowMessage(owner, "Another active user has the same user name, so this user cannot be activated.", "Cannot Activate User", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Displays the permission-level rule for active Windows users as a refusal. The rule
		// itself is not checked in this method.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserPermissionLevelDomainUserError(object owner) {
			MessageService.ShowMessage(owner, "At least one active Windows user must keep this permission level.", "Cannot Change Permission Level", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Refusal counterpart for deactivating a user. Like the previous method, it only shows
		// text.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserActiveDomainUserError(object owner) {
			MessageService.ShowMessage(owner, "At least one Windows user with this permission level must stay active.", "Cannot Deactivate User", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Refuses to save settings that would require Windows sign-in while no active Windows user
		// is an administrator.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.SaveSettingsAdminDomainUserDoesNotExist(object owner) {
			MessageService.ShowMessage(owner, "Windows sign-in cannot be required until an active Windows user is an administrator.", "Cannot Save Settings", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Information dialog shown once the security settings are saved.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.UpdatedSecuritySettings(object owner) {
			MessageService.ShowMessage(owner, "The security settings were saved.", "Security Settings", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Information dialog confirming that an account was modified. The error counterparts are
		// ModifyUserFailureIncuCyte and ModifyUserFailurePelreVia.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserComplete(object owner) {
			var message = $"The user account was modified successfully.";
			var caption = "User Account Modified";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Error dialog with the exception's full report as details, or an empty string when ex is
		// null.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ModifyUserFailureIncuCyte(object owner, Exception ex) {
			var caption = $"Error Modifying User";
			var message = "An error occurred while attempting to modify this user.";
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, message, details, caption, DevExpress.Mvvm.MessageIcon.Error);
		}

		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ConfirmDeleteUser(object owner, string userName) {
			// userName fills {0} inside quotes. {1} is <br> used twice, so the note about
			// logged-in users starts after a blank line.
			var message = "Are you sure you want to delete user account \"{0}\"?{1}{1}If the user is logged in, then the account will be deactivated once logged out.".FormatSafe(userName, "<br>");
			var caption = "Confirm Delete";
			// Only Yes returns true. Any other answer leaves the account in place.
			var result = MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question);
			return result == DevExpress.Mvvm.MessageResult.Yes;
		}

		// Information dialog shown after a successful account deletion.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.DeleteUserComplete(object owner) {
			var message = $"The user account was successfully deleted.";
			var caption = "User Account Deleted";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Unlike the other failure messages here, this takes no exception, so no details section
		// is shown.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.DeleteUserFailureIncuCyte(object owner) {
			var message = $"An error occurred while attempting to delete this user.";
			var caption = $"Error Deleting User";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog asking the user to re-enter the current password, with a blank line between
		// the two sentences.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangePasswordFailureInvalidOriginal(object owner) {
			var message = $"Invalid current password.<br><br>Please reenter current password.";
			var caption = $"Incorrect Current Password";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog for mismatched new-password entries. It only reports; no comparison happens
		// here.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangePasswordFailurePasswordsDoNotMatch(object owner) {
			var message = $"The new passwords do not match.<br><br>Please reenter the passwords.";
			var caption = $"Passwords Do Not Match";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangePasswordFailureMinimumLength(object owner) {
			// The minimum of 5 characters is written into the text here. This method only reports;
			// it does not measure the password.
			var message = $"The new password must be at least {5.ToString()} characters long.<br><br>Please reenter the password.";
			var caption = $"Password Too Short";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Warning);
		}

		// Information dialog confirming the change. Its text is close to
		// ChangeUserPasswordComplete but uses a different message.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangePasswordConfirm(object owner) {
			var message = $"The password was successfully changed.";
			var caption = $"Password Changed";
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
		}

		// Error dialog with the exception's full report as details, empty when ex is null.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ChangePasswordFailureIncuCyte(object owner, Exception ex) {
			var caption = $"Error Changing Password";
			var message = "An error occurred while attempting to change your password.";
			var details = ex?.GetFullReport() ?? "";
			MessageService.ShowDetailsMessage(owner, message, details, caption, DevExpress.Mvvm.MessageIcon.Error);
		}

		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ShutdownRestartConfirm(object owner, bool clientRunningOnController, string controllerMachineName, bool isIdle, string actionDescriptionFirstLetterCapital) {
			// When the device is busy, the not-idle sentence is placed before the question through
			// {0}. When the device is idle, null is passed for that slot.
			var notIdlePrefix = isIdle ? null : "The IncuCyte is not idle. ";

			// The lowercased action fits mid-sentence, so "Restart" becomes "…want to restart the
			// IncuCyte?".
			var actionDescription = actionDescriptionFirstLetterCapital.ToLower();
			var message = "{0}Are you sure you want to {1} the IncuCyte?".FormatSafe(notIdlePrefix, actionDescription);

			// There are three cases. A non-local session warns that all connections end and, if
			// clients run on the controller, that console users will be logged out. A local
			// session with WindowsAutomaticLogOff adds that this user is logged off. Any other
			// local session warns only about lost connections. Both local cases end with the
			// unsaved-changes line.
			if (!IncuCyteZoomConsoleMode.IsLocalSession(controllerMachineName)) {
				message += " This will terminate the connection of all users.";
				if (clientRunningOnController) {
					// {0} is <br> used twice, so the console-user note starts after a blank line.
					message += "{0}{0}NOTE:  one or more users are logged into the instrument console! If you proceed with the update, these users will automatically be logged out and could lose unsaved changes.".FormatSafe("<br>");
				}
			} else if (IncuCyteConstants.ZoomConsoleMode.WindowsAutomaticLogOff) {
				message += " This will terminate the connection of all users, and you will be automatically logged off.";
				message += "<br>";
				message += "<br>";
				message += "All unsaved changes will be lost!";
			} else {
				message += " This will terminate the connection of all users.";
				message += "<br>";
				message += "<br>";
				message += "All unsaved changes will be lost!";
			}

			// The caption is the action word as given, e.g. "Restart", keeping its capital letter.
			var caption = "{0}".FormatSafe(actionDescriptionFirstLetterCapital);
			var result = MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question);
			// Yes returns true. No, or any other result, returns false.
			return result == DevExpress.Mvvm.MessageResult.Yes;
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ShutdownRestartProhibited(object owner, string actionDescriptionFirstLetterCapital) {
			// The lowercased action goes into the sentence, while the caption below keeps the
			// capitalized form with " Not Recommended" added.
			var message = "We strongly recommend that you do not {0} the IncuCyte while it is Rebuilding the RAID.".FormatSafe(actionDescriptionFirstLetterCapital.ToLower());
			var caption = "{0} Not Recommended".FormatSafe(actionDescriptionFirstLetterCapital);
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ShutdownRestartProhibitedForUnknownPowerDownAvailability(object owner, string actionDescriptionFirstLetterCapital, PowerDownAvailabilityCode availability) {
			// The availability code fills {1}, so its value appears in quotes in the warning. The
			// action is lowercased for {0} as in the other shutdown messages.
			var message = "We strongly recommend that you do not {0} the IncuCyte while it has the unknown state (Power Down Availability) of '{1}'.".FormatSafe(actionDescriptionFirstLetterCapital.ToLower(), availability);
			var caption = "{0} Not Recommended".FormatSafe(actionDescriptionFirstLetterCapital);
			MessageService.ShowMessage(owner, message, caption, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.ShutdownRestartSetTimeSetTimeZoneFailed(object owner, string action) {
			// {0} is <br> used twice for a blank line, {1} is the failed action and {2} is the
			// service display name. The caption is the action followed by " Error".
			var message = "'{1}' Failed.{0}{0}Please have your IT department ensure the '{2}' windows service (Display Name) is running on the controller.".FormatSafe("<br>", action, "IncuCyte Application Services");
			MessageService.ShowMessage(owner, message, action + " Error", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog stating that the image cannot be exported. It has no inputs beyond the
		// owner.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.CalTestImageExportNotAllowed(object owner) {
			MessageService.ShowMessage(owner, $"The image is not available for export", "Image Cannot Be Exported", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog stating that time synchronization cannot continue without this computer's
		// local time zone information.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.SetDeviceTimeMissingClientTime(object owner) {
			MessageService.ShowMessage(owner, $"The local time zone information from this computer cannot be retrieved.<br><br>Time synchronization cannot continue.", "No Local Time Zone Information", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Error dialog telling the user to restart the application before synchronizing, because
		// the local time zone has changed since launch.
		void Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.LocalTimeZoneChangedSinceApplicationLaunch(object owner) {
			MessageService.ShowMessage(owner, $"The local time zone information for this computer has changed since the application has been launched. Restart the application before synchronizing the controller time.", "Local Time Zone Information Changed", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
		}

		// Single-sentence confirmation with OK/Cancel. Only OK returns true, matching
		// AboutToSynchronizeTimeZone.
		bool Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IManagementMessageService.AboutToSynchronizeTime(object owner) {
			var result = MessageService.ShowMessage(owner, "You are about to synchronize the controller time.", "Synchronize Time", DevExpress.Mvvm.MessageButton.OKCancel, DevExpress.Mvvm.MessageIcon.Information);
			return result == DevExpress.Mvvm.MessageResult.OK;
		}
	}
}
