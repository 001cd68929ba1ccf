/*
 * Controls the instrument host. Most public methods only forward one signal to a
 * HardwareControlSignaler. The stop and restart paths do the real work. They signal a stop, then
 * issue service stop commands through the SC, NET or IIS reset tools. Next they wait out an
 * allowance, kill leftover processes by name, and run the watchdog disable file. An optional line
 * writer receives every launched command line and, when waiting, the redirected output of the
 * tools.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IisManagement;

namespace Solletra.IncuCyte.Models.Devices.HardwareControls
{
    public class HardwareControl
    {
        /// <summary>
        /// When null, nothing is logged, and child tool output is not redirected at all.
        /// </summary>
        private ProcessRedirectLineWriter _ProcessRedirectLineWriterHandler;
        /// <summary>
        /// Null means the path is looked up on first use.
        /// </summary>
        private string _WatchdogDisableFilepath;

        /// <summary>
        /// The process name that IsSrRunning checks and that KillSrControlProcess kills.
        /// </summary>
        public static String SrControlProcessName {get{return "SrControl";}}
        public ProcessRedirectLineWriter ProcessRedirectLineWriterHandler { get { return _ProcessRedirectLineWriterHandler; } set { _ProcessRedirectLineWriterHandler = value; } }

        /// <summary>
        /// Receives lines that already carry the "HardwareControl - " prefix, and sometimes a
        /// process ID as well.
        /// </summary>
        public delegate void ProcessRedirectLineWriter(string value);

        /// <summary>
        /// Passes null, so the watchdog path comes from SpecialIO the first time it is needed.
        /// </summary>
        public HardwareControl()
            : this(null)
        {
        }

        public HardwareControl(string aWatchdogDisableFilepath)
        {
            WatchdogDisableFilepath = aWatchdogDisableFilepath;

            Signaler = new HardwareControlSignaler();
        }

        /// <summary>
        /// The lookup runs once and its result is cached. A path given to the constructor skips the
        /// lookup completely.
        /// </summary>
        private string WatchdogDisableFilepath
        {
            get
            {
                if (this._WatchdogDisableFilepath == null)
                {
                    _WatchdogDisableFilepath = SpecialIO.CreateForLocalDevice().Files.WatchDogDisable;
                }

                return _WatchdogDisableFilepath;
            }
            set { _WatchdogDisableFilepath = value; }
        }

        /// <summary>
        /// Created in the constructor and replaced nowhere in this class.
        /// </summary>
        public HardwareControlSignaler Signaler {get; private set;}

        /// <summary>
        /// This and the other one-line public methods only forward to the signaler and change no
        /// state here.
        /// </summary>
        public void SchedulesChanged()
        {
            Signaler.SchedulesChanged();
        }

        public void HostReboot()
        {
            Signaler.HostReboot();
        }

        public void HostShutdown()
        {
            Signaler.HostShutdown();
        }

        public void DoOpticsTest()
        {
            Signaler.OpticsTest();
        }

        public void OpenDrawer()
        {
            Signaler.OpenDrawer();
        }

        public void CloseDrawer()
        {
            Signaler.CloseDrawer();
        }

        public void AutomationModeChanged()
        {
            Signaler.AutomationModeChanged();
        }

        public void StopScanning()
        {
            Signaler.StopScanning();
        }

        public void NewJobCreated()
        {
            Signaler.NewJobCreated();
        }

        public void ArchiveStarted()
        {
            Signaler.ArchiveStarted();
        }

        /// <summary>
        /// Signals the stop first, then stops the firmware service without waiting, because the
        /// default wait of 0 does not wait. It then sleeps the whole allowance, and only after that
        /// kills SrControl and disables the watchdog.
        /// </summary>
        public void Stop(int stopAllowance_ms, bool stopIcFirmwareService = true)
        {
            Signaler.Stop();

            if (stopIcFirmwareService) { StopIncuCyteFirmwareService(); }

            // Sleeps the full allowance even if everything has already exited. For example, 5000
            // always blocks for 5 seconds.
            System.Threading.Thread.Sleep(stopAllowance_ms);
            KillSrControlProcess();
            DisableWatchdogTimer();
        }

        public void StopAllButWebService()
        {
            // The repository set is disposed as soon as the allowance has been read.
            using(var rep = new DeviceRepositorySet())
            {
                StopAllIncuCyteServices(rep.AppSettings.GetCurrentSrStopAllowance_ms());
            }
        }

        /// <summary>
        /// The stopwatch starts before the signal, so the three service stops, each waiting up to
        /// waitServices_ms, count against stopAllowance_ms. For example, with a 10000 ms allowance
        /// and 6000 ms spent on the services, the loop waits about 4000 ms more. If the services
        /// take longer than the allowance, the loop is skipped.
        /// </summary>
        public void StopAllIncuCyteServices(int stopAllowance_ms)
        {
            var sw = new Stopwatch();
            var waitServices_ms = IncuCyteConstants.ControllerUpdateActions.ServiceShutdownWait_ms;
            sw.Start();

            Signaler.Stop();
            StopIncuCyteFirmwareService(waitServices_ms);
            StopIncuCyteAppWindowsService(waitServices_ms);
            StopIncuCyteUsbNicDetectService(waitServices_ms);

            // Checks every 50 ms, so the real wait can overshoot the allowance by up to about 50
            // ms.
            while(sw.ElapsedMilliseconds < stopAllowance_ms)
            {
                Thread.Sleep(50);
            }

            // The kills run whether or not the services have stopped, and they take every
            // analysis, archive and USBNICDetect process by name.
            KillSrControlProcess();
            KillSrAlysJobProcessors();
            KillSrArchJobProcessors();
            KillUsbNicDetect();
            DisableWatchdogTimer();
        }

        private void KillSrLaunch()
        {
            KillFirstProcess(IncuCyteConstants.ProcessAndServiceNames.SeniorLaunch);
        }

        /// <summary>
        /// Stop also stops the firmware service, since its flag defaults to true. The service is
        /// then started again without waiting for it.
        /// </summary>
        public void Restart(int stopAllowance_ms)
        {
            Stop(stopAllowance_ms);
            StartIncuCyteFirmwareService();
        }

        // Services
        private void StopIncuCyteAppWindowsService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteAppWindowsService", false, wait_ms);
        }

        /// <summary>
        /// With the default wait of 0, the SC command is launched and not waited on, and its output
        /// is not captured.
        /// </summary>
        public void StartIncuCyteAppWindowsService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteAppWindowsService", true, wait_ms);
        }

        public void StopIncuCyteFirmwareService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteFirmwareService", false, wait_ms);
        }

        public void StartIncuCyteFirmwareService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteFirmwareService", true, wait_ms);
        }

        private void StopIncuCyteUsbNicDetectService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteUsbNicDetectService", false, wait_ms);
        }

        private void StartIncuCyteUsbNicDetectService(int wait_ms = 0)
        {
            StartOrStopServiceViaSc("IncuCyteUsbNicDetectService", true, wait_ms);
        }

        public void StopWebService(int wait_ms = 0)
        {
            StartOrStopWebService(false, wait_ms);
        }

        private void StartWebService(int wait_ms = 0)
        {
            StartOrStopWebService(true, wait_ms);
        }

        /// <summary>
        /// Runs the IIS reset tool with its start or stop argument. Output is redirected only when
        /// a wait and a writer are both set, because the asynchronous reads below need
        /// UseShellExecute off and the streams redirected.
        /// </summary>
        private void StartOrStopWebService(bool start, int wait_ms)
        {
            var iisResetProcess = new Process();
            iisResetProcess.StartInfo.FileName = IisManager.IisResetCommand;
            iisResetProcess.StartInfo.Arguments = start ? IisManager.IisResetCommandStartArg : IisManager.IisResetCommandStopArg;
            iisResetProcess.StartInfo.CreateNoWindow = true;

            if (wait_ms > 0 && ProcessRedirectLineWriterHandler != null)
            {
                iisResetProcess.StartInfo.UseShellExecute = false;
                iisResetProcess.StartInfo.RedirectStandardError = true;
                iisResetProcess.StartInfo.RedirectStandardOutput = true;
                iisResetProcess.ErrorDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
                iisResetProcess.OutputDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
            }

            iisResetProcess.Start();
            // The process ID is only available after Start, so the command line is logged here.
            ProcessRedirectWriteLine(StringExtensions.FormatSafe("{0} - {1} {2}", iisResetProcess.Id, iisResetProcess.StartInfo.FileName, iisResetProcess.StartInfo.Arguments));

            if (wait_ms > 0)
            {
                if (ProcessRedirectLineWriterHandler != null)
                {
                    iisResetProcess.BeginErrorReadLine();
                    iisResetProcess.BeginOutputReadLine();
                }

                // Returns when the timeout runs out even if the tool is still running, and does
                // not kill it.
                iisResetProcess.WaitForExit(wait_ms);
            }
        }

        /// <summary>
        /// Runs "NET STOP LanmanServer /Y". The /Y flag answers yes to the prompt to stop dependent
        /// services.
        /// </summary>
        public void StopLanmanServerService(int wait_ms = 0)
        {
            StartOrStopServiceViaNet("LanmanServer", false, wait_ms);
        }

        /// <summary>
        /// Does nothing if the file does not exist. Otherwise the file is started and not waited
        /// on.
        /// </summary>
        private void DisableWatchdogTimer()
        {
            if(File.Exists(WatchdogDisableFilepath))
            {
                Process.Start(WatchdogDisableFilepath);
            }
        }

        public bool IsSrRunning {
            get
            {
                // True if any process with that name exists, whatever state it is in.
                return GetFirstProcess(SrControlProcessName) != null;
            }
        }

        public void KillSrControlProcess()
        {
            KillFirstProcess(SrControlProcessName);
        }

        public void DisableStopButton()
        {
            Signaler.DisableStopButton();
        }

        public void EnableStopButton()
        {
            Signaler.EnableStopButton();
        }

        public void JobContinued()
        {
            Signaler.JobContinued();
        }

        public void OpticsReconfigured()
        {
            Signaler.OpticsReconfigured();
        }

        public void SetActiveObjective()
        {
            Signaler.SetActiveObjective();
        }

        public void RunAllCalTest(bool confirm)
        {
            Signaler.RunAllCalTest(confirm);
        }

        public void RunOpticsCalTest()
        {
            Signaler.RunOpticsCalTest();
        }

        public void RunFlrCalTest()
        {
            Signaler.RunFlrCalTest();
        }

        public void RunSpatialCalTest(string position, bool confirm)
        {
            Signaler.RunSpatialCalTest(position, confirm);
        }

        public void DeleteArchiveJob()
        {
            Signaler.DeleteArchiveJob();
        }

        // Processes
        private void KillSrAlysJobProcessors()
        {
            // GetProcessesByName returns an empty array when nothing matches, so the loop then
            // does nothing.
            var jobProcessors = Process.GetProcessesByName("IncuCyteAnalysisJobProcessor");

            foreach (var jp in jobProcessors)
            {
                KillAlysJobProcessor(jp);
            }
        }

        private void KillAlysJobProcessor(Process jp)
        {
            // The HasExited check avoids calling Kill on a process that has already ended.
            if (!jp.HasExited) { jp.Kill(); }
        }

        private void KillSrArchJobProcessors()
        {
            var jobProcessors = Process.GetProcessesByName("IncuCyteArchiveJobProcessor");

            foreach (var jp in jobProcessors)
            {
                KillArchJobProcessor(jp);
            }
        }

        private void KillArchJobProcessor(Process jp)
        {
            if (!jp.HasExited) { jp.Kill(); }
        }

        private void KillUsbNicDetect()
        {
            // Unlike SrControl, every USBNICDetect process is killed, not only the first one.
            var processes = Process.GetProcessesByName("USBNICDetect");

            foreach(var p in processes)
            {
                if (!p.HasExited) { p.Kill(); }
            }
        }

        public void LicenseUpdateComplete()
        {
            Signaler.LicenseUpdateComplete();
        }

        public void PrintVesselMarks()
        {
            Signaler.PrintVesselMarks();
        }

        public void StopControllerActivity()
        {
            Signaler.StopControllerActivity();
        }

        public void WarmupController()
        {
            Signaler.WarmupController();
        }

        public void DisengageGantryLockPin()
        {
            Signaler.DisengageGantryLockPin();
        }

        public void SilenceRaidAlarm()
        {
            Signaler.SilenceRaidAlarm();
        }

        public void SendRaidStatusRequest()
        {
            Signaler.SendRaidStatusRequest();
        }

        // Utilities
        private void ProcessRedirectWriteLine(string value)
        {
            // A missing writer or a null line makes this do nothing.
            if (ProcessRedirectLineWriterHandler != null && value != null)
            {
                ProcessRedirectLineWriterHandler(StringExtensions.FormatSafe("HardwareControl - {0}", value));
            }
        }

        /// <summary>
        /// Builds "SC start name" or "SC stop name". For example, stopping the firmware service
        /// runs "SC stop IncuCyteFirmwareService". Waiting and redirection follow the same rules as
        /// the web service method.
        /// </summary>
        private void StartOrStopServiceViaSc(string service, bool start, int wait_ms)
        {
            SnAssert.NotNullOrEmpty(service);
            var scProcess = new Process();
            scProcess.StartInfo.FileName = "SC";
            // The service name goes straight into the argument string unquoted, so it must not
            // contain spaces.
            scProcess.StartInfo.Arguments = start ? StringExtensions.FormatSafe("start {0}", service) : StringExtensions.FormatSafe("stop {0}", service);
            scProcess.StartInfo.CreateNoWindow = true;

            if(wait_ms > 0 && ProcessRedirectLineWriterHandler != null)
            {
                scProcess.StartInfo.UseShellExecute = false;
                scProcess.StartInfo.RedirectStandardError = true;
                scProcess.StartInfo.RedirectStandardOutput = true;
                scProcess.ErrorDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
                scProcess.OutputDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
            }

            scProcess.Start();
            ProcessRedirectWriteLine(StringExtensions.FormatSafe("{0} - {1} {2}", scProcess.Id, scProcess.StartInfo.FileName, scProcess.StartInfo.Arguments));

            if (wait_ms > 0)
            {
                if (ProcessRedirectLineWriterHandler != null)
                {
                    scProcess.BeginErrorReadLine();
                    scProcess.BeginOutputReadLine();
                }

                scProcess.WaitForExit(wait_ms);
            }
        }

        /// <summary>
        /// Same flow as the SC method, with NET and /Y so that dependent services are handled
        /// without a prompt.
        /// </summary>
        private void StartOrStopServiceViaNet(string service, bool start, int wait_ms)
        {
            SnAssert.NotNullOrEmpty(service);
            var netProcess = new Process();
            netProcess.StartInfo.FileName = "NET";
            netProcess.StartInfo.Arguments = start ? StringExtensions.FormatSafe("START {0} /Y", service) : StringExtensions.FormatSafe("STOP {0} /Y", service);
            netProcess.StartInfo.CreateNoWindow = true;

            if (wait_ms > 0 && ProcessRedirectLineWriterHandler != null)
            {
                netProcess.StartInfo.UseShellExecute = false;
                netProcess.StartInfo.RedirectStandardError = true;
                netProcess.StartInfo.RedirectStandardOutput = true;
                netProcess.ErrorDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
                netProcess.OutputDataReceived += new DataReceivedEventHandler(ProcessRedirectHandler);
            }

            netProcess.Start();
            ProcessRedirectWriteLine(StringExtensions.FormatSafe("{0} - {1} {2}", netProcess.Id, netProcess.StartInfo.FileName, netProcess.StartInfo.Arguments));

            if (wait_ms > 0)
            {
                if (ProcessRedirectLineWriterHandler != null)
                {
                    netProcess.BeginErrorReadLine();
                    netProcess.BeginOutputReadLine();
                }

                netProcess.WaitForExit(wait_ms);
            }
        }

        /// <summary>
        /// Null or empty lines are skipped; Data is null when a stream closes. A line "done" from
        /// process 1234 reaches the writer as "HardwareControl - 1234 - done".
        /// </summary>
        private void ProcessRedirectHandler(Object sendingProcess, DataReceivedEventArgs redirectLine)
        {
            if (!String.IsNullOrEmpty(redirectLine.Data))
            {
                string line = redirectLine.Data;
                if (sendingProcess is Process) { line = StringExtensions.FormatSafe("{0} - {1}", (sendingProcess as Process).Id, redirectLine.Data); }
                ProcessRedirectWriteLine(line);
            }
        }
        
        /// <summary>
        /// Only the first match is killed. Other processes with the same name keep running.
        /// </summary>
        private void KillFirstProcess(string processName)
        {
            var process = GetFirstProcess(processName);
            if (process != null && !process.HasExited) { process.Kill(); }
        }

        private Process GetFirstProcess(string processName)
        {
            var processes = Process.GetProcessesByName(processName);
            // The null check is extra protection; the result is the first process, or null when
            // none match.
            return processes != null && processes.Length > 0 ? processes [0] : null;
        }
    }
}
