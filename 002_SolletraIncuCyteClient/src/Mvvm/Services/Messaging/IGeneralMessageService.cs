/*
 * Declares the catch-all dialogs shared across the client. They cover error and exception
 * displays, yes/no confirmations, memory and display warnings, the exit prompt, and failures
 * opening the user manual or the Technical Notes folder. ShowError has two overloads: one for a
 * pair of strings, and one for an exception with a caption and an optional message.
 * IGraphSaveMessageService inherits this interface, so its implementations must provide every
 * member here as well.
 */
using System.ComponentModel;
using System;
using Solletra.IncuCyte.Client.Models.Tracking;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
    public interface IGeneralMessageService
    {
        [Description("Generic message for displaying errors - called from multiple locations")]
        void ShowError(
			object owner,
            string longDescription,
            string shortDescription);

        /// <summary>
        /// Chosen when an Exception is the second argument. The message may be omitted, in which
        /// case it arrives as null.
        /// </summary>
        [Description("Generic message for displaying errors - called from multiple locations")]
        void ShowError(
			object owner,
            System.Exception ex,
            string caption,
            string message = null);

        /// <summary>
        /// allowCancel tells the implementation whether cancelling is an option. The bool result is
        /// the answer for the vessel-opening flow.
        /// </summary>
        [Description("Displayed when opening a vessel and memory usage on the client is high")]
        bool ApproachingMemoryLimitImpact(
	        object owner,
	        bool allowCancel );

        [Description("Displayed when accessing a feature that is not ready for production")]
		bool UnderConstruction(
			object owner,
			string message);

        [Description("Generic message for displaying exceptions - called from multiple locations")]
		void GenericExceptionWithDetails(
			object owner,
			string message,
			string dialogTitle,
			Exception ex );

		[Description("Displayed when opening the Connect form on clients with DPI settings higher than 96 DPI")]
		bool LargeFontDetected(
			object owner
			);

		[Description( "Generic message for displaying Yes/No confirmations - called from multiple locations" )]
		bool AreYouSure(
			object owner,
			string message,
			string caption
			);

		/// <summary>
		/// Receives the counts of open views, definitions and graphs, the schedule flag, the
		/// in-progress tasks, and whether exit came from outside the process or a Windows log-off,
		/// so one prompt can report all of them. For example, two unsaved vessel views and one
		/// unsaved definition arrive as 2 and 1.
		/// </summary>
		[Description( "Displayed when closing the main application window" )]
		bool SureYouWantToExit(
			object owner,
	        bool closedFromOutsideOfProcess,
	        bool modifiedSchedule,
	        int openHasUnsavedChangesVesselViewCount,
	        int openHasUnsavedUnmixChangesVesselViewCount,
	        int openHasUnsavedChangesProcDefsCount,
	        ITaskProgressList inProgressTasks,
	        int openGraphCount,
            bool automaticWindowsLogOff);

		[Description("Displayed when an unexpected error occurs while adding a manual entry to the device log")]
		void DeviceLogsFailureIncuCyteAddHistory(
			object owner
			);

		/// <summary>
		/// The manual's file name arrives as a String next to the exception. The not-found variant
		/// below takes only the name.
		/// </summary>
		[Description("Displayed when an error occurs opening the user manual")]
		void UserManualFailureAdobeAcrobat(object owner, Exception ex, String userManualFileName);


		[Description("Displayed when the user manual does not exist in its expected location")]
		void UserManualFileNotFound(object owner, String userManualFileName);

		[Description("Displayed when an error occurs opening the Technical Notes folder")]
		void TechnicalNotesFailure(
			object owner,
			Exception ex,
			String technicalNotesPath
			);

		[Description("Displayed when the Technical Notes folder does not exist in its expected location")]
		void TechnicalNotesFolderNotFound(object owner, String technicalNotesPath);

        [Description("Displayed from the backstage Debug menu - only visible in debug builds and used for identifying memory leaks with FreeImage")]
		void ShowMessage_FiDebugger_NotDisposed(
			object owner,
			string msg, 
			string caption);

        /// <summary>
        /// The context string tells the message what could not be edited.
        /// </summary>
        [Description("Generic message displayed when user does not have sufficient permissions to edit something - currently only used for analysis definitions")]
		void ShowInadequatePermissionsMessage(
			object owner,
			string context);

        [Description("Displayed when the user enters a non-numerical value into a numeric field")]
		void InvalidInputReverted(
			object owner);

        [Description("Generic message - only used by Vessel Type Designer tool")]
		void ShowGenericMessage(
			object owner, 
			string message, 
			string caption);
		
		/// <summary>
		/// Takes only the owner. Whether the plate map was missing or corrupt is not passed.
		/// </summary>
		[Description("The given plate map is either missing or corrupt")]
		void ErrorInvalidOrMissingPlateMapFile(
			object owner);
	}
}
