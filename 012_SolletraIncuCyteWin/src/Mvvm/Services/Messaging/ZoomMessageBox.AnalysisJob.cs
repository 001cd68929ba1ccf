using System.Text;
using Solletra.Collections;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.Mvvm.Services;
using Solletra.Validation;
using DxAppView = DevExpress.XtraBars;

// ReSharper disable once CheckNamespace

namespace Solletra.IncuCyte.Win.Mvvm.Services.Messaging
{
   /// -------------------------------------------------------------------------------------------
   ///  <summary>
   ///     IncuCyte implementation of the application's message services.
   ///  </summary>
   /// ------------------------------------------------------------------------------------------- 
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
      void IAnalysisJobMessageService.AlysJobTypeSelectionRequired(object owner)
      {
         MessageService.ShowMessage(owner, "You must select a Licensed Analysis Type to continue.", "Selection Required");
      }

      void IAnalysisJobMessageService.YouMustSelectProcDefToContinue(object owner)
      {
         MessageService.ShowMessage(owner, "An Analysis Definition selection is required to proceed.", "Selection Required");
      }

      /// <summary>
      /// The text and caption come entirely from the validation result, with the long description
      /// as the body and the short one as the caption.
      /// </summary>
      void IAnalysisJobMessageService.MissingRequiredProcDefImageChannels(object owner, DescribedBooleanResult val)
      {
         MessageService.ShowMessage(owner, val.LongDescription, val.ShortDescription);
      }

      /// <summary>
      /// This shows the validation result in the same way as the image-channel check above.
      /// </summary>
      void IAnalysisJobMessageService.MissingRequiredOverlapImageChannels(object owner, DescribedBooleanResult val)
      {
         MessageService.ShowMessage(owner, val.LongDescription, val.ShortDescription);
      }

      void IAnalysisJobMessageService.YouMustSelectAtleastOneImageStack(object owner)
      {
         MessageService.ShowMessage(owner, "You must select at least one Image. Click on an image to select.", "Selection Required");
      }

      void IAnalysisJobMessageService.Atleast1ScanAnd1SwellIsRequired(object owner, bool anyScansSelected, bool anySwellsSelected, string swellDescription, string typeDescription)
      {
         // No dialog is shown when both a Scan and a swell are already selected, so callers may
         // call this without checking first.
         if (anyScansSelected && anySwellsSelected)
         {
            return;
         }

         // The sentence names only what is missing. With no Scan but a swell selected, it reads
         // "Please select at least one Scan to X." With neither selected, it reads "Please select
         // at least one Scan and one <swellDescription> to X."
         var sb = new StringBuilder();
         sb.Append("Please select at least");
         if (!anyScansSelected)
         {
            sb.Append(" one Scan");
         }
         // The " and" joiner is added only when both items are missing, so a single missing item
         // never gets a dangling conjunction.
         if (!anyScansSelected && !anySwellsSelected)
         {
            sb.Append(" and");
         }
         if (!anySwellsSelected)
         {
            sb.Append(" one " + swellDescription);
         }
         // typeDescription is inserted as the verb phrase after "to", so callers pass wording like
         // "analyze", not a noun.
         sb.Append(" to " + typeDescription + ".");

         MessageService.ShowMessage(owner, sb.ToString(), "Selections Required");
      }

      void IAnalysisJobMessageService.YouMustSelectAVessel(object owner)
      {
         MessageService.ShowMessage(owner, "You must selected a Vessel to continue.", "Selection Required");
      }

      void IAnalysisJobMessageService.InvalidTagNames(object owner)
      {
         MessageService.ShowMessage(owner, "The Object Names in the Analysis Definition must be unique.", "Identical Object Names");
      }

