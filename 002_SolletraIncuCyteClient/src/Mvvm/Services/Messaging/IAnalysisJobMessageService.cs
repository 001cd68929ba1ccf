/*
 * Message box contract for analysis work. Each method stands for one prompt or notice and takes
 * the object that should own the message box as its first argument. The methods fall into groups:
 * analysis, launch wizard, analysis definitions, job details, preview and archive analysis. Void
 * methods return no answer, bool returns carry a yes or no, and bool? returns allow a third
 * result. The Description attributes are System.ComponentModel metadata that say when each message
 * appears; they change no behavior.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solletra.Validation;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    /// <summary>
    /// Owners are typed as object, so any window or view can be passed in without this interface
    /// referring to a UI type.
    /// </summary>
    public interface IAnalysisJobMessageService
    {
        // Analysis

        [Description("Displayed when attempting to open an analysis or its details after the analysis has been deleted")]
        void JobLoadFailed(
            [Description("Owner of any message box")] 
            object owner,
            [Description("Include a note about needing to refresh the Analysis grid")] 
            bool gridRefreshNote);

        /// <summary>
        /// Carries the exception behind the read failure; the general failure below has the same
        /// parameters and differs only in which failure the caller has detected.
        /// </summary>
        [Description("Displayed when a read failure on an analysis database occurs while attempting to load analysis details for viewing/exporting")]
        void LoadAlysJobDetailsFailed_CantReadJobDB(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when an unexpected error occurs while attempting to load analysis details for viewing/exporting")]
        void LoadAlysJobDetailsFailed_GeneralException(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        /// <summary>
        /// Takes only the owner, so no job identity reaches this notice.
        /// </summary>
        [Description("Displayed when attempting to open an analysis that has not completed processing")]
        void CannotOpenInCompleteStatusJob(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Owner-only, like the definition-loading failure that follows; neither names the job.
        /// </summary>
        [Description("Displayed when attempting to rename an analysis that has been deleted")]
        void JobRenameFailed(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to export an analysis definition for an analysis that has been deleted")]
        void JobProcDefLoadingFailed(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// jobDescription is a free string built by the caller, so its wording is decided outside
        /// this service.
        /// </summary>
        [Description("Displayed when a user without the necessary permissions attempts to delete an analysis")]
        void UserLacksPermissionToDeleteAnalysisJob(
            [Description("Owner of any message box")] 
            object owner,
            [Description("String identifying the analysis job")] 
            string jobDescription);

        /// <summary>
        /// Returns the user's answer as a bool. hasChildAnalyses is passed so the prompt can
        /// account for analyses that have this one as their parent.
        /// </summary>
        [Description("Displayed when deleting an analysis")]
        bool AlysJobDeleteConfirmation(
            [Description("Owner of any message box")] 
            object owner,
            [Description("Indication of whether or not the analysis has known child analyses")] 
            bool hasChildAnalyses);

        // Launch New Analysis Wizard

        [Description("Displayed when attempting to open the Launch Analysis wizard when the vessel has unsaved unmixing values")]
        void CannotLaunchJobWithUnsavedUnmixing(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Unlike the unsaved unmixing notice before it, this returns a bool, so the user is asked
        /// rather than only told.
        /// </summary>
        [Description("Displayed when attempting to open the Launch Analysis wizard or add a vessel to the schedule with an analysis when no unmixing has been defined")]
        bool ConfirmLaunchJobWithNoSpectralUnmixing(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to continue in the Launch Analysis wizard without specifying a name for the analysis definition")]
        void ProcDefNameRequired(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when creating a new analysis definition, renaming an analysis definition, or importing an analysis definition with a name that already exists")]
        void UniqueProcDefNameRequired(
            [Description("Owner of any message box")] 
            object owner,
            [Description("Name of the analysis definition")] 
            string procdefName,
            [Description("Whether to include a hint that another name should be chosen")] 
            bool renameHint);

        /// <summary>
        /// The confirmation text arrives as mesg from the caller, and the bool carries the answer
        /// back.
        /// </summary>
        [Description("Displayed when closing the Launch Analysis wizard")]
        bool ConfirmCancellingWizard(
            [Description("Owner of any message box")] 
            object owner, string mesg);

        [Description("Displayed in the Launch Analysis wizard when attempting to use/copy an existing analysis definition and no definitions are compatible with the vessel")]
        void NoCompatibleProcDefs(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// This notice and the next cover two preview states, still running and not yet done; both
        /// take only the owner.
        /// </summary>
        [Description("Displayed when attempting to move forward or backward in the Launch/Edit Analysis wizard while on the preview page with the preview still in progress")]
        void ProcDefCurrentlyPreviewing(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to proceed in the Launch/Edit Analysis wizard past the preview page without having previewed")]
        void ProcDefIncomplete(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// This notice and the next each guard one wizard branch, new definition versus existing
        /// definition.
        /// </summary>
        [Description("Displayed when attempting to proceed in the Launch Analysis wizard along the new definition workflow without selecting an analysis type")]
        void AlysJobTypeSelectionRequired(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to proceed in the Launch Analysis wizard along the existing definition workflow without selecting an existing analysis definition")]
        void YouMustSelectProcDefToContinue(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Returns bool?, so besides yes and no the caller can receive null as a third result.
        /// </summary>
        [Description("Displayed when attempting to proceed in the Launch Analysis wizard along the existing definition workflow and the procdef allows reuse of the phase model")]
        bool? WouldYouLikeToReuseTheProcDefsPhaseModel(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Passes through a DescribedBooleanResult from Solletra.Validation, so the notice can use
        /// the validation outcome; the overlap channel notice below takes the same type.
        /// </summary>
        [Description("Displayed when creating an analysis definition (other than NeuroTrack) and not specifying any image channels")]
        void MissingRequiredProcDefImageChannels(
            [Description("Owner of any message box")] 
            object owner, DescribedBooleanResult val);

        [Description("Displayed when creating an analysis definition and not specifying any overlap image channels")]
        void MissingRequiredOverlapImageChannels(
            [Description("Owner of any message box")] 
            object owner, DescribedBooleanResult val);

        [Description("Displayed when creating an analysis definition and not selecting any image for inclusion")]
        void YouMustSelectAtleastOneImageStack(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// The two flags tell which selection is missing. For example, with anyScansSelected true
        /// and anySwellsSelected false, only swells are lacking. The two description strings let
        /// one message serve wells and other container kinds.
        /// </summary>
        [Description("Displayed when attempting to launch an analysis without selecting at least one scan and at least one swell")]
        void Atleast1ScanAnd1SwellIsRequired(
            [Description("Owner of any message box")] 
            object owner, bool anyScansSelected, bool anySwellsSelected,
            [Description("String to identify the container within the vessel (e.g. well/assay)")]
            string swellDescription,
            [Description("String to identify a Well Type (e.g. well type, assay type")]
            string typeDescription);

        [Description("Displayed when attempting to add images from another vessel to an analysis definition without actually selecting a vessel")]
        void YouMustSelectAVessel(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Owner-only: the names that clash are not passed in.
        /// </summary>
        [Description("Displayed when the object names for an analysis or analysis definition are not unique")]
        void InvalidTagNames(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// saveOrContinue is a phrase supplied by the caller, so one confirmation covers both
        /// saving and continuing; the bool returns the answer.
        /// </summary>
        [Description("Displayed when attempting to continue with creating/editing an analysis definition without previewing definition changes")]
        bool AreYouSureYouWantToSaveOrContinueAnUnpreviewedProcDef(
            [Description("Owner of any message box")] 
            object owner, 
            [Description("A phrase indicating whether the user is trying to save changes or trying to continue while making changes")] 
            string saveOrContinue);

        /// <summary>
        /// Void, so unlike the confirmation above it offers no choice to go on.
        /// </summary>
        [Description("Displayed when attempting to continue with creating/editing an analysis defintion but definition changes must be previewed before continuing")]
        void CannotSaveProcDefPhaseModelRequiresTraining(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// The only message here that takes a serverName; userPrefs travels with it as well, as it
        /// does in the archive success notice further down.
        /// </summary>
        [Description("Displayed when an analysis is successfully created in a device")]
        void DeviceAnalysisJobCreated(
            [Description("Owner of any message box")] 
            object owner,
            [Description("The IP address or server identifier")] 
            string serverName,
            [Description("The current user preferences")] 
            IncuCyteUserPreferences userPrefs);

        /// <summary>
        /// Takes the exception from the failed creation; a request timeout has its own owner-only
        /// message, CreateJobTimeout.
        /// </summary>
        [Description("Displayed when an unexpected error occurs while creating an analysis")]
        void AnalysisJobCreationFailed(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when adding images to an existing analysis definition and some images are duplicates of images already part of the definition")]
        void ProcDefAddImageStackDuplicates(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Owner-only: the vessels that were checked are not passed in.
        /// </summary>
        [Description("Displayed when attempting to add images to an existing analysis definition and no other vessel is compatible with the definition")]
        void ProcDefNoVesselDonors(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when the request to create an analysis takes longer than expected and causes a request timeout")]
        void CreateJobTimeout(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when a user with insufficient permissions attempts to add or remove images from an existing analysis definition")]
        void CurrentUserDoesNotHavePermissionToAddOrRemoveProcDefImages(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Returns a bool, so the user can accept or decline the retraining that adding images
        /// brings.
        /// </summary>
        [Description("Displayed when attempting to add images to alys def for job type that requires phase training model to be retrained when adding images")]
        bool AddingImagesWillCauseRetraining(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Void notice, paired with ConfirmRemoveProcDefImageStack below, which returns a bool.
        /// </summary>
        [Description("Displayed when attempting to remove the last image from an analysis definition")]
        void YouMayNotRemoveTheOnlyProcDefImageStack(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// requiresRetraining lets the confirmation mention that later analyses will need the
        /// definition retrained.
        /// </summary>
        [Description("Displayed when removing an image from an analysis definition")]
        bool ConfirmRemoveProcDefImageStack(
            [Description("Owner of any message box")] 
            object owner, 
            [Description("Indication of whether or not later analyses implicitly require a retrain of the ProcDef")] 
            bool requiresRetraining);

        /// <summary>
        /// This message and the license block after it both stop a launch and return nothing.
        /// </summary>
        [Description("Displayed when a user with insufficient permissions attempts to launch an analysis")]
        void LaunchJobUnavailableForUser(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when a user attempts to launch an analysis for a vessel that has no supported analysis")]
        void InvalidLicensePreventsLaunchAnalysisJob(
            [Description("Owner of any message box")] 
            object owner);


        [Description("Displayed when a user attempts to launch an analysis for a vessel with 3Color Optical Module")]
        void UnderConstruction(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// sessionType and actionType let one licensing message cover both analysis and
        /// classification launches.
        /// </summary>
        [Description("Displayed when a user attempts to launch analysis or classification with invalid licensing")]
        void InvalidLicensingPreventsLaunchAnalysis(
            [Description("Owner of any message box")] 
            object owner, SessionType sessionType, string actionType);

        // Analysis definitions

        [Description("Displayed when attempting to delete an analysis definition that has already been deleted")]
        void ProcDefDeleteFailed(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Overload of ProcDefDeleteFailed: the owner-only version covers a definition that is
        /// already deleted, and this one carries the unexpected exception.
        /// </summary>
        [Description("Displayed when an unexpected error occurs while deleting an analysis definition")]
        void ProcDefDeleteFailed(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when attempting to delete an analysis definition that is associated with a vessel in the current repeating schedule")]
        void ProcDefDeleteFailedDueToSchedule(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Returns the user's answer to the delete; no definition name is passed in.
        /// </summary>
        [Description("Displayed when deleting an analysis definition")]
        bool ProcDefDeleteConfirmation(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Owner-only, as are the export, rename and save-copy failures that follow for a deleted
        /// definition.
        /// </summary>
        [Description("Displayed when attempting to start editing an analysis definition that has been deleted")]
        void ProcDefEditFailed(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to export an analysis definition that has been deleted")]
        void ProcDefExportFailed(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// The list arrives as ready-to-read strings, so this service does not need to know the
        /// database layout.
        /// </summary>
        [Description("Displayed when attempting to import an analysis definition that came from a newer version of the GUI than the version currently running")]
        void ProcDefImportOfNewerVersionThanMeProhibited(
            [Description("Owner of any message box")] 
            object owner,
            [Description("User readable description of unexpected dependency tables")] 
            List<string> unexpectedDbParts);

        [Description("Displayed when attempting to import an analysis definition without specifying a name for the definition")]
        void ImportProcDefRequiresFileSelection(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to import a ProcDef that is not compatible with the Device's BuildType")]
        void ImportedProcDefBuildTypeMismatch(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to rename an analysis definition that has been deleted")]
        void ProcDefRenameFailed(
            [Description("Owner of any message box")]
            object owner);

        [Description("Displayed when attempting to save a copy of an analysis definition that has been deleted")]
        void ProcDefSaveCopyFailed(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Returns bool?, which gives three outcomes; the two exit messages that follow cover the
        /// other cases and return a plain bool.
        /// </summary>
        [Description("Displayed when closing the analysis definition editor with unsaved changes that have been previewed and the user is either an admin or the owner of the definition")]
        bool? ProcDefExitConfirmation(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when closing the analysis definition editor with unsaved changes that cannot be saved without previewing")]
        bool ProcDefReturnToEditorToPreviewToSave(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when closing the analysis definition editor with unsaved changes that have been previewed and the user is neither an admin nore the owner of the definition")]
        bool ProcDefReturnToEditorToSaveAs(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to save edits for an analysis definition that is currently being used by an analysis")]
        void ProcDefFailedToSaveCurrentlyInUse(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// maxSetupForms is the limit the caller supplies; this interface holds no limit of its
        /// own.
        /// </summary>
        [Description("Displayed when the limit on the number of open analysis definition editors has been exceeded")]
        void ProcDefTooManySetupFormsOpen(
            [Description("Owner of any message box")] 
            object owner, int maxSetupForms);

        [Description("Displayed when attempting to start preview without any images")]
        void PreviewUnavailable(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Here the job id is a string, while IAnalysisJobService.DeleteJob takes an int jobId; a
        /// SessionType st is passed as well.
        /// </summary>
        [Description("Displayed when deleting an analysis from the analysis status queue")]
        bool JobStatusConfirmJobDelete(
            [Description("Owner of any message box")] 
            object owner, string procDefName, string jobID, SessionType st);

        [Description("Displayed when attempting to close the analysis definition editor while preview is still in progress")]
        void CannotCloseDuringPreview(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when the request to delete an analysis is taking longer than expected and causes a request timeout")]
        void JobDeleteTakingTooLong(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Owner-only, like the license block on editing that follows; neither takes any definition
        /// details.
        /// </summary>
        [Description("Displayed when attempting to start editing a read-only analysis definition")]
        void ReadOnlyProcDef(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when attempting to start editing an unlicensed analysis definition")]
        void InvalidLicensePreventsEditProcDef(
            [Description("Owner of any message box")] 
            object owner);

        // Job Details

        [Description("Displayed when closing the analysis details form with unsaved changes")]
        bool AreYouSureToDiscardUnsavedAlysJobChanges(
            [Description("Owner of any message box")] 
            object owner, bool notesChanged, bool alysDefinitionChanged);

        [Description("Displayed when attempting to save updated object names after an analysis has been deleted")]
        void CannotUpdateObjectNames(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Takes no exception, unlike the other unexpected-error messages here, each of which takes
        /// one.
        /// </summary>
        [Description("Displayed when an unexpected error occurs while saving updates to an existing analysis")]
        void ErrorUpdatingJobDetails(
            [Description("Owner of any message box")] 
            object owner);

        // preview

        [Description("Displayed when attempting to start previewing for an analysis type that is no longer active")]
        void InvalidLicensePreventsPreview(
            [Description("Owner of any message box")] 
            object owner);

        [Description("Displayed when user attempts to launch a SubPopGating classification for a vessel that has no valid SubPopGating license.")]
        void InvalidLicensePreventsLaunchSubPopGatingJob(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// Carries the exception. JobDeletionBlocked below covers a deletion the database refuses
        /// and takes no exception.
        /// </summary>
        [Description("Displayed when an unexpected error occurs while deleting an analysis")]
        void JobDeletionFailed(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when trying to delete a job that is blocked from deletion in the database")]
        void JobDeletionBlocked(
            [Description("Owner of any message box")] 
            object owner);

        #region async messages

        /// <summary>
        /// Takes the exception that ended the preview, like the processor error after it.
        /// </summary>
        [Description("Displayed when an unexpected error occurs while previewing")]
        void PreviewFailed(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when an unexpected error occurs while processing an analysis (NOTE: specific message strings are provided by the caller)")]
        void JobProcessorError(
            [Description("Owner of any message box")] 
            object owner,
            string message,
            Exception ex);

        #endregion async messages

        /// <summary>
        /// Returns a bool and also takes onOptOutSet, so the dialog answer comes back as the return
        /// value while the opt-out choice arrives through the callback.
        /// </summary>
        [Description("Displayed when starting preview while editing an analysis definition that is an older engine version than the current system")]
        bool ConfirmPhaseRetraining(
            [Description("Owner of any message box")] 
            object owner,
            [Description("Description of why phase retraining is required")] 
            string retrainReason,
            [Description("Called when user explicitly answers whether or not the system should automatically retrain")] 
            Action<bool> onOptOutSet);

        /// <summary>
        /// This message and the next both concern stacks with images missing on disk. Each takes
        /// only the owner, so the missing files are not named.
        /// </summary>
        [Description("Displayed when selecting a image stack for preview, but the stack has images missing on Disk")]
        void NewProcDefImageStackInvalid(
            [Description("Owner of any message box")] 
            object owner);
        [Description("Displayed when adding a image stack to a procdef, but the stack has images missing on Disk")]
        void AddProcDefImageStackInvalid(
            [Description("Owner of any message box")] 
            object owner);
        
        /// <summary>
        /// Takes the exception raised while the wizard page was loading.
        /// </summary>
        [Description("Displayed when an error occurs when loading a page in the wizard")]
        void WizardPageLoadError(
            [Description("Owner of any message box")] 
            object owner, Exception ex);

        [Description("Displayed when exporting an Analysis Definition that has 'By Scan' metrics.")]
        bool ImportWithoutByScanMetrics(
            [Description("Owner of any message box")] 
            object owner);

        /// <summary>
        /// alreadyAnalyzing is passed alongside st, so the success notice can take into account
        /// whether analysis was already running.
        /// </summary>
        [Description("Displayed when an analysis is successfully created in an archive")]
        void ArchiveDemoAnalysis_JobCreated(
            [Description("Owner of any message box")] 
            object owner,
            SessionType st,
            bool alreadyAnalyzing,
            [Description("The current user preferences")] 
            IncuCyteUserPreferences userPrefs);

        /// <summary>
        /// This message and the archive messages after it each take a SessionType st, except
        /// StartArchiveDemoAnalysisProcessorFailed, which takes an exception instead.
        /// </summary>
        [Description("Displayed when for launch or resume analysis while logged on to the console.")]
        void ArchiveDemoAnalysis_LaunchJobProhibitedInConsoleMode(
            [Description("Owner of any message box")] 
            object owner,
            SessionType st);
        [Description("Displayed when the system prevents resume archive analysis because another archive is being analyzed.")]
        void ArchiveDemoAnalysis_CantResumeJob(
            [Description("Owner of any message box")] 
            object owner,
            SessionType st);
        [Description("Displayed when the system prevents pause archive analysis beause it is being analyzed by anther GUI.")]
        void ArchiveDemoAnalysis_CantPauseJob(
            [Description("Owner of any message box")]
            object owner,
            SessionType st);
        /// <summary>
        /// Returns a bool, the only yes or no prompt in the archive group.
        /// </summary>
        [Description("Displayed when closing the connection will result in pausing archive analysis.")]
        bool AcceptStopProcessorAndCloseConnection(
            [Description("Owner of any message box")] 
            object owner,
            SessionType st);

        [Description("Displayed when launching an analysis job in an archive but another archive is already being analyzed on that computer.")]
        void OtherArchiveDemoAlreadyAnalyzing(
            [Description("Owner of any message box")] 
            object owner,
            SessionType st);
        [Description("Displayed when there was an error trying to start the archive analysis processor.")]
        void StartArchiveDemoAnalysisProcessorFailed(
            [Description("Owner of any message box")] 
            object owner,
            Exception ex);
    }
}
