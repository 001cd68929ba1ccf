/*
 * Sends named cross-process signals that announce schedule, host, drawer, scanning,
 * job-processing, calibration, licence and RAID events to whatever listens for them. Each public
 * method passes one name to the inherited WindowsSignaler.Signal. Most names are fixed. The
 * job-processor methods append the processor ID, and the calibration-test methods append formatted
 * suffixes. Every name carries the Windows "Global\" prefix, which puts a named kernel object in
 * the namespace shared across sessions. There is no state of its own, so the methods can be called
 * in any order.
 */
using Solletra.OSes;
using Solletra.OSes.Windows;
using System.Dynamic;

namespace Solletra.IncuCyte.Models.Devices.HardwareControls
{
	/// <summary>
	/// Listeners cannot tell some calls apart because they send the same name. NewJobCreated and
	/// JobContinued both send INCUCYTE_NEWJOB. OpticsTest and RunOpticsCalTest both send
	/// INCUCYTE_OPTICSTEST. JobProcessingStopped and AcknowledgeTerminateJobProcessing both send
	/// INCUCYTE_JOBPROCESSINGDONE plus the ID.
	/// </summary>
	public class HardwareControlSignaler : WindowsSignaler
	{
		public void	SchedulesChanged()
		{
			Signal("Global\\INCUCYTE_RELOAD_CFG");
		}

		public void HostReboot()
		{
			Signal("Global\\INCUCYTE_RESTART");
		}

		public void HostShutdown()
		{
			Signal("Global\\INCUCYTE_SHUTDOWN");
		}

		public void OpticsTest()
		{
			Signal("Global\\INCUCYTE_OPTICSTEST");
		}

		public void OpenDrawer()
		{
			Signal("Global\\INCUCYTE_OPENDRAWER");
		}

		public void CloseDrawer()
		{
			Signal("Global\\INCUCYTE_CLOSEDRAWER");
		}

		public void AutomationModeChanged()
		{
			Signal("Global\\INCUCYTE_AUTOMATION_MODE_CHANGED");
		}

		public void StopScanning()
		{
			Signal("Global\\INCUCYTE_STOPSCAN");
		}

		public void NewJobCreated()
		{
			Signal("Global\\INCUCYTE_NEWJOB");
		}

		public void ArchiveStarted()
		{
			Signal("Global\\INCUCYTE_ARCHIVING");
		}

		public void JobProcessingStopped(int jobProcessorID)
		{
			// The ID is appended with no separator, so processor 3 gives
			// "Global\INCUCYTE_JOBPROCESSINGDONE3". Each processor therefore needs its own
			// listener name.
			Signal("Global\\INCUCYTE_JOBPROCESSINGDONE" + jobProcessorID);
		}

		public void JobProcessingFailed(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_JOBPROCESSINGFAILED" + jobProcessorID);
		}

		public void JobProcessingConfigured(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_ALYSJOBPROC_CONFIGURED" + jobProcessorID);
		}

		public void	AlysJobDeleteRequested(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_ALYSJOB_DELETEREQUESTED" + jobProcessorID);
		}

		public void Stop()
		{
			Signal("Global\\INCUCYTE_EXIT_FUI");
		}

		public void EnableStopButton()
		{
			Signal("Global\\INCUCYTE_ENABLE_STOP_BUTTON");
		}

		public void DisableStopButton()
		{
			Signal("Global\\INCUCYTE_DISABLE_STOP_BUTTON");
		}

		public void JobContinued()
		{
			Signal("Global\\INCUCYTE_NEWJOB");
		}

		public void OpticsReconfigured()
		{
			Signal("Global\\INCUCYTE_OPTICS_RECONFIGURED");
		}

		public void SetActiveObjective()
		{
			Signal("Global\\INCUCYTE_SET_ACTIVE_OBJECTIVE");
		}

		public void RunAllCalTest(bool confirm)
		{
			string confimred = confirm ? "YES" : "NO";
			// A true confirm gives "Global\INCUCYTE_CALTESTS_ALL_YES" and a false one gives
			// "..._NO".
			string systemEvent = StringExtensions.FormatSafe("{0}_{1}", "Global\\INCUCYTE_CALTESTS_ALL", confimred);
			Signal(systemEvent);
		}

		public void RunSpatialCalTest(string position, bool confirm)
		{
			string confimred = confirm ? "YES" : "NO";
			// The position is inserted as given, so position "P" with confirm false gives
			// "Global\INCUCYTE_SPATIALCALTEST_P_NO".
			string systemEvent = StringExtensions.FormatSafe("{0}_{1}_{2}", "Global\\INCUCYTE_SPATIALCALTEST", position, confimred);
			Signal(systemEvent);
		}

		public void	RunFlrCalTest()
		{
			Signal("Global\\INCUCYTE_FLRCALTEST");
		}

		public void RunOpticsCalTest()
		{
			Signal("Global\\INCUCYTE_OPTICSTEST");
		}

		public void	JobProcessingGreaterThanThreshold(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_GT_THRESHOLD" + jobProcessorID);
		}

		public void	JobProcessingLessThanOrEqualThreshold(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_LTEQ_THRESHOLD" + jobProcessorID);
		}

		public void	DeleteArchiveJob()
		{
			Signal("Global\\INCUCYTE_ARCHIVEJOB_DELETE_REQUEST");
		}

		public void AcknowledgeTerminateJobProcessing(int jobProcessorID)
		{
			Signal("Global\\INCUCYTE_JOBPROCESSINGDONE" + jobProcessorID);
		}

		public void LicenseUpdateComplete()
		{
			Signal("Global\\INCUCYTE_LICENSEUPDATECOMPLETE");
		}

		public void PrintVesselMarks()
		{
			Signal("Global\\INCUCYTE_PRINT_VESSEL_MARKS");
		}

		public void StopControllerActivity()
		{
			Signal("Global\\INCUCYTE_STOP_ACTIVITY");
		}

		public void WarmupController()
		{
			Signal("Global\\INCUCYTE_RUN_WARMUP");
		}

		public void DisengageGantryLockPin()
		{
			Signal("Global\\INCUCYTE_DISENGAGE_GANTRY_LOCKPIN");
		}

		public void	SilenceRaidAlarm()
		{
			Signal("Global\\INCUCYTE_SILENCE_RAID_ALARM");
		}

		public void	SendRaidStatusRequest()
		{
			Signal("Global\\INCUCYTE_RAID_STATUS_REQUEST");
		}
	}
}
