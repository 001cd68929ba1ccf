/*
 * Declares the messages for demo archives. A region covers failures while connecting to one,
 * followed by refusals for actions a demo session blocks, from deleting vessels and users to
 * calibration, exports, updates and shutdown. Nearly every member takes only the owner and returns
 * nothing, since a refusal needs no data. ReallyCreateDemo is the sole bool member.
 * ErrorConnectingToSpecifiedZoomDemo and CannotInitiateShutdownRestart are the only ones taking a
 * second parameter.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	/// <summary>
	/// There is one member per blocked action rather than one member taking an action name. The
	/// exception is restart and shutdown, which share a member.
	/// </summary>
	public interface IDemoMessageService
	{
		#region Connecting to Demo

		[Description("Displayed when the selected location holds no demo archive")]
		void SelectedDemoIsNotADemo(
			object owner
			);

		[Description("Displayed from Connect when entering a name starting with '#' that is not the proper demo name")]
		void SpecifiedDemoNotRecognized(
			object owner
			);

		[Description("Displayed when connecting to a demo archive that is not compatible with the GUI")]
		void SelectedDemoVersionNotCompatable(
			object owner
			);

		[Description("Displayed when unable to connect to a demo archive")]
		void SelectedDemoNotConnectable(
			object owner
			);

		/// <summary>
		/// This is the only connecting-region member that receives the caught exception. The others
		/// report a fixed condition.
		/// </summary>
		[Description("Displayed when an unexpected error occurs while connecting to a demo archive")]
		void ErrorConnectingToSpecifiedZoomDemo(
			object owner,
			System.Exception ex
			);

		#endregion Connecting to Demo

		/// <summary>
		/// From here on, each member refuses a single feature while a demo archive is connected.
		/// </summary>
		[Description("Displayed when attempting to open a vessel from a graph while connected to a demo archive")]
		void CannotOpenVesselViewFromGraph(
			object owner
			);

		[Description("Displayed when attempting to export diagnostics while connected to a demo archive")]
		void CannotExportDiagnostics(
			object owner
			);

		[Description("Displayed when attempting to delete a vessel while connected to a demo archive")]
		void CannotDeleteVessel(
			object owner
			);

		[Description("Displayed when attempting to create an archive while connected to a demo archive")]
		void CannotCreateArchive(
			object owner
			);

		/// <summary>
		/// The only confirmation in this interface. The bool result is the answer on whether to go
		/// on creating the demo.
		/// </summary>
		[Description("Displayed when starting to create a demo archive")]
		bool ReallyCreateDemo(
			object owner
			);

		[Description("Displayed when attempting to save a Scan Once Now scan while connected to a demo archive")]
		void CannotApplyOnDemandSchedule(
			object owner
			);

		[Description("Displayed when attempting to update vesselware while connected to a demo archive")]
		void CannotUpdateDatabase(
			object owner
			);

		[Description("Displayed when attempting to update the device while connected to a demo archive")]
		void CannotUpdateDevice(
			object owner
			);

		[Description("Displayed when attempting to update the license while connected to a demo archive")]
		void CannotLoadLicense(
			object owner
			);

		/// <summary>
		/// The caller passes the action wording in lower case, as the parameter name requires, for
		/// example restart or shut down. This lets one member cover both actions.
		/// </summary>
		[Description("Displayed when attempting to restart or shut down the device while connected to a demo archive")]
		void CannotInitiateShutdownRestart(
			object owner,
			string actionDescriptionAllLower
			);

		[Description("Displayed when attempting to synchronize the GUI and controller times while connected to a demo archive")]
		void CannotSynchronizeTimes(
			object owner
			);

		/// <summary>
		/// User-management refusals are separate members, one each for delete, modify, create,
		/// password change and security settings.
		/// </summary>
		[Description("Displayed when attempting to delete a user while connected to a demo archive")]
		void CannotDeleteUser(
			object owner
			);

		[Description("Displayed when attempting to modify a user while connected to a demo archive")]
		void CannotModifyUser(
			object owner
			);

		[Description("Displayed when attempting to create a user while connected to a demo archive")]
		void CannotCreateUser(
			object owner
			);

		[Description("Displayed when attempting to change password of selected user while connected to a demo archive")]
		void CannotChangePassword(
			object owner
			);

		[Description("Displayed when attempting to change setting while connected to a demo archive")]
		void CannotSaveSecuritySettings(
			object owner
			);

		/// <summary>
		/// These four refusals mirror the calibration tests declared in ICalTestMessageService,
		/// blocking each one in a demo session.
		/// </summary>
		[Description("Displayed when attempting to run spatial calibration while connected to a demo archive")]
		void CannotRunSpatialCalTest(
			object owner
			);

		[Description("Displayed when attempting to run optics calibration while connected to a demo archive")]
		void CannotRunOpticsCalTest(
			object owner
			);

		[Description("Displayed when attempting to run fluorescence calibration while connected to a demo archive")]
		void CannotRunFlrCalTest(
			object owner
			);

		[Description("Displayed when attempting to run all calibration tests while connected to a demo archive")]
		void CannotRunAllCalTests(
			object owner
			);

		[Description("Displayed when attempting to view calibration results while connected to a demo archive")]
		void CannotViewDetailedCalTestResults(
			object owner
			);

		/// <summary>
		/// Each export refusal is its own member: events, setup files, the database and device test
		/// logs.
		/// </summary>
		[Description("Displayed when attempting to export event or support files while connected to a demo archive")]
		void CannotExportEvents(
			object owner
			);

		[Description("Displayed when attempting to export setup files while connected to a demo archive")]
		void CannotCompleteExportSetupFiles(
			object owner
			);

		[Description("Displayed when attempting to export the database while connected to a demo archive")]
		void CannotExportDatabase(
			object owner
			);

		[Description("Displayed when attempting to export device test logs while connected to a demo archive")]
		void CannotCompleteExportDeviceTestLogs(
			object owner
			);

		[Description("Displayed when attempting to add printing marks to a vessel while connected to a demo archive")]
		void CannotAddPrintingMarksToVessel(
			object owner
			);

		/// <summary>
		/// Takes only the owner. No cube value is involved, since detection is what the demo
		/// blocks.
		/// </summary>
		[Description("Displayed when a user attempts to detect the current cube while in demo")]
		void DetectedCube( 
			object owner );

		[Description( "Displayed when a user attempts to apply User Defined Metrics to another Analysis Definition" )]
		void ApplyProcDefMetricsToOther( 
			object owner );

	}
}
