/*
 * Runs the controller update tasks from the command line. It lowercases each argument and searches
 * it for switch names, requires exactly one of five modes (configure, execute, reboot,
 * reboot-or-shutdown GUI, add log entry), and sets the program's exception flags for that mode. It
 * then echoes a rebuilt command to the console and passes the parsed values to a static worker.
 * Workers report problems through the console error stream and the program exit code, and execute
 * mode also appends to an optional log summary file. Any argument set that selects no mode, or
 * more than one, prints the usage text and sets ParseError. A form instance lets the user type XML
 * text and write it to the output path.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Text;
using System.IO;
using System.ComponentModel;
using Solletra.Log;
using Solletra.IO;
using Solletra.Win;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.UpdateActions;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain;

namespace Solletra.IncuCyte.Win.UpdateActions
{
    /// <summary>
    /// This form provides different services used by the IncuCyte Controller update process:
    /// * checking that a configuration xml file can be written for the IncuCyte setup application
    /// * executing of update actions like stopping the server and updating the database during installation
    ///   of a new controller version.
    /// * rebooting or shutting down the controller
    /// * adding entries to the update log
    /// </summary>
    public partial class ControllerUpdateActionsForm : IcFormBase
    {
        /// <summary>
        /// Each argument is lowercased and searched for "/" plus one of these names, so the names
        /// must stay lowercase. Because the search uses Contains, "/execute" is also found inside
        /// "/execute_reboot" and "/execute_reboot_shutdown_gui", and the mode counts below exclude
        /// those explicitly.
        /// </summary>
        private const string _configure = "configure";
        /// <summary>
        /// Optional title switch for configure mode. When it is absent, FirstOrDefault yields null,
        /// ExtractProgramArgValue returns null, and the echoed command leaves it out.
        /// </summary>
        private const string _configure_title = "title";
        private const string _execute = "execute";
        /// <summary>
        /// Phase switches for execute mode carry no value. Exactly one of /begin, /middle and /end
        /// must be present.
        /// </summary>
        private const string _execute_begin = "begin";
        private const string _execute_middle = "middle";
        private const string _execute_end = "end";
        private const string _execute_version = "version";
        /// <summary>
        /// The /releasedate value goes through ParseDateTimeInvariant, and the usage text gives the
        /// yyyy-MM-dd form.
        /// </summary>
        private const string _execute_releasedate = "releasedate";
        private const string _execute_logsummary = "logsummary";
        /// <summary>
        /// The reboot delay is the text after "=", so "/execute_reboot=30" means 30 seconds.
        /// </summary>
        private const string _execute_reboot = "execute_reboot";
        private const string _execute_reboot_shutdown_gui = "execute_reboot_shutdown_gui";
        private const string _addGuiLog = "add_gui_log";
        /// <summary>
        /// Target of the OK button's write. Only the two-argument constructor sets it.
        /// </summary>
        private string _outputXmlFilePath;

        /// <summary>
        /// Picks one mode from the raw arguments and returns right after its worker runs. Any path
        /// that reaches no worker falls through to the usage output and the ParseError exit code at
        /// the end.
        /// </summary>
        public static void ProcessProgramArgs(string[] args)
        {
            // Set global program variables to generally used default values
            IncuCyteWinProgram.RedirectExceptionsToConsole = true;
            // These defaults stay in force when no mode is recognized. Each mode branch sets both
            // flags again before it does any work.
            IncuCyteWinProgram.ExitOnException = true;
            
            // A null or empty argument array skips all parsing and goes straight to the usage
            // output.
            if (args != null && args.Any())
            {
                // mode 'configure'
                var modeConfigurationCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_configure}")).Count();
                // mode 'execute_*', but not 'execute_reboot*'
                var modeExecutionCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute}") && !arg.ToLower().Contains($"/{_execute}_")).Count();
                // Excluding "/execute_reboot_" leaves the shutdown GUI switch to the next query
                // alone. As a result, a lone switch argument adds to exactly one of the five mode
                // counts.
                var modeRebootCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_reboot}") && !arg.ToLower().Contains($"/{_execute_reboot}_")).Count();
                var modeRebootShutdownGuiCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_reboot_shutdown_gui}")).Count();
                var modeAddGuiLogCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_addGuiLog}")).Count();

                // The five counts must add up to 1, so "/configure" together with "/add_gui_log"
                // gives 2 and ends in usage. Inside, a branch that rejects its own arguments does
                // not return, the other branches have zero counts, and control reaches the usage
                // output below.
                if (modeConfigurationCount + modeExecutionCount + modeRebootCount + modeRebootShutdownGuiCount + modeAddGuiLogCount == 1)
                {
                    // write the xml file: /configure="<output xml path>"
                    if (modeConfigurationCount.ToBool())
                    {
                        // Overwrite some global program variables for configuration mode
                        IncuCyteWinProgram.RedirectExceptionsToConsole = false;
                        // Configure mode clears both flags, unlike the execute and reboot modes,
                        // which set them.
                        IncuCyteWinProgram.ExitOnException = false;

                        var titleCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_configure_title}")).Count();
                        
                        // Zero or one /title switch is accepted. Two or more skip this branch and
                        // end in the usage output.
                        if (titleCount==0 || titleCount==1)
                        {
                            // First() cannot fail here because modeConfigurationCount is 1. A
                            // "/configure" argument without "=" gives a null path.
                            var outputXmlFilePath = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_configure}")).First());
                            var title = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_configure_title}")).FirstOrDefault());

                            // The echo is rebuilt from the extracted values, so it shows what the
                            // parser actually read rather than the raw arguments.
                            var logCommand = $"\"{Application.ExecutablePath}\" /{_configure}=\"{outputXmlFilePath}\"";
                            if (!string.IsNullOrEmpty(title))
                            {
                                logCommand += $" /{_configure_title}=\"{title}\"";
                            }
                            ConsoleWriteLine(logCommand);
                            ConsoleWriteEmptyLine();

                            // Failures inside are reported by a dialog, the console error stream
                            // and the exit code; no exception is thrown.
                            GUI_Configure(args, outputXmlFilePath, title);

                            ConsoleWriteEmptyLine();
                            return;
                        }
                    }

                    // /execute="<input xml path>" /[begin|middle|end] /version="<app version>" /releasedate="<app releasedate>" [/logsummary="<log summary file path>"]
                    if (modeExecutionCount.ToBool())
                    {
                        // Overwrite some global program variables for execution mode
                        IncuCyteWinProgram.RedirectExceptionsToConsole = true;
                        IncuCyteWinProgram.ExitOnException = true;

                        // exactly one phase indicator
                        var phaseBeginCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_begin}")).Count();
                        var phaseMiddleCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_middle}")).Count();
                        var phaseEndCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_end}")).Count();
                        // exactly one app version
                        var versionCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_version}")).Count();
                        // exactly one release date
                        var releasedateCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_releasedate}")).Count();
                        // at most one log summary file
                        var logsummaryCount = args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_logsummary}")).Count();

                        if (phaseBeginCount + phaseMiddleCount + phaseEndCount == 1 && versionCount == 1 && releasedateCount == 1 && logsummaryCount <= 1)
                        {
                            // With modeExecutionCount 1, First() finds the execute argument. A
                            // missing or empty value leaves the path null or empty, and
                            // Controller_Execute then skips the input file check.
                            var inputXmlFilePath = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute}")).First());
                            var appVersion = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_version}")).First());
                            // A malformed version throws here, after the mode flags are set but
                            // before any command echo is written.
                            var version = new Version(appVersion);
                            var appReleaseDate = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_releasedate}")).First());
                            var releaseDate = appReleaseDate.ParseDateTimeInvariant();
                            // Null when /logsummary is absent, which turns every log summary write
                            // into a no-op and skips the summary file check.
                            var logSummaryFilePath = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_logsummary}")).FirstOrDefault());

                            var logCommand = $"\"{Application.ExecutablePath}\" /{_execute}=\"{inputXmlFilePath}\"";
                            if (phaseBeginCount.ToBool())
                                logCommand += $"/{_execute_begin}";
                            if (phaseMiddleCount.ToBool())
                                logCommand += $"/{_execute_middle}";
                            if (phaseEndCount.ToBool())
                                logCommand += $"/{_execute_end}";
                            logCommand += $"/{_execute_version}=\"{appVersion}\"";
                            logCommand += $"/{_execute_releasedate}=\"{appReleaseDate}\"";
                            if (!String.IsNullOrEmpty(logSummaryFilePath))
                            {
                                logCommand += $" /{_execute_logsummary}=\"{logSummaryFilePath}\"";
                            }
                            ConsoleWriteLine(logCommand);
                            ConsoleWriteEmptyLine();

                            // Exactly one phase count is nonzero at this point, so only one of
                            // these three branches runs, and it returns.
                            if (phaseBeginCount.ToBool())
                            {
                                Controller_Execute(inputXmlFilePath, ExecutionMode.Begin, version, releaseDate, logSummaryFilePath);
                                ConsoleWriteEmptyLine();
                                return;
                            }
                            if (phaseMiddleCount.ToBool())
                            {
                                Controller_Execute(inputXmlFilePath, ExecutionMode.Middle, version, releaseDate, logSummaryFilePath);
                                ConsoleWriteEmptyLine();
                                return;
                            }
                            if (phaseEndCount.ToBool())
                            {
                                Controller_Execute(inputXmlFilePath, ExecutionMode.End, version, releaseDate, logSummaryFilePath);
                                ConsoleWriteEmptyLine();
                                return;
                            }
                        }
                    }

                    // /execute_reboot /<delay seconds>
                    if (modeRebootCount.ToBool())
                    {
                        // Overwrite some global program variables for execution mode
                        IncuCyteWinProgram.RedirectExceptionsToConsole = true;
                        IncuCyteWinProgram.ExitOnException = true;

                        // The delay is the text after "="; without "=", TryParse receives null and
                        // fails.
                        var delay_sec_str = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_reboot}")).First());

                        int delay_sec = 0;

                        // A non-integer delay skips the reboot and falls through to the usage
                        // output and ParseError.
                        if (int.TryParse(delay_sec_str, out delay_sec))
                        {
                            var logCommand = $"\"{Application.ExecutablePath}\" /{_execute_reboot}=\"{delay_sec}\"";
                            ConsoleWriteLine(logCommand);
                            ConsoleWriteEmptyLine();

                            Controller_Execute_Reboot(delay_sec);

                            ConsoleWriteEmptyLine();
                            return;
                        }
                    }

                    // /execute_reboot_shutdown_gui /<delay seconds>
                    if (modeRebootShutdownGuiCount.ToBool())
                    {
                        // Overwrite some global program variables for execution mode
                        IncuCyteWinProgram.RedirectExceptionsToConsole = false;
                        // Like configure mode, this dialog-based mode clears both flags.
                        IncuCyteWinProgram.ExitOnException = false;

                        var delay_sec_str = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_execute_reboot_shutdown_gui}")).First());

                        int delay_sec = 0;

                        if (int.TryParse(delay_sec_str, out delay_sec))
                        {
                            var logCommand = $"\"{Application.ExecutablePath}\" /{_execute_reboot_shutdown_gui}=\"{delay_sec}\"";
                            ConsoleWriteLine(logCommand);
                            ConsoleWriteEmptyLine();

                            // The whole args array is forwarded, so the started form gets the same
                            // command line.
                            Controller_Execute_Reboot_Shutdown_Gui(args, delay_sec);

                            ConsoleWriteEmptyLine();
                            return;
                        }
                    }

                    // /add_gui_log "<logEntry>"
                    if (modeAddGuiLogCount.ToBool())
                    {
                        // Overwrite some global program variables for execution mode
                        IncuCyteWinProgram.RedirectExceptionsToConsole = false;
                        IncuCyteWinProgram.ExitOnException = false;
                        
                        // A missing "=" yields a null entry, which is passed on unchanged.
                        var logEntry = ExtractProgramArgValue(args.Where(arg => !string.IsNullOrEmpty(arg) && arg.ToLower().Contains($"/{_addGuiLog}")).First());

                        AddGuiLog(logEntry);

                        ConsoleWriteEmptyLine();
                        // This mode always returns here; errors inside AddGuiLog never lead to the
                        // usage text.
                        return;
                    }
                }
            }

            // Reached when no mode or several modes were given, or when the chosen mode rejected
            // its own arguments.
            ConsoleWriteLine(GetCommandLineUsage());
            IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.ParseError);
        }

        /// <summary>
        /// Builds the help text from the same constants used for matching, so the switch names
        /// shown always match what the parser accepts.
        /// </summary>
        private static string GetCommandLineUsage()
        {
            var exeName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);
            var usage = new StringBuilder();

            // Order independence holds because each switch is found by searching the whole array,
            // and case independence holds because each argument is lowercased first.
            usage.AppendLine("ControllerUpdateActionsForm Usage (case insensitive, order independent):");
            usage.AppendLine("============================================");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"{exeName} /{_configure}=\"<output xml file path>\"");
            usage.AppendLine($"  [/{_configure_title}=\"<title>\"]");
            usage.AppendLine("    This argument starts the configuration UI if there are any parameters");
            usage.AppendLine("    and writes the resulting xml file to <output xml file path>.");
            usage.AppendLine("    <title> is the title of the configuration window which is possibly shown.");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"{exeName} /{_execute}=\"<input xml file path>\"");
            usage.AppendLine($"  /<execution mode> /{_execute_version}=\"<major.minor.build.revision>\"");
            usage.AppendLine($"  /{_execute_releasedate}=\"<yyyy-MM-dd>\" [/{_execute_logsummary}=\"<log summary file path>\"]");
            usage.AppendLine( "    This argument starts the execution of update actions based on");
            usage.AppendLine( "    the xml file <output xml file path>.");
            usage.AppendLine( "    If <output xml file path> is empty the default actions are executed.");
            usage.AppendLine( "    <major.minor.build.revision> is the product version of the updater.");
            usage.AppendLine( "    <yyyy-MM-dd> is the initial release date of the major product version.");
            usage.AppendLine( "    <log summary file path> is file path of the human readable log summary.");
            usage.AppendLine( "    Log details can be redirected from the console into a log file");
            usage.AppendLine( "    by '// 1>> \"<log file path>\" 2>&1'");

            usage.AppendLine(string.Empty);
            usage.AppendLine( "    The following <execution mode>s define where within the NSIS script");
            usage.AppendLine( "    the command was called:");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"    {_execute_begin}");
            usage.AppendLine( "        That is the call at the beginning of the update process.");

            usage.AppendLine($"    {_execute_middle}");
            usage.AppendLine( "        That is the call before \"RegisterServerInterop\" (*.nsi)");
            usage.AppendLine( "        of the update process when the server is down.");

            usage.AppendLine($"    {_execute_end}");
            usage.AppendLine( "        That is the call at the end of the update process.");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"{exeName} /{_execute_reboot}=\"<delay seconds>\"");
            usage.AppendLine($"    This argument reboots the controller with a delay of");
            usage.AppendLine($"    <delay seconds> seconds.");
            usage.AppendLine( "    Log details can be redirected from the console into a log file");
            usage.AppendLine($"    by '// 1>> \"<log file path>\" 2>&1'");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"{exeName} /{_execute_reboot_shutdown_gui}=\"<delay seconds>\"");
            usage.AppendLine($"    This argument reboots or shutdowns the controller with a delay of");
            usage.AppendLine($"    <delay seconds> seconds and the possibility to cancel.");
            usage.AppendLine( "    Log details can be redirected from the console into a log file");
            usage.AppendLine($"    by '// 1>> \"<log file path>\" 2>&1'");

            usage.AppendLine(string.Empty);
            usage.AppendLine($"{exeName} /{_addGuiLog}=\"<logEntry>\"");
            usage.AppendLine($"    This argument creates an Update Log entry.");
            usage.AppendLine( "    Log details can be redirected from the console into a log file");
            usage.AppendLine($"    by '// 1>> \"<log file path>\" 2>&1'");

            return usage.ToString();
        }

        /// <summary>
        /// Begin starts at 1, so a default value of 0 matches no case in Controller_Execute and
        /// reaches its default branch.
        /// </summary>
        private enum ExecutionMode
        {
            Begin = 1,
            Middle,
            End
        };

        /// <summary>
        /// Only checks that the output file can be created. On failure it traces and logs the
        /// exception, shows a details dialog, writes to the console error stream and sets
        /// SetupUpdateError.
        /// </summary>
        private static void GUI_Configure(string[] args, string outputXmlFilePath, string title)
        {
            try
            {
                SnIO.Asserts.FileCreatable(outputXmlFilePath, true);
            }
            catch(Exception ex)
            {
                SnTrace.WriteLine(ex);
                GUILogger.Instance.WriteLog(ex);

                var mainInstructionText = $"Unable to create or modify configuration file '{outputXmlFilePath}'.";
                var windowTitle = $"'{IncuCyteConstants.UiTerms.UpdateSoftwareShortDescription}' Failed";
                // Inside the catch, ex is not null, so the empty fallback only covers
                // GetFullReport returning null.
                var additionalInformation = ex?.GetFullReport() ?? "";
                using (var messageForm = SnMessageForm.CreateForDetails(mainInstructionText, additionalInformation, windowTitle, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error))
                {
                    messageForm.ShowDialog();
                }

                // ShowDialog blocks until the user closes the dialog, so this console line appears
                // only afterwards.
                ConsoleErrorWriteLine($"File \"{outputXmlFilePath}\" cannot be created or modified. ({ex.AllMessages()})");
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order (controller, input file, version, license, summary
        /// file) and then the work for one phase. Each failed check writes a console error, sets
        /// SetupUpdatePreconditionError, flushes whatever logSummary holds and returns.
        /// </summary>
        private static void Controller_Execute(string inputXmlFilePath, ExecutionMode executionMode, Version version, DateTime releaseDate, string logSummaryFilePath)
        {
            // Only the version and license failures add lines here. Earlier failures flush an
            // empty builder, which WriteLogSummary ignores.
            var logSummary = new StringBuilder();

            var incuCyteVersionDetails = IncuCyteVersion.FromVersionDescription(IncuCyteFile.ToString(SpecialIO.CreateForLocalDevice().Files.IncuCyteBuild)).Details;

            var setupVersion = version;

            if (!ControllerUpdateActions.IsController())
            {
                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + Path.GetFileName(Application.ExecutablePath) + "\""));
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdatePreconditionError);
                WriteLogSummary(logSummaryFilePath, logSummary.ToString());
                return;
            }
            
            // An empty input path skips the readability check entirely.
            if (!String.IsNullOrEmpty(inputXmlFilePath))
                try
                {
                    SnIO.Asserts.FileReadable(inputXmlFilePath);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);

                    ConsoleErrorWriteLine($"File \"{inputXmlFilePath}\" cannot be read. ({ex.AllMessages()})");
                    IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdatePreconditionError);
                    WriteLogSummary(logSummaryFilePath, logSummary.ToString());
                    return;
                }

            // The version is checked before the license, so an invalid version is reported alone
            // even when the license would also fail.
            if (!ControllerUpdateActions.CheckValidUpdate(setupVersion, null))
            {
                logSummary.AppendLine(IncuCyteConstants.ControllerUpdateActions.InvalidVersion);
                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.InvalidVersion);
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdatePreconditionError);
                WriteLogSummary(logSummaryFilePath, logSummary.ToString());
                return;
            }
            
            if (!ControllerUpdateActions.CheckControllerUpdatesLicense(releaseDate))
            {
                logSummary.AppendLine(IncuCyteConstants.ControllerUpdateActions.InvalidLicense);
                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.InvalidLicense);
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdatePreconditionError);
                WriteLogSummary(logSummaryFilePath, logSummary.ToString());
                return;
            }

            // The summary file is tested only after the version and license checks, so those two
            // failures append to it untested. A failing append is caught inside WriteLogSummary.
            if (!String.IsNullOrEmpty(logSummaryFilePath))
                try
                {
                    SnIO.Asserts.FileCreatable(logSummaryFilePath, true);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);

                    ConsoleErrorWriteLine($"File \"{logSummaryFilePath}\" cannot be created or modified. ({ex.AllMessages()})");
                    IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdatePreconditionError);
                    // logSummary is still empty at this point, so this call writes nothing.
                    WriteLogSummary(logSummaryFilePath, logSummary.ToString());
                    return;
                }

            switch (executionMode)
            {
                case ExecutionMode.Begin:
                    {
                        ConsoleWriteLine($"ExecutionMode.Begin started. ({DateTimeNowFormatted()})");
                        ConsoleWriteEmptyLine();

                        ConsoleWriteTitle("UpdateDeviceActivityToUpdating");
                        // Sets the static writer that ControllerUpdateActions uses, so its
                        // progress lines go to this console output. It is assigned again before
                        // each titled step.
                        ControllerUpdateActions.LineWriterHandler = ConsoleWriteLine; // log output redirection
                        // Device activity values passed along the sequence rise from phase to
                        // phase: 6 and 20 here, 61 and 75 in Middle, 93 and 94 in End, and 97 and
                        // 100 in reboot mode.
                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(6);

                        var stopDatashare = true;

                        ConsoleWriteTitle("StopServer");
                        ControllerUpdateActions.LineWriterHandler = ConsoleWriteLine; // log output redirection
                        // stopDatashare is true, and the helper path resolves under the
                        // application's base directory, for example
                        // "<base>\WatchdogDisable\WatchdogDisable.exe".
                        ControllerUpdateActions.StopServer(stopDatashare, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WatchdogDisable", "WatchdogDisable.exe"));
                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(20);

                        ConsoleWriteEmptyLine();
                        ConsoleWriteLine($"ExecutionMode.Begin finished. ({DateTimeNowFormatted()})");
                        break;
                    }

                case ExecutionMode.Middle:
                    {
                        ConsoleWriteLine($"ExecutionMode.Middle started. ({DateTimeNowFormatted()})");
                        ConsoleWriteEmptyLine();

                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(61);

                        ConsoleWriteTitle("UpdateDB");
                        ControllerUpdateActions.LineWriterHandler = ConsoleWriteLine; // log output redirection
                        // The database update completes before the vesselware upload starts.
                        ControllerUpdateActions.UpdateDbSet();

                        ConsoleWriteTitle("Upload Vesselware");
                        ControllerUpdateActions.UpdateVesselware();

                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(75);

                        ConsoleWriteEmptyLine();
                        ConsoleWriteLine($"ExecutionMode.Middle finished. ({DateTimeNowFormatted()})");
                        break;
                    }

                case ExecutionMode.End:
                    {
                        ConsoleWriteLine($"ExecutionMode.End started. ({DateTimeNowFormatted()})");
                        ConsoleWriteEmptyLine();

                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(93);

                        ConsoleWriteTitle("AnalyzeUpdateLog");
                        ControllerUpdateActions.LineWriterHandler = ConsoleWriteLine; // log output redirection
                        var updateFailed = false;
                        // Returns analysis text and reports failure through updateFailed. The text
                        // is appended to the summary file when it and the path are non-empty. A
                        // failure sets SetupUpdateError but does not stop the phase, so 94 is
                        // still reported.
                        var analysis = ControllerUpdateActions.AnalyzeUpdateLog(out updateFailed);
                        if (!String.IsNullOrEmpty(analysis))
                            WriteLogSummary(logSummaryFilePath, analysis);
                        if (updateFailed)
                            IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);

                        ControllerUpdateActions.UpdateDeviceActivityToUpdating(94);

                        ConsoleWriteEmptyLine();
                        ConsoleWriteLine($"ExecutionMode.End finished. ({DateTimeNowFormatted()})");
                        break;
                    }

                default:
                    // Reached only for a value outside Begin, Middle and End.
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Unlike Controller_Execute, a non-controller here sets SetupUpdateError. Reboot errors
        /// are caught and written to the console, so 100 is still reported afterwards.
        /// </summary>
        private static void Controller_Execute_Reboot(int delay_sec)
        {
            if (!ControllerUpdateActions.IsController())
            {
                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + Path.GetFileName(Application.ExecutablePath) + "\""));
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);
                return;
            }

            ConsoleWriteTitle("Reboot");

            ControllerUpdateActions.UpdateDeviceActivityToUpdating(97);

            try
            {
                ControllerUpdateActions.LineWriterHandler = ConsoleWriteLine; // log output redirection
                var request = new IncuCyte.Models.Devices.PowerDowns.PowerDownRequest();
                // Seconds become milliseconds, so a delay of 30 yields 30000.
                request.Delay_MS = delay_sec * 1000;
                request.Mode = IncuCyte.Models.Devices.PowerDowns.PowerDownModeCode.Restart;
                request.UserName = "#console#";

                // With the developer switch SuppressUpdateReboot set, the request is built but
                // never sent.
                if (!SnDev.Developer.SuppressUpdateReboot)
                {
                    ControllerUpdateActions.Reboot(request);
                }
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                ConsoleErrorWriteLine(ex.AllMessages());
            }

            ControllerUpdateActions.UpdateDeviceActivityToUpdating(100);
        }

        /// <summary>
        /// In the non-controller case it shows an error dialog first, then writes the same text to
        /// the console error stream and sets SetupUpdateError. On a controller it starts
        /// RebootShutdownForm with the original args and the delay.
        /// </summary>
        private static void Controller_Execute_Reboot_Shutdown_Gui(string[] args, int delay_sec)
        {
            if (!ControllerUpdateActions.IsController())
            {
                var mainInstructionText = IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + Path.GetFileName(Application.ExecutablePath) + "\"");
                var windowTitle = $"'{IncuCyteConstants.UiTerms.UpdateSoftwareShortDescription}' Failed";
                using (var messageForm = SnMessageForm.CreateForMessage(mainInstructionText, windowTitle, DevExpress.Mvvm.MessageButton.OK, DevExpress.Mvvm.MessageIcon.Error))
                {
                    messageForm.ShowDialog();
                }

                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + Path.GetFileName(Application.ExecutablePath) + "\""));
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);
                return;
            }

            ConsoleWriteTitle("Reboot or Shutdown GUI");

            IncuCyteWinProgram.Start(args, new RebootShutdownForm(null, delay_sec));
        }

        /// <summary>
        /// Forwards the entry to ControllerUpdateActions.AddGuiLog. Errors are traced and written
        /// to the console error stream without changing the exit code.
        /// </summary>
        private static void AddGuiLog(string logEntry)
        {
            if (!ControllerUpdateActions.IsController())
            {
                ConsoleErrorWriteLine(IncuCyteConstants.ControllerUpdateActions.NotControllerWithFormat.FormatSafe("\"" + Path.GetFileName(Application.ExecutablePath) + "\""));
                IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);
                return;
            }
            
            try
            {
                ControllerUpdateActions.AddGuiLog(logEntry);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);

                ConsoleErrorWriteLine(ex.AllMessages());
            }
        }

        private static string ExtractProgramArgValue(string arg)
        {
            if (!String.IsNullOrEmpty(arg) && arg.Contains("="))
            {
                return arg.Substring(arg.IndexOf("=") + 1);
            }

            return null;
        }

        /// <summary>
        /// These wrappers send all of this class's console output through IncuCyteWinProgram.
        /// </summary>
        internal static void ConsoleWriteLine(string value)
        {
            IncuCyteWinProgram.ConsoleWriteLine(value);
        }

        internal static void ConsoleErrorWriteLine(string value)
        {
            IncuCyteWinProgram.ConsoleErrorWriteLine(value);
        }

        internal static void ConsoleWriteEmptyLine()
        {
            ConsoleWriteLine("");
        }

        /// <summary>
        /// Frames the title in dashes. The middle line is 30 characters plus the title, because the
        /// timestamp is always 15 characters, so "Reboot" gives border lines of 36 dashes.
        /// </summary>
        internal static void ConsoleWriteTitle(string title)
        {
            var line = $"-     {DateTimeNowFormatted()} - {title}     -";
            var border = new string('-', line.Length);

            ConsoleWriteLine(border);
            ConsoleWriteLine(line);
            ConsoleWriteLine(border);
            ConsoleWriteEmptyLine();
        }

        /// <summary>
        /// Writes <see cref="DateTime.Now"/> in a multi sort friendly format.
        /// </summary>
        /// <seealso cref="https://stackoverflow.com/questions/2840201/c-sharp-datetime-toshortstring-does-not-localize-properly/10855248#10855248"/>
        private static string DateTimeNowFormatted()
        {
            // Fixed 15-character pattern built from local time, not UTC.
            return DateTime.Now.ToString("yyyyMMdd-HHmmss");
        }

        /// <summary>
        /// Appends one block plus a newline and never overwrites. Nothing is written when the path
        /// or the content is empty. A failed write is traced, reported on the console error stream
        /// and sets SetupUpdateError.
        /// </summary>
        private static void WriteLogSummary(string logSummaryFilePath, string content)
        {
            if (!String.IsNullOrEmpty(logSummaryFilePath) && !String.IsNullOrEmpty(content))
            {
                try
                {
                    File.AppendAllText(logSummaryFilePath, content + Environment.NewLine);
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);

                    ConsoleErrorWriteLine($"File \"{logSummaryFilePath}\" cannot be created or modified.");
                    IncuCyteWinProgram.SetExitCode(SolletraWinProgram.ExitCode.SetupUpdateError);
                    return;
                }
            }
        }

        /// <summary>
        /// Does no work itself; the two-argument constructor chains to it.
        /// </summary>
        private ControllerUpdateActionsForm()
        {
        }

        /// <summary>
        /// Reads _informationLabel, so the designer controls must already exist when this body
        /// runs. The label shows the matching "/configure" command line for the target path.
        /// </summary>
        private ControllerUpdateActionsForm(string outputXmlFilePath, string title)
            : this()
        {
            _outputXmlFilePath = outputXmlFilePath;
            _informationLabel.Text = $"{Path.GetFileName(System.Windows.Forms.Application.ExecutablePath)} /configure=\"{_outputXmlFilePath}\"";

            if (!String.IsNullOrEmpty(title))
            {
                Text = title;
            }
            else
            {
                // Without a title, the caption is built from the product version as "IncuCyte
                // <description> Controller Updater".
                Text = $"IncuCyte {new IncuCyteVersion(Application.ProductVersion).Description} Controller Updater";
            }
        }

        /// <summary>
        /// The base handler runs first. A close that set no result, such as closing the window
        /// without a button, is then reported to the caller as Cancel.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (DialogResult == DialogResult.None)
                DialogResult = DialogResult.Cancel;
        }

        private void _okButton_Click(object sender, EventArgs e)
        {
            // Overwrites the target file with the memo text plus one trailing newline. If the
            // write throws, DialogResult and Close are never reached and the dialog stays open.
            File.WriteAllText(_outputXmlFilePath, $"{_xmlFileContentTextBox.Text}{Environment.NewLine}");

            DialogResult = DialogResult.OK;
            Close();
        }

        private void _cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Throws from the click handler; how the exception surfaces depends on the program's
        /// exception handling.
        /// </summary>
        private void _exceptionButton_Click(object sender, EventArgs e)
        {
            throw new ApplicationException("Exception button was pressed!");
        }
    }
}
