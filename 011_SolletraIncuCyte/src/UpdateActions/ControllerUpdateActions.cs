/*
 * Runs the controller side of a software update: it detects a controller, reads and checks the
 * updater file's version data, stops clients and services, updates the databases and vessel data,
 * scans the newest update log for known failure text, and asks a Windows service to reboot or shut
 * down the host. Progress goes to the device status record as a rising percentage, and StopServer,
 * UpdateDbSet and UpdateVesselware each move it further (7–19, 62–70, 71–74). All text output
 * passes through the shared static LineWriterHandler, or SnTrace when none is set. Reboot and
 * Shutdown first start the Windows service and then send it the power-down request, so that order
 * matters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Solletra.IncuCyte.Data.SqlServers;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.HardwareControls;
using Solletra.IncuCyte.Models.Devices.PowerDowns;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Services.AppWindowsServices;
using Solletra.Text;



namespace Solletra.IncuCyte.UpdateActions
{
	/// <summary>
	/// Stateless apart from the line-writer hook; each call opens and disposes its own repository
	/// set, so the methods can be called in any order the updater needs.
	/// </summary>
	public static class ControllerUpdateActions
	{
        /// <summary>
        /// Shared by every method through the private WriteLine; when left null, output falls back
        /// to SnTrace, so setting it only redirects text and never silences it.
        /// </summary>
        private static LineWriter _LineWriterHandler = null;
        public static LineWriter LineWriterHandler
        {
            get { return _LineWriterHandler; }
            set { _LineWriterHandler = value; }
        }
        // delegate for print line
        public delegate void LineWriter(string value);


        /// <summary>
        /// Returns true only when the build file and the data folder both exist at the paths the
        /// local-device SpecialIO resolves; either one missing is enough to return false.
        /// </summary>
        public static bool IsController()
        {
            // using saved static functions for known devices on IncuCyte Controllers.
            var specialIO = SpecialIO.CreateForLocalDevice();
            bool fileExists = File.Exists(specialIO.Files.IncuCyteBuild);
            bool incuCyteFolderExist = Directory.Exists(specialIO.Folders.SolletraFiles);
            if (fileExists && incuCyteFolderExist)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Safe probe for GetUpdaterMajorRelaseDate: any exception while reading version info is
        /// traced and turned into false, and an empty or null SpecialBuild string also gives false.
        /// </summary>
        public static bool HasUpdaterMajorRelaseDate(string updaterFilePath)
        {
            try
            {
                // The release date is carried in the file's SpecialBuild version-resource field,
                // not in a separate file.
                string updaterMajorReleaseDateString = FileVersionInfo.GetVersionInfo(updaterFilePath).SpecialBuild;
                if (!string.IsNullOrEmpty(updaterMajorReleaseDateString))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
            }
            return false;
        }
        /// <summary>
        /// Has no try/catch, so errors from reading the version info or from parsing the date reach
        /// the caller; call HasUpdaterMajorRelaseDate first to see whether a date string is
        /// present.
        /// </summary>
        public static DateTime GetUpdaterMajorRelaseDate(string updaterFilePath)
        {
            string updaterMajorReleaseDateString = FileVersionInfo.GetVersionInfo(updaterFilePath).SpecialBuild;
            // Parsing uses the invariant-culture helper, so the result does not depend on the
            // controller's regional settings.
            DateTime updaterMajorReleaseDate = SnDateTime.ParseDateTimeInvariant(updaterMajorReleaseDateString);
            return updaterMajorReleaseDate;
        }
        /// <summary>
        /// The licence check runs against the device repositories, which are opened and disposed
        /// for this single query.
        /// </summary>
        public static bool CheckControllerUpdatesLicense(DateTime updaterMajorReleaseDate)
        {
            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                return deviceRepositorySet.Licenses.IsValidControllerUpdate(updaterMajorReleaseDate);
            }
        }
        /// <summary>
        /// Returns new Version() (0.0) when the product version is empty or cannot be read or
        /// parsed, so callers get a low version instead of an exception; for example "abc" throws
        /// inside the Version constructor, the error is traced, and 0.0 is returned.
        /// </summary>
        public static Version GetUpdaterProductVersion(string updaterFilePath)
        {
            try
            {
                string versionString = FileVersionInfo.GetVersionInfo(updaterFilePath).ProductVersion;
                if (!string.IsNullOrEmpty(versionString))
                {
                    Version version = new Version(versionString);
                    return version;
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
            }
            return new Version();
        }
        /// <summary>
        /// Returns null rather than an empty string when the name is missing or the file cannot be
        /// read.
        /// </summary>
        public static string GetUpdaterProductName(string updaterFilePath)
        {
            try
            {
                string productName = FileVersionInfo.GetVersionInfo(updaterFilePath).ProductName;
                if (!String.IsNullOrEmpty(productName))
                {
                    return productName;
                }
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
            }

            return null;
        }
        /// <summary>
        /// The developer switch makes the method report no client running, so both client-stop
        /// passes in StopServer are skipped.
        /// </summary>
        public static bool CheckClientRunningOnController()
        {
            if (SnDev.Developer.SuppressKillClientOnController)
            {
                return false;
            }
            else
            {
                using (var deviceRepositorySet = new DeviceRepositorySet())
                {
                    return deviceRepositorySet.Software.IsClientRunningOnController();
                }
            }
        }
        /// <summary>
        /// Version and product name are checked together by the software repository; neither value
        /// is checked here first.
        /// </summary>
        public static bool CheckValidUpdate(Version updaterVersion, string updaterProductName)
        {
            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                return deviceRepositorySet.Software.IsValidControllerUpdate(updaterVersion, updaterProductName);
            }
        }
        /// <summary>
        /// Idle is reported with 0 percent and 0 time-to-complete.
        /// </summary>
        public static void UpdateDeviceActivityToIdle()
        {
            UpdateDeviceActivity(DeviceActivityTypeCode.Idle, 0, 0);
        }
        /// <summary>
        /// Time-to-complete is always sent as 0; only the percentage moves.
        /// </summary>
        public static void UpdateDeviceActivityToUpdating(int percentageComplete)
        {
            UpdateDeviceActivity(DeviceActivityTypeCode.Updating, percentageComplete, 0);
        }
        /// <summary>
        /// Stops everything that could hold files open before the update: clients, the remaining
        /// services, the web service on older builds, and the file-sharing service. The steps run
        /// in that order, each followed by a progress value. Clients are asked to close twice:
        /// gently first, and at the end with a kill for any that survived the service stops.
        /// </summary>
        public static void StopServer(bool deviceActivityWait, string watchdogDisablePath)
        {
            UpdateDeviceActivityToUpdating(7);

            // The watchdog-disable path goes to the hardware control, and its process output is
            // sent to this class's WriteLine so it shows in the same log.
            var hw = new HardwareControl(watchdogDisablePath);
            hw.ProcessRedirectLineWriterHandler = new HardwareControl.ProcessRedirectLineWriter(WriteLine);



            // The 25 second pause gives clients time to read the Updating status set just above
            // before services start to stop.
            if (deviceActivityWait)
            {
                WriteLine("Give Clients 25 sec to update Device Activity.");
                WriteLine(string.Empty);
                Thread.Sleep(25 * 1000);
            }

            UpdateDeviceActivityToUpdating(8);

            // Try to stop client(s) if running on Controller
            Stopwatch clientShutdownWatch = null;
            // First pass: closes client windows only, with no kill, to allow a normal exit.
            if (CheckClientRunningOnController())
            {
                WriteLine("Stopping Client(s) on Controller. (Initial Try)");
                WriteLine(string.Empty);
                clientShutdownWatch = new Stopwatch();
                clientShutdownWatch.Start();

                // Processes are found by name, so any process with that name is included, not only
                // ones started by this code.
                var clients = Process.GetProcessesByName("IncuCyte");
                if (clients != null && clients.Any())
                {
                    const int shutdownTimeoutMilliseconds = 60 * 1000;
                    bool anyRunning = true;

                    var closedWindowHandles = new List<IntPtr>();

                    // Polls every captured process until all have exited or 60 seconds have passed
                    // since the stopwatch started; anyRunning is reset at the start of each pass
                    // and set again by any process still alive.
                    while (anyRunning && clientShutdownWatch.ElapsedMilliseconds < shutdownTimeoutMilliseconds)
                    {
                        anyRunning = false;

                        foreach (var client in clients)
                        {
                            // Refresh is needed before HasExited and MainWindowHandle can show the
                            // current state instead of cached values.
                            client.Refresh();
                            if (!client.HasExited)
                            {
                                anyRunning = true;

                                var mainWindowHandle = client.MainWindowHandle;
                                // Keeping the handles already closed stops a close message being
                                // sent again to the same window on every pass; a handle is
                                // recorded only when CloseMainWindow reports that the message was
                                // sent.
                                if (!closedWindowHandles.Contains(client.MainWindowHandle))
                                {
                                    // new client window to close
                                    if (client.CloseMainWindow())
                                    {
                                        closedWindowHandles.Add(client.MainWindowHandle);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            UpdateDeviceActivityToUpdating(10);
            WriteLine("Stopping SR, Services and Watch Dog.");
            WriteLine(string.Empty);

            // 15 seconds is the fallback used if the settings lookup throws, so a settings failure
            // never blocks the service stop.
            int srStopAllowance_ms = 15 * 1000;
            try
            {
                using (var deviceRepositorySet = new DeviceRepositorySet())
                {
                    srStopAllowance_ms = deviceRepositorySet.AppSettings.GetCurrentSrStopAllowance_ms();
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                srStopAllowance_ms = 15 * 1000;
            }

            // The allowance read from settings goes to the hardware control as the time given to
            // stop the services.
            hw.StopAllIncuCyteServices(srStopAllowance_ms);
            WriteLine(string.Empty);


            UpdateDeviceActivityToUpdating(14);

            // may need to wait for Service to stop on a busy controller
            if (ShouldStopIIS())
            {
                WriteLine("Stopping Web Service.");
                WriteLine(string.Empty);
                // The web service gets a fixed 15 second stop timeout, and this step runs only
                // when ShouldStopIIS is true.
                hw.StopWebService(15 * 1000);
                WriteLine(string.Empty);
            }

            UpdateDeviceActivityToUpdating(15);
            WriteLine("Stopping LanmanServer Service.");
            WriteLine(string.Empty);
            // The file-sharing service is stopped with the same fixed 15 second timeout.
            hw.StopLanmanServerService(15 * 1000);
            WriteLine(string.Empty);

            UpdateDeviceActivityToUpdating(17);

            // Second pass, run after the services are down: close each client, wait, then kill any
            // that are still alive.
            if (CheckClientRunningOnController())
            {
                WriteLine("Stopping Client(s) on Controller. (Final Try + Kill)");
                WriteLine(string.Empty);

                var lastTryClients = Process.GetProcessesByName("IncuCyte");
                if (lastTryClients != null && lastTryClients.Any())
                {
                    const int shutdownTimeoutMilliseconds = 10 * 1000;

                    foreach (var client in lastTryClients)
                    {
                        client.Refresh();
                        if (!client.HasExited)
                        {
                            client.CloseMainWindow();
                        }
                    }

                    // give 2.5 seconds for client to close before killing them
                    const int clientWaitForCloseMilliseconds = 2500;
                    Thread.Sleep(clientWaitForCloseMilliseconds);

                    // A kill is followed by a wait of up to 10 seconds for the process to end; a
                    // process that outlasts the wait is left and the method moves on.
                    foreach (var client in lastTryClients)
                    {
                        client.Refresh();
                        if (!client.HasExited)
                        {
                            client.Kill();
                            client.WaitForExit(shutdownTimeoutMilliseconds);
                        }
                    }
                }
            }

            UpdateDeviceActivityToUpdating(19);
        }
        /// <summary>
        /// Compares the installed build's version, read from the build file, against the fixed
        /// 20181.0.0.0 and returns whether that fixed version IsNewerThan the installed one; the
        /// comparison rules are in the version type.
        /// </summary>
        private static bool ShouldStopIIS()
        {
            const string version2018BeginString = "20181.0.0.0";
            var version2018Begin = new Solletra.IncuCyte.Models.Domain.IncuCyteVersion(version2018BeginString);

            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                // The build file's text is turned into a version description and then into a
                // comparable version object.
                var currentIncuCyteVersion = Solletra.IncuCyte.Models.Domain.IncuCyteVersion.FromVersionDescription(Solletra.IncuCyte.IO.IncuCyteFile.ToString(deviceRepositorySet.SpecialIO.Files.IncuCyteBuild));
                return version2018Begin.IsNewerThan(currentIncuCyteVersion);
            }
        }
        /// <summary>
        /// The power-down request goes through the Windows service, so the service is started first
        /// (60 second timeout) and only then is the restart sent.
        /// </summary>
        public static void Reboot(PowerDownRequest request)
        {
            WriteLine(String.Format("Start {0} to be able to reboot.", "IncuCyteAppWindowsService"));
            WriteLine(string.Empty);
            var hw = new HardwareControl();
            hw.ProcessRedirectLineWriterHandler = new HardwareControl.ProcessRedirectLineWriter(WriteLine);
            hw.StartIncuCyteAppWindowsService(60 * 1000);

            WriteLine(String.Format("Reboot scheduled for in {0} milliseconds.", request.Delay_MS));
            WriteLine(string.Empty);

            RestartDeviceUsingAppWindowsService(request);
        }
        /// <summary>
        /// Same sequence as Reboot, ending in a shutdown request instead of a restart.
        /// </summary>
        public static void Shutdown(PowerDownRequest request)
        {
            WriteLine(String.Format("Start {0} to be able to reboot.", "IncuCyteAppWindowsService"));
            WriteLine(string.Empty);
            var hw = new HardwareControl();
            hw.ProcessRedirectLineWriterHandler = new HardwareControl.ProcessRedirectLineWriter(WriteLine);
            hw.StartIncuCyteAppWindowsService(60 * 1000);

            WriteLine(String.Format("Shutdown scheduled for in {0} milliseconds.", request.Delay_MS));
            WriteLine(string.Empty);

            ShutdownDeviceUsingAppWindowsService(request);
        }
        /// <summary>
        /// Applies every pending local database update and writes the updater's report, moving
        /// progress from 62 to 70.
        /// </summary>
        public static void UpdateDbSet()
        {
            UpdateDeviceActivityToUpdating(62);
            var localDevicesUpdater = new LocalDeviceDbSetUpdater();
            {
                // The report text from the update result is written as one block through the line
                // writer.
                WriteLine(localDevicesUpdater.DoAllAbsentUpdates().GetReport());
            }
            UpdateDeviceActivityToUpdating(70);
        }

        //This is integrated so that we can analyze the log file after an update
        public static string AnalyzeUpdateLog(out bool error)
        {
            // Finds the newest update log, scans each line with the searchers, writes a detailed
            // report, and returns a summary. Returns null with error false when nothing matched;
            // returns an error message with error true when the folder or file can't be used or
            // when a warning searcher matched.
            error = false;

            var logFileName = (string)null;
            SpecialIO specialIO = null;
            try
            {
                specialIO = SpecialIO.CreateForLocalDevice();
                // Names matching the pattern are sorted in descending string order, so the first
                // element is the name that sorts last.
                var logFileNames = Directory.EnumerateFiles(specialIO.Folders.SolletraFilesLogs, "*-UpdateLog.txt").OrderByDescending(s => s);
                if (logFileNames != null && logFileNames.Any())
                {
                    // If no file matches, logFileName stays null and the File.Exists check below
                    // sends control to the "Cannot identify" branch.
                    logFileName = logFileNames.ElementAt(0);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
                string errorString = "Cannot access log path";
                if (specialIO != null)
                {
                    errorString += String.Format("\"{0}\".", specialIO.Folders.SolletraFilesLogs);
                }
                else
                {
                    errorString += ".";
                }
                WriteLine(errorString);
                WriteLine(string.Empty);
                error = true;
                return errorString;
            }

            // File.Exists is false for null, empty or missing paths, so all of those reach the
            // else branch below.
            if (File.Exists(logFileName))
            {
                WriteLine(String.Format("Analyzing log file \"{0}\".", logFileName));
                WriteLine(string.Empty);

                // Each searcher pairs a text to look for with the advice shown when it matches;
                // all six here are of Warning type.
                var warningSearchers = new List<LineTextSearcher>();
                {
                    // search case insensitive, order dependent unless otherwise stated.
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "File: error creating",
                        String.Format(
                            "This error means that the Updater could not create certain files on the controller.{0}Please reboot the Controller and run the Updater again immediately after the reboot.{0}Please contact Solletra Support if this error is not resolved with a second updater run.",
                            Environment.NewLine)
                            ));
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "\"ProgramMCU.exe\" did not write a \"ProgramMCU.log",
                        String.Format("This error means that the Updater could not update the embedded components of the system.{0}Please contact Solletra Support.",
                            Environment.NewLine)
                            ));
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "Error connecting to MCU",
                        String.Format("This error means that the Updater could not update the embedded components of the system.{0}Please reboot the Controller and run the Updater again immediately after the reboot.{0}Please contact Solletra Support if this error is not resolved with a second updater run.",
                            Environment.NewLine)
                            ));
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "Device not found",
                        String.Format("This error means that the Updater could not update the embedded components of the system.{0}Please reboot the Controller and run the Updater again immediately after the reboot.{0}Please contact Solletra Support if this error is not resolved with a second updater run.",
                            Environment.NewLine)
                            ));
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "The IncuCyte DB set update failed",
                        "This error means that the Updater could not completely update the databases." + Environment.NewLine +
                        "Please contact Solletra Support."
                        ));
                    // Matches usage text in the log, which appears when the helper was called with
                    // bad arguments.
                    warningSearchers.Add(new LineTextSearcher(LineTextSearcher.Type.Warning,
                        "ControllerUpdateActionsForm Usage (case insensitive, order independent):",
                        "This error means that the Updater did not properly call C# helper ControllerUpdateActionsForm." + Environment.NewLine +
                        "Please contact Solletra Support."
                        ));
                }

                // These two lists start empty here, so their scan and report blocks add nothing
                // unless searchers are put in them.
                var errorSearchers = new List<LineTextSearcher>();
                var infoSearchers = new List<LineTextSearcher>();
                try
                {
                    // FileShare.ReadWrite lets the log be read while another process still has it
                    // open for writing.
                    using (var fs = new FileStream(logFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))


                    using (var sr = new StreamReader(fs))
                    {
                        // Line indexes start at 0 and are passed with each line so the searchers
                        // can report where a match occurred.
                        int lineIndex = 0;
                        string line = null;
                        while ((line = sr.ReadLine()) != null)
                        {
                            foreach (var warningSearcher in warningSearchers)
                            {
                                warningSearcher.SearchLine(lineIndex, line);
                            }
                            foreach (var errorSearcher in errorSearchers)
                            {
                                errorSearcher.SearchLine(lineIndex, line);
                            }
                            foreach (var infoSearcher in infoSearchers)
                            {
                                infoSearcher.SearchLine(lineIndex, line);
                            }

                            ++lineIndex;
                        }
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    WriteLine(String.Format("Cannot open log file \"{0}\".", logFileName));
                    WriteLine(string.Empty);
                }

                // The detailed report, with full per-searcher output, is written through
                // WriteLine; only the summary is returned.
                var detailedAnalysisBuilder = new StringBuilder();
                var summaryAnalysisBuilder = new StringBuilder();
                // Used to put one blank line between sections, and only once an earlier section
                // has been written.
                bool wasSomethingAppended = false;
                if (warningSearchers != null && warningSearchers.Any())
                {
                    if (warningSearchers.Where(lineTextSearcher => lineTextSearcher.FoundAny).Any())
                    {
                        if (wasSomethingAppended)
                        {
                            detailedAnalysisBuilder.AppendLine(string.Empty.ToString());
                            summaryAnalysisBuilder.AppendLine(string.Empty.ToString());
                            wasSomethingAppended = false;
                        }

                        // Warning-type searchers are listed under this "Errors:" heading and are
                        // the only ones that set error to true.
                        detailedAnalysisBuilder.AppendLine("Errors:");
                        summaryAnalysisBuilder.AppendLine("Errors:");
                        // Each section and each match block is closed by a rule line of 100
                        // dashes.
                        detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        foreach (var warningSearcher in warningSearchers)
                        {
                            if (warningSearcher.FoundAny)
                            {
                                detailedAnalysisBuilder.AppendLine(warningSearcher.GetReport(true));
                                summaryAnalysisBuilder.AppendLine(warningSearcher.GetSummaryReport());
                                detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                                summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                            }
                        }
                        wasSomethingAppended = true;

                        error = true;
                    }
                }
                if (errorSearchers != null && errorSearchers.Any())
                {
                    if (errorSearchers.Where(lineTextSearcher => lineTextSearcher.FoundAny).Any())
                    {
                        if (wasSomethingAppended)
                        {
                            detailedAnalysisBuilder.AppendLine(string.Empty.ToString());
                            summaryAnalysisBuilder.AppendLine(string.Empty.ToString());
                            wasSomethingAppended = false;
                        }

                        // Matches from the errorSearchers list go under "Warnings:" and leave the
                        // error flag as it is.
                        detailedAnalysisBuilder.AppendLine("Warnings:");
                        summaryAnalysisBuilder.AppendLine("Warnings:");
                        detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        foreach (var errorSearcher in errorSearchers)
                        {
                            if (errorSearcher.FoundAny)
                            {
                                detailedAnalysisBuilder.AppendLine(errorSearcher.GetReport(true));
                                summaryAnalysisBuilder.AppendLine(errorSearcher.GetSummaryReport());
                                detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                                summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                            }
                        }
                        wasSomethingAppended = true;
                    }
                }
                if (infoSearchers != null && infoSearchers.Any())
                {
                    if (infoSearchers.Where(lineTextSearcher => lineTextSearcher.FoundAny).Any())
                    {
                        if (wasSomethingAppended)
                        {
                            detailedAnalysisBuilder.AppendLine(string.Empty.ToString());
                            summaryAnalysisBuilder.AppendLine(string.Empty.ToString());
                            wasSomethingAppended = false;
                        }

                        detailedAnalysisBuilder.AppendLine("Informations:");
                        summaryAnalysisBuilder.AppendLine("Informations:");
                        detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                        foreach (var infoSearcher in infoSearchers)
                        {
                            if (infoSearcher.FoundAny)
                            {
                                detailedAnalysisBuilder.AppendLine(infoSearcher.GetReport(true));
                                summaryAnalysisBuilder.AppendLine(infoSearcher.GetSummaryReport());
                                detailedAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                                summaryAnalysisBuilder.AppendLine(string.Empty.PadLeft(100, '-'));
                            }
                        }
                        wasSomethingAppended = true;
                    }
                }
                // The detailed text is written only if some section was built, which happens only
                // when a searcher matched.
                if (detailedAnalysisBuilder.Length > 0)
                {
                    WriteLine(detailedAnalysisBuilder.ToString());
                }
                if (summaryAnalysisBuilder.Length > 0)
                {
                    // Returning null means no known failure text was found in a readable log.
                    return summaryAnalysisBuilder.ToString();
                }
                return null;
            }
            else
            {
                // A name was found but the file no longer exists, for example removed between
                // listing and checking.
                if (!String.IsNullOrEmpty(logFileName))
                {
                    string fileNotExistString = String.Format("Log file \"{0}\" does not exist.", logFileName);
                    WriteLine(fileNotExistString);
                    WriteLine(string.Empty);
                    error = true;
                    return fileNotExistString;
                }
                else
                {
                    // Reached when no log name could be found, including an empty logs folder.
                    string notInitedLogFileNameString = String.Format("Cannot identify log file name.", logFileName);
                    WriteLine(notInitedLogFileNameString);
                    WriteLine(string.Empty);
                    error = true;
                    return notInitedLogFileNameString;
                }
            }
        }

        //internal locals
        private static void WriteLine(string value)
        {
            // All progress text in this class passes through here, so setting LineWriterHandler
            // redirects every message.
            if (LineWriterHandler != null)
            {
                LineWriterHandler(value);
            }
            else
            {
                SnTrace.WriteLine(value);
            }

        }
        /// <summary>
        /// A fresh SQL database set is made for each status update; the time-to-complete value is
        /// always 0 from the callers in this class.
        /// </summary>
        private static void UpdateDeviceActivity(DeviceActivityTypeCode activity, int percentageComplete, int timeToComplete)
        {
            var sqlDbSet = new IncuCyteSqlServerDbSet();
            sqlDbSet.UpdateDeviceStatusSafe(activity, percentageComplete, timeToComplete);
        }
        /// <summary>
        /// Makes the delay at least the configured stop allowance, then sends the restart to the
        /// Windows service on a background task and waits at most 60 seconds for it to succeed.
        /// </summary>
        private static void RestartDeviceUsingAppWindowsService(PowerDownRequest request)
        {
            WriteLine("RestartDeviceUsingService: begin");

            try
            {
                using (var deviceRepositorySet = new DeviceRepositorySet())
                {
                    // Example: a request delay of 5000 ms with a 15000 ms allowance becomes 15000;
                    // a failure here is only traced.
                    request.Delay_MS = Math.Max(request.Delay_MS, deviceRepositorySet.AppSettings.GetCurrentSrStopAllowance_ms());
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            // Force is always requested for restarts sent from here.
            bool forceShutdown = true;

            WriteLine("RestartDeviceUsingService: gather inputs: begin");
            // Repeats the same maximum outside the try, so a repository failure at this point
            // reaches the caller.
            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                request.Delay_MS = Math.Max(deviceRepositorySet.AppSettings.GetCurrentSrStopAllowance_ms(), request.Delay_MS);
            }
            WriteLine("RestartDeviceUsingService: gather inputs: end");
            WriteLine(String.Format("RestartDeviceUsingService: delay={0}, forceShutdown={1}", request.Delay_MS, forceShutdown));

            {
                // Retries every 3 seconds until one call succeeds, which covers the service still
                // starting up after Reboot started it.
                var restartTask = Task.Run(() =>
                    {
                        bool success = false;

                        while (!success)
                        {
                            success = RestartDeviceUsingAppWindowsServiceTask(request, forceShutdown);
                            if (!success)
                            {
                                Thread.Sleep(3 * 1000);
                            }
                        }
                    });
                WriteLine("RestartDeviceUsingAppWindowsService: starting RestartTask");
                // After a 60 second timeout the method returns, but the task keeps retrying in the
                // background because nothing cancels it.
                if (restartTask.Wait(60 * 1000))
                {
                    WriteLine("RestartDeviceUsingAppWindowsService: RestartTask completed");
                }
                else
                {
                    WriteLine("RestartDeviceUsingAppWindowsService: timed out waiting for RestartTask");
                }
            }
            WriteLine("RestartDeviceUsingService: end");
        }
        /// <summary>
        /// Returns true only when RestartHost returns without throwing; a missing endpoint and any
        /// other exception both give false so the caller retries.
        /// </summary>
        private static bool RestartDeviceUsingAppWindowsServiceTask(PowerDownRequest request, bool forceShutdown)
        {
            WriteLine("RestartDeviceUsingAppWindowsServiceTask: begin");
            using (var client = new AppWindowsServiceClient())
            {
                try
                {
                    WriteLine("RestartDeviceUsingAppWindowsServiceTask: RestartHost call begin");
                    client.RestartHost(request, forceShutdown);
                    WriteLine("RestartDeviceUsingAppWindowsServiceTask: RestartHost call end");
                }
                catch (EndpointNotFoundException)
                {
                    WriteLine("RestartDeviceUsingAppWindowsServiceTask: EndpointNotFoundException thrown, waiting trying again");
                    return false;
                }
                catch (Exception ex)
                {
                    WriteLine("RestartDeviceUsingAppWindowsServiceTask: RestartHost exception, waiting trying again");
                    WriteLine(ex.ToString());
                    return false;
                }
            }
            WriteLine("RestartDeviceUsingAppWindowsServiceTask: end");
            return true;
        }
        /// <summary>
        /// Ends an Action started with BeginInvoke, which is passed in AsyncState, so any exception
        /// from that call is raised here.
        /// </summary>
        private static void RestartDeviceUsingAppWindowsService_Callback(IAsyncResult result)
        {
            ((Action)(result.AsyncState)).EndInvoke(result);
        }
        /// <summary>
        /// Same delay handling as restart, but the shutdown call is sent once, without retry,
        /// through an asynchronous delegate call.
        /// </summary>
        private static void ShutdownDeviceUsingAppWindowsService(PowerDownRequest request)
        {
            WriteLine("ShutdownDeviceUsingService: begin");
            try
            {
                using (var deviceRepositorySet = new DeviceRepositorySet())
                {
                    request.Delay_MS = Math.Max(request.Delay_MS, deviceRepositorySet.AppSettings.GetCurrentSrStopAllowance_ms());
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            bool forceShutdown = true;

            WriteLine("ShutdownDeviceUsingService: gather inputs: begin");
            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                request.Delay_MS = Math.Max(deviceRepositorySet.AppSettings.GetCurrentSrStopAllowance_ms(), request.Delay_MS);
            }
            WriteLine("ShutdownDeviceUsingService: gather inputs: end");
            WriteLine(String.Format("ShutdownDeviceUsingService: delay={0}, forceShutdown={1}", request.Delay_MS, forceShutdown));

            WriteLine("ShutdownDeviceUsingService: use AppWindowsServiceClient via Action.BeginInvoke(...): begin");
            {
                // The client is created and disposed inside the action, so the whole service call
                // runs off the calling thread.
                var asyncAction = new Action(() =>
                    {
                        using (var client = new AppWindowsServiceClient())
                        {
                            client.ShutdownHost(request, forceShutdown);
                        }
                    });
                // The action is passed as AsyncState so the callback can find the delegate and
                // call EndInvoke on it.
                asyncAction.BeginInvoke(ShutdownDeviceUsingAppWindowsService_Callback, asyncAction);
                // The 2 second sleep gives the asynchronous call time to start before this method
                // returns; no result is awaited.
                System.Threading.Thread.Sleep(2 * 1000);
                WriteLine("ShutdownDeviceUsingService: use AppWindowsServiceClient via Action.BeginInvoke(...): end");

                WriteLine("ShutdownDeviceUsingService: end");
            }
        }
        /// <summary>
        /// Finishes the shutdown delegate call; an exception thrown by ShutdownHost comes out of
        /// EndInvoke here on the callback thread.
        /// </summary>
        private static void ShutdownDeviceUsingAppWindowsService_Callback(IAsyncResult result)
        {
            ((Action)(result.AsyncState)).EndInvoke(result);
        }
        /// <summary>
        /// Loads the vessel data archive from the configurator data folder into the database,
        /// moving progress from 71 to 74.
        /// </summary>
        public static void UpdateVesselware()
        {
            UpdateDeviceActivityToUpdating(71);

            string dataFolder = Path.Combine(IncuCyteConstants.DirPathes.ConfiguratorPath, "Data", "Vesselware");

            // The .zip file is used when present; the .piz file is tried only when no .zip exists,
            // and having neither throws.
            var piz_vesselWareUpdateFilePath = Path.Combine(dataFolder, "VesselWare.zip");
            if (!File.Exists(piz_vesselWareUpdateFilePath))
            {
                piz_vesselWareUpdateFilePath = Path.Combine(dataFolder, "VesselWare.piz");
				if (!File.Exists(piz_vesselWareUpdateFilePath))
				{
					WriteLine("Vesselware piz/zip not found in configurator path.");
					throw new FileNotFoundException("Vesselware zip/piz was not found for vesselwareupload incuCyteUiConstants");
				}
            }
            

            WriteLine($"Reading vesselware bytes from {piz_vesselWareUpdateFilePath}");
            // The whole file is read into memory before any database work starts.
            byte[] buffer = File.ReadAllBytes(piz_vesselWareUpdateFilePath);
            // An empty file is reported as a FileNotFoundException, just like a missing file, so
            // callers handle both cases the same way.
            if (buffer.Length == 0)
            {
                WriteLine("Vesselware piz/zip was empty.");
                throw new FileNotFoundException("Vesselware zip/piz file was empty");
            }

            UpdateDeviceActivityToUpdating(72);

            WriteLine("Beginning update of vesselware in database.");

            using (var deviceRepositorySet = new DeviceRepositorySet())
            {
                // The bytes and the constant 2 are passed as they are to the database repository.
                deviceRepositorySet.Database.UpdateDatabaseRepositoryVesselWareAndTrays(buffer, 2);
                // The change is saved only by this explicit commit on the context.
                deviceRepositorySet.DbContext.Commit();
            }
            WriteLine("Database updated with new vesselware.");

            UpdateDeviceActivityToUpdating(74);
        }

        /// <summary>
        /// Adds an update log entry through the log repository and commits it in one short-lived
        /// repository set.
        /// </summary>
        public static void AddGuiLog(string logEntry)
        {
            using (DeviceRepositorySet deviceRepositorySet = new DeviceRepositorySet())
            {
                deviceRepositorySet.Logs.AddUpdateEntry(logEntry);
                deviceRepositorySet.Commit();
            }
        }
    }
}
