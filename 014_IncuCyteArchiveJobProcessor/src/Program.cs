/*
 * Parses command-line arguments and, depending on the archive job's type and whether a job
 * processor ID was given, either opens a job processing form or exits without one. Main sets up
 * the shared exception handling of IncuCyteWinProgram before passing its work to DoMain, so
 * exceptions go to the console and end the process. The parsed arguments are kept in a static
 * field that the exception details callback reads later. If parsing throws, that field stays null
 * and the callback falls back to the default log directory.
 */
namespace IncuCyteArchiveJobProcessor
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    using Solletra.IncuCyte;
    using Solletra.IncuCyte.Client;
    using Solletra.IncuCyte.IO;
    using Solletra.IncuCyte.Models.Devices.HardwareControls;
    using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
    using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing;
    using Solletra.IncuCyte.Win;
    using Solletra.IncuCyte.Win.Archives.Jobs.Processing;
    using Solletra.IncuCyte.Win.JobCommons;

    internal static class Program
    {
        /// <summary>
        /// Assigned only after Parse returns, so HandleException_DetailsProvider must allow it to
        /// be null.
        /// </summary>
        private static ArchiveJobProcessorArgs Args;

        [STAThread]
        static void Main(string[] args)
        {
            // These settings are made before DoMain is called, so they also apply to exceptions
            // thrown while parsing arguments.
            IncuCyteWinProgram.HandleException_DetailsHandler = HandleException_DetailsProvider;
            IncuCyteWinProgram.RedirectExceptionsToConsole = true;
            IncuCyteWinProgram.ExitOnException = true;
            IncuCyteWinProgram.DoMain
            (
                () =>
                {
                    var parser    = new ArchiveJobProcessorArgsParser(args);
                    parser.Parse();

                    Args = parser.Results;

                    // On a parse error, the usage text (named after the executable), a blank line
                    // and the error message go to standard error, and no form is started.
                    if (parser.Results.Error != null)
                    {
                        IncuCyteWinProgram.ConsoleErrorWriteLine(parser.Results.GetUsage(System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath)));
                        IncuCyteWinProgram.ConsoleErrorWriteLine(String.Empty);
                        IncuCyteWinProgram.ConsoleErrorWriteLine("Error: " + parser.Results.Error);
                    }
                    else
                    {
                        Form jobProcessor = null;
                        {
                            var ioHelper = SpecialIO.CreateForLocalDevice();

                            // ViaClient jobs run only without a JobProcessorID; if one is given,
                            // an error box is shown instead. Every other job type runs only with a
                            // JobProcessorID. For example, a non-ViaClient job without an ID
                            // leaves jobProcessor null.
                            var archiveJobType = IncuCyteDeviceClient.GetArchiveJobType(parser.Results.SessionDescriptor, parser.Results.ArchiveJobID);
                            if (archiveJobType == ArchiveJobTypeCode.ViaClient)
                            {
                                if (parser.Results.JobProcessorID.HasValue)
                                {
                                    IncuCyteWinProgram.MessageBoxError("ViaClient archive jobs should never processed with a JobProcessorID.");
                                    jobProcessor = null;
                                }
                                else
                                {
                                    jobProcessor = new JobProcessorBaseForm(parser.Results, ioHelper);
                                }
                            }
                            else if (parser.Results.JobProcessorID.HasValue)
                            {
                                jobProcessor = new JobProcessorBaseForm(parser.Results, ioHelper);
                            }
                            else
                            {
                                jobProcessor = null;
                            }
                        }

                        // Null here means one of the rejected combinations above, so the program
                        // ends without showing a form.
                        if (jobProcessor != null)
                        {
                            IncuCyteWinProgram.Start(args, jobProcessor);
                        }
                    }
                },
                true
            );
        }

        /// <summary>
        /// Called when an exception is handled: it adds the standard details, logs them together
        /// with the parsed arguments, and chooses the log file path.
        /// </summary>
        private static void HandleException_DetailsProvider(StringBuilder sb)
        {
            IncuCyteWinProgram.HandleException_DetailsProvider(sb);
            JobProcessorArgsBase.AppendToCseLog(Args, "IcArchJobProcessorCseHandling", sb);

            var logFile = Solletra.IncuCyte.IncuCyteConstants.Jobs.LogDirDefault;
            // When a JobProcessorID is known, the failure is signalled for that processor and the
            // log path changes to that job's crash log. Otherwise the default log directory is
            // kept.
            if (Args != null)
            { 
                if (Args.JobProcessorID.HasValue)
                {
                    new HardwareControlSignaler().JobProcessingFailed(Args.JobProcessorID.Value);
                    logFile = ArchiveJobProcessorLogger.GetArchJobCrashLogFullFileName(Args.JobProcessorID);
                }
            }
            IncuCyteWinProgram.LogFilePath = logFile;
        }
    }
}