      /// <summary>
      /// saveOrContinue is placed after "want to" in the question, so it should be a bare verb such
      /// as "save" or "continue". The method returns true only for Yes; No, or closing the dialog,
      /// counts as false.
      /// </summary>
      bool IAnalysisJobMessageService.AreYouSureYouWantToSaveOrContinueAnUnpreviewedProcDef(object owner, string saveOrContinue)
      {
         var sb = new StringBuilder();
         sb.AppendLine("The most recent changes to the Analysis Definition have not been previewed.");
         sb.AppendLine("");
         sb.AppendLine("Are you sure you want to " + saveOrContinue + " without previewing?");
         string msg = sb.ToString();
         // Only an explicit Yes allows saving or continuing without a preview.
         return MessageService.ShowMessage(owner, msg, "Analysis Definition Not Previewed",
               DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question) == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.CannotSaveProcDefPhaseModelRequiresTraining(object owner)
      {
         string msg = "The most recent changes to the Analysis Definition cannot be saved without first previewing.";
         MessageService.ShowMessage(owner, msg, "Analysis Definition Not Previewed");
      }

      void IAnalysisJobMessageService.DeviceAnalysisJobCreated(object owner, string serverName, IncuCyteUserPreferences userPrefs)
      {
         // Once the user has opted out, nothing is shown and the preferences are not touched.
         if (userPrefs.DontShowAlysJobCreatedMessageAgain)
         {
            return;
         }

         // Line breaks are written as <br> tags here. Other messages in this file use
         // Environment.NewLine or AppendLine instead.
         string msg = "Your Analysis has been created.<br><br>" +
                      "The " + serverName + " Controller will process it as soon as possible.<br>" +
                      "Its status can be viewed through the Analysis Queue.<br>" +
                      "You will be redirected to the queue when the window closes.";
         // The opt-out callback writes the checkbox state straight back into the passed
         // preferences object, so unchecking it later restores the message. The false argument is
         // passed as the initial opt-out value.
         MessageService.ShowOptOutMessage(owner, msg, "Analysis Created", optOut =>
               {
                  userPrefs.DontShowAlysJobCreatedMessageAgain = optOut;
               }, false,
               DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
      }

      void IAnalysisJobMessageService.AnalysisJobCreationFailed(object owner, System.Exception ex)
      {
         string primaryText = "An error occurred while attempting to launch the analysis.";
         string caption = "Analysis Error";
         // A null exception still produces the dialog, only with empty details, so callers need
         // not guard against null.
         string details = ex != null ? ex.GetFullReport() : "";
         MessageService.ShowDetailsMessage(owner, primaryText, details, caption);
      }

      void IAnalysisJobMessageService.ProcDefAddImageStackDuplicates(object owner)
      {
         MessageService.ShowMessage(owner, "Some of the selected images were not added because they were already selected.", "Duplicate Images");
      }

      void IAnalysisJobMessageService.ProcDefNoVesselDonors(object owner)
      {
         MessageService.ShowMessage(owner, "There are no other compatible vessels that match the current Analysis Definition.", "Incompatible Vessels");
      }

      void IAnalysisJobMessageService.CreateJobTimeout(object owner)
      {
         // This message is shown with the Information icon rather than the default, because the
         // analysis is still initialising rather than failing.
         string msg = "Initialization of the Analysis is taking longer than expected." + System.Environment.NewLine +
                      "Once initialized, the Analysis will appear in the grid of queued Analyses on the Status page in the main window." + System.Environment.NewLine +
                      System.Environment.NewLine +
                      "The analysis of tens of thousands of images can take several minutes to initialize.";
         MessageService.ShowMessage(owner, msg, "Analysis Is Initializing", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
      }

      void IAnalysisJobMessageService.CurrentUserDoesNotHavePermissionToAddOrRemoveProcDefImages(object owner)
      {
         MessageService.ShowMessage(owner, "You do not have permission to either add or remove Analysis Definition Images.", "Add/Remove Analysis Definition Image Not Allowed");
      }

      bool IAnalysisJobMessageService.AddingImagesWillCauseRetraining(object owner)
      {
         return MessageService.ShowMessage(owner,
               "Adding images to the image set will cause the phase training model to be retrained.<br><br>Do you wish to continue and select images to add to the image set?",
               "Add Analysis Definition Images",
               DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question)
            == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.YouMayNotRemoveTheOnlyProcDefImageStack(object owner)
      {
         MessageService.ShowMessage(owner, "You may not remove the only Analysis Definition Image.",
            "Remove Analysis Definition Image Not Allowed");
      }

      /// <summary>
      /// When retraining is required, the warning about the phase training model is put in front of
      /// the shared question. Without it, only the question is asked.
      /// </summary>
      bool IAnalysisJobMessageService.ConfirmRemoveProcDefImageStack(object owner, bool requiresRetraining)
      {
         string msg = "";
         if (requiresRetraining)
         {
            msg += "Removing an image from the image set will cause the phase training model to be retrained.<br><br>";
         }
         msg += "Do you wish to continue and remove the selected image from the image set?";
         return MessageService.ShowMessage(owner, msg,
               "Remove Analysis Definition Image",
               DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question)
            == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.LaunchJobUnavailableForUser(object owner)
      {
         MessageService.ShowMessage(owner,
            "This user account does not have adequate permissions to launch an analysis.", "Insufficient Privileges");
      }

      void IAnalysisJobMessageService.UnderConstruction(object owner)
      {
         MessageService.ShowMessage(owner,
             "Launch analysis Job is temporarily block till 2020 IR1.", "Under Construction");
      }

      void IAnalysisJobMessageService.InvalidLicensePreventsLaunchAnalysisJob(object owner)
      {
         var sb = new StringBuilder();
         sb.AppendLine("The licenses for the analysis types available for this vessel are either inactivated or expired.");
         sb.AppendLine();
         sb.AppendLine(PleaseContactAlviRoScienceSupportIfYouBelieveYouAreReceivingThisMessageInError);
         MessageService.ShowMessage(owner, sb.ToString(), "No Licensed Analysis Types");
      }

      /// <summary>
      /// The session type's description is lower-cased so it reads naturally mid-sentence.
      /// actionType starts the second sentence, so it should be capitalised, for example "Launch
      /// Analysis".
      /// </summary>
      void IAnalysisJobMessageService.InvalidLicensingPreventsLaunchAnalysis(object owner, SessionType sessionType, string actionType)
      {
         var sb = new StringBuilder();
         string caption = "Invalid Licensing";
         sb.AppendLine("The licensing for the current " + sessionType.Description.ToLower() + " is invalid. " + actionType + " requires a valid license.");
         sb.AppendLine();
         sb.AppendLine(PleaseContactAlviRoScienceSupportIfYouBelieveYouAreReceivingThisMessageInError);
         MessageService.ShowMessage(owner, sb.ToString(), caption);
      }

      /// <summary>
      /// This overload covers a definition that is already gone. It uses the Warning icon and tells
      /// the user the grid will refresh.
      /// </summary>
      void IAnalysisJobMessageService.ProcDefDeleteFailed(object owner)
      {
         MessageService.ShowMessage(owner, 
            "Could not delete the Analysis Definition because it was already deleted. The grid will be refreshed.", 
            "Analysis Definition Delete Failed", 
            DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Warning);
      }

      /// <summary>
      /// This overload covers any other deletion error. Exception details are added only under the
      /// debug check below.
      /// </summary>
      void IAnalysisJobMessageService.ProcDefDeleteFailed(object owner, System.Exception ex)
      {
         var sb = new StringBuilder();
         sb.AppendLine("Could not delete the Analysis Definition due to an unexpected error.");
         // The exception text is added only in debug builds. Release users see only the generic
         // sentence.
         if (SnDev.IsDebug)
         {
            sb.AppendLine();
            sb.AppendFormat("Error: {0}", ex.AllMessages());
         }

         MessageService.ShowMessage(owner, 
            sb.ToString(), 
            "Analysis Definition Delete Failed");
      }

      void IAnalysisJobMessageService.ProcDefDeleteFailedDueToSchedule(object owner)
      {
         MessageService.ShowMessage(owner,
            "Could not delete the Analysis Definition because it is currently associated with a vessel in the schedule.",
            "Analysis Definition Delete Failed");
      }

      bool IAnalysisJobMessageService.ProcDefDeleteConfirmation(object owner)
      {
         return MessageService.ShowMessage(owner, 
            "Are you sure you want to delete this Analysis Definition?", 
            "Analysis Definition Delete Confirmation", 
            DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question)
               == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.ProcDefEditFailed(object owner)
      {
         MessageService.ShowMessage(owner,
             "Could not edit the Analysis Definition because it was deleted. The grid will be refreshed.",
             "Analysis Definition Edit Failed");
      }

      void IAnalysisJobMessageService.ProcDefExportFailed(object owner)
      {
         MessageService.ShowMessage(owner,
             "Could not export the Analysis Definition because it was deleted. The grid will be refreshed.",
             "Analysis Definition Export Failed");
      }

      /// <summary>
      /// Each unrecognised DbUpdateSpec name goes on its own line in the details pane, under the
      /// header line. The primary text stays short.
      /// </summary>
      void IAnalysisJobMessageService.ProcDefImportOfNewerVersionThanMeProhibited(object owner, System.Collections.Generic.List<string> unexpectedDbParts)
      {
         string primaryText = "The selected Analysis Definition was exported from a newer GUI, so it cannot be imported by this earlier version.";
         string details = "The following DbUpdateSpecs are not recognized:" + System.Environment.NewLine + unexpectedDbParts.Join(System.Environment.NewLine);
         MessageService.ShowDetailsMessage(owner, primaryText,
            details,
            "Analysis Definition Import Prohibited",
            DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error);
      }

      void IAnalysisJobMessageService.ImportProcDefRequiresFileSelection(object owner)
      {
         MessageService.ShowMessage(owner, 
            "Import requires the selection of an Analysis Definition file." +
            "<br><br>" +
            "Use the Browse button to select an Analysis Definition to import. ", 
            "No Analysis Definition Specified");
      }

      void IAnalysisJobMessageService.ImportedProcDefBuildTypeMismatch(object owner)
      {
         MessageService.ShowMessage(owner, 
            "The selected Analysis Definition was exported from a Device or Archive that supports a different set of Optical Modules",
            "Analysis Definition Import Prohibited");
      }

      void IAnalysisJobMessageService.ProcDefRenameFailed(object owner)
      {
         MessageService.ShowMessage(owner,
            "Could not rename the Analysis Definition because it was deleted. The grid will be refreshed.",
            "Analysis Definition Rename Failed");
      }

      void IAnalysisJobMessageService.ProcDefSaveCopyFailed(object owner)
      {
         MessageService.ShowMessage(owner,
            "Could not save a copy of the Analysis Definition because it was deleted. The grid will be refreshed.",
            "Analysis Definition Save Copy Failed");
      }

      /// <summary>
      /// This is a three-way result for the exit prompt. True means save and exit, false means exit
      /// without saving, and null means stay in the editor. Any result other than Yes or No,
      /// including closing the window, is treated as Cancel.
      /// </summary>
      bool? IAnalysisJobMessageService.ProcDefExitConfirmation(object owner)
      {
         var exitMsgResult = MessageService.ShowMessage(owner, 
            "Do you want to save the changes to your Analysis Definition?",
            "Unsaved Changes", DevExpress.Mvvm.MessageButton.YesNoCancel, DevExpress.Mvvm.MessageIcon.Warning);
         switch (exitMsgResult)
         {
            case DevExpress.Mvvm.MessageResult.Yes:
               return true;   // DoSave is true.
            case DevExpress.Mvvm.MessageResult.No:
               return false;  // DoSave is false.
            default:
               return null;   // Cancel.
         }
      }

      /// <summary>
      /// The result is inverted relative to the question. The user is asked whether to lose the
      /// changes, and the method returns true when they answer No, meaning they want to go back to
      /// the editor. It returns false when they accept losing the changes.
      /// </summary>
      bool IAnalysisJobMessageService.ProcDefReturnToEditorToPreviewToSave(object owner)
      {
         return MessageService.ShowMessage(owner, 
               "You have unsaved Analysis Definition changes.<br><br>Are you sure you want to lose these changes?",
               "Unsaved Changes",
               DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Warning)
            == DevExpress.Mvvm.MessageResult.No;
      }

      /// <summary>
      /// Unlike the method above, true here means Yes, that is, return to the editor to save under
      /// a different name.
      /// </summary>
      bool IAnalysisJobMessageService.ProcDefReturnToEditorToSaveAs(object owner)
      {
         return MessageService.ShowMessage(owner, 
               "You have unsaved Analysis Definition changes.<br><br>Do you want to return to the editor and save it as a different Analysis Definition?",
               "Unsaved Analysis Definition",
               DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Warning)
            == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.ProcDefFailedToSaveCurrentlyInUse(object owner)
      {
         MessageService.ShowMessage(owner,
            "Could not save the Analysis Definition changes because it is currently in use. A copy can be saved instead by using the Save As option.",
            "Analysis Definition Cannot Be Saved");
      }

      /// <summary>
      /// maxSetupForms appears only in the normal-mode text. In console mode the message gives no
      /// number and instead steers the user toward a networked PC.
      /// </summary>
      void IAnalysisJobMessageService.ProcDefTooManySetupFormsOpen(object owner, int maxSetupForms)
      {
         string msg;
         // IncuCyteZoomConsoleMode is a static flag read at the time the message is shown, so the
         // wording follows the current session mode.
         if (!IncuCyteZoomConsoleMode.IsZoomConsoleMode)
         {
            msg = $"Only {maxSetupForms} Analysis Definition Editors can be opened at one time. Please close an Analysis Definition editor before attempting to open another.";
         }
         else
         {
            msg = "The number of Analysis Definition Editors that can be opened is limited when logged into the IncuCyte controller because these consume too many system resources. Please use a conventional connection to a networked PC for this activity.";
         }
         MessageService.ShowMessage(owner, msg,
            "Too Many Analysis Definition Editors Open");
      }

      void IAnalysisJobMessageService.PreviewUnavailable(object owner)
      {
         MessageService.ShowMessage(owner,
            "A set of images to preview could not be found.  Please check your selection of image channels to analyze.", "Unable to Preview");
      }

      /// <summary>
      /// The message grows according to its inputs. The "Analyze Future Scans" warning appears only
      /// for session types that can scan. The Job ID clause is added only when jobID is non-empty.
      /// For example, with name "A" and jobID "7", the question ends "...uses 'A' for Job ID 7?".
      /// </summary>
      bool IAnalysisJobMessageService.JobStatusConfirmJobDelete(object owner, string procDefName, string jobID, SessionType st)
      {
         var sb = new StringBuilder();
         sb.AppendLine("Deleting the Analysis that uses Analysis Definition '" + procDefName + "' will not only remove it from the queue, but it will permanently delete all the data associated with it.");

         // Sessions that cannot scan have no future scans to process, so this sentence would not
         // apply to them.
         if (st.CanScan)
         {
            sb.AppendLine("If it is scheduled to 'Analyze Future Scans', then it will no longer process newly-scanned images.");
         }

         sb.AppendLine();
         sb.Append("Are you sure you want to permanently delete the Analysis that uses '" + procDefName + "'");
         // A null or empty jobID leaves the question ending right after the quoted definition
         // name.
         if (!string.IsNullOrEmpty(jobID))
         {
            sb.Append(" for Job ID " + jobID);
         }
         sb.Append("?");

         return MessageService.ShowMessage(owner, sb.ToString(),
               "Delete Analysis?", DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question)
            == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.CannotCloseDuringPreview(object owner)
      {
         MessageService.ShowMessage(owner, "The Preview operation must complete before exiting.",
            "Preview Not Complete");
      }

      void IAnalysisJobMessageService.JobDeleteTakingTooLong(object owner)
      {
         MessageService.ShowMessage(owner, "Deletion of the Analysis is taking longer than expected and will continue unattended.",
            "Delete Will Continue Unattended", DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Information);
      }

      void IAnalysisJobMessageService.ReadOnlyProcDef(object owner)
      {
         MessageService.ShowMessage(owner, "Read-Only Analysis Definitions cannot be edited.",
            "Read-Only Analysis Definition");
      }

      void IAnalysisJobMessageService.InvalidLicensePreventsEditProcDef(object owner)
      {
         string msgTitle = "The Analysis Definition cannot be edited";
         ShowCommonInvalidAnalysisLicense(owner, msgTitle);
      }

      /// <summary>
      /// actionDescription is used as the subject clause in front of "because the license...". For
      /// example, "The Preview request cannot be fulfilled" becomes "The Preview request cannot be
      /// fulfilled because the license for this Analysis Type is either inactivated or expired."
      /// The caption is always "Invalid License".
      /// </summary>
      private void ShowCommonInvalidAnalysisLicense(object owner, string actionDescription)
      {
         string title = "Invalid License";
         string msg = actionDescription + " because the license for this Analysis Type is either inactivated or expired.<br><br>" + 
                      PleaseContactAlviRoScienceSupportIfYouBelieveYouAreReceivingThisMessageInError;
         MessageService.ShowMessage(owner, msg, title);
      }

      /// <summary>
      /// This is the single shared support sentence appended to every licence message here, so its
      /// wording only needs changing in one place.
      /// </summary>
      private string PleaseContactAlviRoScienceSupportIfYouBelieveYouAreReceivingThisMessageInError
      {
         get
         {
            return "Please contact Solletra BioScience support if you believe you are receiving this message in error.";
         }
      }

      /// <summary>
      /// The message and the title are built in parallel from the same flags, so they always name
      /// the same items. With both flags true, the title reads "Discard Analysis Notes and Analysis
      /// Definition changes?".
      /// </summary>
      bool IAnalysisJobMessageService.AreYouSureToDiscardUnsavedAlysJobChanges(object owner, bool notesChanged, bool alysDefinitionChanged)
      {
         StringBuilder msgContent = new StringBuilder("Are you sure you want to discard your changes to the ");
         StringBuilder msgTitle = new StringBuilder("Discard ");

         if (notesChanged)
         {
            msgContent.Append("Analysis Notes");
            msgTitle.Append("Analysis Notes");
         }

         // The " and " joiner is added only when both kinds of change are present.
         if (notesChanged && alysDefinitionChanged)
         {
            msgContent.Append(" and ");
            msgTitle.Append(" and ");
         }

         if (alysDefinitionChanged)
         {
            msgContent.Append("Analysis Definition");
            msgTitle.Append("Analysis Definition");
         }

         msgContent.Append("?");
         // The title ends with " changes?" while the content ends with just "?", because the
         // content already says "your changes to the".
         msgTitle.Append(" changes?");

         return MessageService.ShowMessage(owner, msgContent.ToString(), msgTitle.ToString(), DevExpress.Mvvm.MessageButton.YesNo, DevExpress.Mvvm.MessageIcon.Question)
            == DevExpress.Mvvm.MessageResult.Yes;
      }

      void IAnalysisJobMessageService.CannotUpdateObjectNames(object owner)
      {
         MessageService.ShowMessage(owner,
            "The Analysis has been deleted.  As a result, the Object Name(s) cannot be updated.", 
            "Cannot Update Object Names");
      }

      void IAnalysisJobMessageService.ErrorUpdatingJobDetails(object owner)
      {
         MessageService.ShowMessage(owner,
            "An error prevented the update of Analysis Details.",
            "Cannot Update Analysis Details");
      }

      void IAnalysisJobMessageService.InvalidLicensePreventsPreview(object owner)
      {
         string msgTitle = "The Preview request cannot be fulfilled";
         ShowCommonInvalidAnalysisLicense(owner, msgTitle);
      }

      void IAnalysisJobMessageService.InvalidLicensePreventsLaunchSubPopGatingJob(object owner)
      {
         string msgTitle = IncuCyteConstants.UiTerms.SubPopulationGating.LaunchAnalysis + 
                           " is unavailable";
         ShowCommonInvalidAnalysisLicense(owner, msgTitle);
      }

      void IAnalysisJobMessageService.JobDeletionFailed(object owner, System.Exception ex)
      {
         // A null exception yields empty details rather than skipping the dialog.
         string details = ex != null ? ex.GetFullReport() : "";
         MessageService.ShowDetailsMessage(owner, "An error occurred while deleting the Analysis.", details, "Delete Error");
      }
   }
}
