/*
 * Declares the dialogs the client raises around archives and demos. It covers browsing and
 * connecting to them, creating, deleting and closing archive jobs, size and disk-space checks,
 * error reports, and upgrading archives whose version does not match the application. Every member
 * takes an owner typed as object, so the contract references no window or view type. Each also
 * carries a DescriptionAttribute from System.ComponentModel, whose text is metadata read through
 * reflection and has no effect on a call. Void members only inform, while bool members hand an
 * answer back to the calling code. The interface holds no state and imposes no call order of its
 * own.
 */
using System;
using System.ComponentModel;
using Solletra.Validation;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	/// <summary>
	/// Everything an implementation shows reaches it through parameters. The pieces are URIs,
	/// names, exceptions, preferences, preformatted size strings or raw counts.
	/// </summary>
	public interface IArchiveMessageService
	{
		/// <summary>
		/// Along with the owner, it receives the user preferences, as do the demo-browsing,
		/// job-created, device-destination and scan-deselection members. An implementation
		/// therefore has the preferences at hand while showing the message.
		/// </summary>
		[Description("Displayed from the Connect screen when selecting to connect to an archive")]
		void GiveBrowsableArchivedInstructions(
			object owner,
			IncuCyteUserPreferences userPrefs
			);

		[Description("Displayed from the Connect screen when selecting to connect to an demo")]
		void GiveBrowsableDemosInstructions(
			object owner,
			IncuCyteUserPreferences userPrefs
			);

		/// <summary>
		/// It receives the caught exception itself rather than a message string, and serves folder
		/// and device sources alike.
		/// </summary>
		[Description("Displayed when an unexpected error occurs loading archives from a folder or a device")]
		void ViewDeviceAttachedArchivedVesselsFailed(
			object owner,
			Exception ex
			);

		/// <summary>
		/// No timeout length is passed. Any duration in the wording is up to the implementation.
		/// </summary>
		[Description("Displayed when the request to view archives from a device times out")]
		void ViewDeviceAttachedArchivedVesselsTimeout(
			object owner
			);

		/// <summary>
		/// The device is identified only by a descriptor string, not a device object. The
		/// client-side counterpart below needs no such value.
		/// </summary>
		[Description("Displayed when an archive job has been successfully created on the device")]
		void ViaDeviceArchJobCreated(
			object owner,
			IncuCyteUserPreferences userPrefs,
			string deviceDescriptor
			);

		[Description("Displayed when an archive job has been successfully created locally on the client")]
		void ViaClientArchJobCreated(
			object owner,
			IncuCyteUserPreferences userPrefs
			);

		[Description("Displayed when the request to delete an archive from the device takes longer than expected and times out")]
		void ArchiveDeleteTakingTooLong(
			object owner
			);

		/// <summary>
		/// The archive is named by a plain string. The errors counterpart below adds a second
		/// string for the error text.
		/// </summary>
		[Description("Displayed when viewing errors for an archive that has no errors")]
		void ArchiveHasNoErrors(
			object owner,
			string archiveName
			);

		/// <summary>
		/// The errors arrive as a single string, so any joining of several errors into one text
		/// happens before the call.
		/// </summary>
		[Description("Displayed when viewing errors for an archive with errors")]
		void ArchiveHasErrors(
			object owner,
			string archiveName,
			string errors
			);

		/// <summary>
		/// The session type lets this one member serve archives and demos alike. The unknown-error
		/// member below follows the same pattern and adds the exception.
		/// </summary>
		[Description("Displayed when a file sharing violation occurs while attempting to access a archive or demo")]
		void OpenArchiveDemoSharingViolation(
			object owner,
			string archiveUri,
			SessionType st
			);

		[Description("Displayed when an unexpected error occurs while taking some action on a archive or demo")]
		void OpenArchiveDemoUnknownError(
			object owner,
			string archiveUri,
			IncuCyte.SessionType st,
			Exception ex
			);

        [Description("Displayed when creating an archive on the device")]
        void SpecifyArchDestinationMessageOnBrowseIfDeviceSelected(
            object owner,
            IncuCyteUserPreferences userPrefs
            );

		[Description("Displayed when attempting to create an archive without specifying the destination drive or folder")]
		void SpecifyArchiveDestination(
			object owner
			);

		[Description("Displayed when attempting to create a local archive with a destination drive or folder that is no longer accessible")]
		void ArchiveDriveUnavailable(
			object owner
			);

		/// <summary>
		/// Only the validation result object is passed. The text to show is already inside it, so
		/// this member presents the result without building wording.
		/// </summary>
		[Description("Displayed when attempting to create an archive and the specified destination contains invalid characters or names (NOTE: the validation logic also builds the error message and passes that to this method)")]
		void ArchiveBooleanResultError(
			object owner,
			DescribedBooleanResult result
			);

		[Description("Displayed when a local archive job has been deleted from the client")]
		void DeleteViaClientArchJob(
			object owner
			);

		[Description("Displayed when attempting to delete an archive job that has already completed processing")]
		void ArchiveJobHasAlreadyCompleted(
			object owner
			);

		[Description("Displayed when attempting to delete an archive job that is already deleted")]
		void ArchiveJobHasAlreadyBeenDeleted(
			object owner
			);

		/// <summary>
		/// Returns a bool rather than void, so the long-duration warning yields an answer the
		/// caller can act on. Nothing at this level fixes which value means continue.
		/// </summary>
		[Description("Displayed when the user is attempting to create a local archive that will take several hours to complete")]
		bool WarnUserOfLongViaClientArchive(
			object owner
			);

		/// <summary>
		/// Returns a bool because, when the free-space check cannot run, the caller still needs a
		/// decision on whether to proceed.
		/// </summary>
		[Description("Displayed when attempting to create an archive and validation of available disk space cannot be performed")]
		bool CannotVerifyArchiveJobWillFitOnTargetDrive(
			object owner
			);

		[Description("Displayed when attempting to create an archive while the RAID is offline")]
		void ArchiveCreationProhibitedForRaidOffline(
			object owner
			);

		[Description("Displayed when a user with insufficient permissions attempts to delete an archive job")]
		void UserLacksPermissionToDeleteArchiveJob(
			object owner,
			string jobName
			);

		[Description("Displayed when attempting to create an archive at the same location as another archive")]
		void ArchiveExistsInDirAppendUnsupported(
			object owner
			);

		[Description("Displayed when attempting to create an archive within the folder structure of another archive")]
		void ArchiveDirMayNotBeInsideAnotherArchive(
			object owner
			);

		/// <summary>
		/// Although it reports a failure, it returns a bool, so the estimation failure still
		/// produces an answer for the creation flow.
		/// </summary>
		[Description("Displayed when an unexpected error occurs while estimating the size of an archive")]
		bool ArchiveSizeEstimationFailed(
			object owner
			);

		[Description("Displayed when attempting to create an archive and the size estimate was not able to complete successfully")]
		bool ContinueDespiteIncompleteArchiveEstimate(
			object owner
			);

		[Description("Displayed when attempting to create an archive on the device that exceeds the available disk space")]
		void ArchiveDoesntFitOnDriveToDevice(
			object owner
			);

		[Description("Displayed when attempting to create an archive on the client that exceeds the available disk space")]
		void ArchiveDoesntFitOnDriveToClient(
			object owner
			);

		/// <summary>
		/// The estimate and maximum are strings, so sizes and units are formatted by the caller
		/// before the call. ShowArchiveSize_bytes, by contrast, receives a raw long.
		/// </summary>
		[Description("Displayed when attempting to create an archive that will exceed the hard maximum size")]
		void ArchiveExceedsMaximumSize(
			object owner,
			string estimate,
			string maximum
			);

		/// <summary>
		/// Takes the same pair of strings as the hard-limit member above. It returns a bool because
		/// exceeding the recommended size, unlike the maximum, is presented as a choice.
		/// </summary>
		[Description("Displayed when attempting to create an archive that will exceed the recommended maxium size")]
		bool ContinueDespiteExceedingRecomendedSize(
			object owner,
			string estimate,
			string recommendedMax
			);

		[Description("Displayed when attempting to create an archive on the device and no device attached storage drives are available")]
		void DeviceHasNoArchiveDrivesReady(
			object owner,
			string deviceDescriptor
			);

		/// <summary>
		/// The archive is identified only by its URI string. The bool result is the confirmation
		/// the delete depends on.
		/// </summary>
		[Description("Displayed when deleting an archive from the device")]
		bool ConfirmDeleteDeviceAttachedArchive(
			object owner,
			string archiveUri
			);

		[Description("Displayed when an unexpected error occurs while deleting an archive")]
		void DeleteSelectedArchiveFailed(
			object owner,
			string archiveUri,
			Exception ex
			);

		/// <summary>
		/// The size is a long, so counts above the int limit of 2,147,483,647 bytes still fit.
		/// Turning, for example, 1,073,741,824 into 1 GiB is left to the implementation.
		/// </summary>
		[Description("Displayed when the user requests the size of an archive")]
		void ShowArchiveSize_bytes(
			object owner,
			long bytes
			);

		[Description("Displayed when an unexpected error occurs while calculating the size of an archive")]
		void DeviceAttachedArchiveSizeEstFailed(
			object owner,
			Exception ex
			);

		[Description("Displayed when attempting to open an archive on the device")]
		void DeviceAttachedArchCannotBeViewed(
			object owner,
			string archiveName
			);

		[Description("Displayed when attempting to create an archive without selecting any vessels")]
		void ArchiveVesselsRequiresSelections(
			object owner
			);

		[Description("Displayed when attempting to create an archive while running a beta version of the application")]
		bool ReallyCreateArchiveWhileBetaVersion(
			object owner
			);

		/// <summary>
		/// The bool result is the answer to closing the processor. Its description ties that choice
		/// to the job being deleted.
		/// </summary>
		[Description("Displayed when closing the archive job processor form")]
		bool AcceptClosingArchJobProcessorDeletesJob(
			object owner
			);

		/// <summary>
		/// Here vessel ids arrive as strings, while SelectedVesselsContainDeletedVessels takes them
		/// as ints. Callers convert to match each member.
		/// </summary>
		[Description("Displayed when trying to create an archive, and one or more vessels in the list are queued for an analysis job")]
		void SelectedVesselsHavePendingAnalysis(
			object owner,
			List<string> vesselIds
			);

		/// <summary>
		/// The caller supplies both the title and the text. The returned bool is the consent that
		/// UpdateArchiveAttempted's description presupposes, so this prompt comes before that
		/// report.
		/// </summary>
		[Description("Displayed when trying to connect to an archive, and the archive major is older than the GUI major.")]
		bool ArchiveNotConnectableButUpdatable(
			object owner,
			string title,
			string text
			);

		/// <summary>
		/// Reports the outcome in one call. The two flags are independent, the report and current
		/// version are strings, and the exception may accompany them. isDemo tells the
		/// implementation whether a demo or an archive was updated.
		/// </summary>
		[Description("Displayed when trying to connect to an archive, the archive major was older than the GUI major, the user consented to updating the archive, and the success or failure is reported.")]
		void UpdateArchiveAttempted(
			object owner,
			bool hasUpdateErrors,
			bool hasAlysJobDbsMissing,
			string upgradeReport,
			string currentArchVersion,
			Exception ex,
			bool isDemo
			);

		/// <summary>
		/// Adds a details string to the title and text. It returns void, unlike the updatable case,
		/// because no update is offered.
		/// </summary>
		[Description("Displayed when trying to connect to an archive, and the archive is newer than the GUI and cannot be updated.")]
		void ArchiveNotConnectableNotUpdatable(
			object owner,
			string title,
			string text,
			string details
			);

		/// <summary>
		/// Both lists are handed over as they are, so any comparison falls to the implementation.
		/// For example, archiving ids 4 and 7 while only 4 was found in the database arrives as
		/// lists [4, 7] and [4].
		/// </summary>
		[Description("Displayed when trying to archive a deleted vessel")]
		void SelectedVesselsContainDeletedVessels(
			object owner,
			List<int> archivingVesselIds,
			List<int> archivingVesselIdsFoundInDb
			);

		/// <summary>
		/// Receives the preferences together with the owner while scans are being deselected.
		/// </summary>
		[Description("Shown when deselecting scans during archive creation.")]
		void ByScanMetricsRemovedIfScanNotArchived(
			object owner,
			IncuCyteUserPreferences userPrefs
			);

	}
}
