namespace IncuCyteAnalysisJobProcessor
{
    using System;
    using System.Text;
    using System.Windows.Forms;

    using Solletra.IncuCyte.Models.Devices.HardwareControls;
    using Solletra.IncuCyte.Models.Domain.Jobs.Processing;
    using Solletra.IncuCyte.Win;
    using Solletra.IncuCyte.Win.JobCommons;
    using Solletra.IncuCyte.Win.Jobs.Processing;

    internal static class Program
    {
        private static AlysJobProcessorArgs Args;

        /// <summary>
        /// Processes one analysis job of the device in JobTaskProcessorWindow, as the archive job
        /// processor starts its own window; wrong arguments print the usage and the error instead.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            IncuCyteWinProgram.HandleException_DetailsHandler = HandleException_DetailsProvider;
            IncuCyteWinProgram.RedirectExceptionsToConsole = true;
            IncuCyteWinProgram.ExitOnException = true;
            IncuCyteWinProgram.DoMain
            (
                () =>
                {
                    Args = new AlysJobProcessorArgsParser().Parse(args);
                    if (Args.Error != null)
                    {
                        IncuCyteWinProgram.ConsoleErrorWriteLine(Args.GetUsage(System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath)));
                        IncuCyteWinProgram.ConsoleErrorWriteLine(String.Empty);
                        IncuCyteWinProgram.ConsoleErrorWriteLine("Error: " + Args.Error);
                    }
                    else
                    {
                        IncuCyteWinProgram.Start(args, new JobTaskProcessorWindow(Args));
                    }
                },
                true
            );
        }

        /// <summary>
        /// On a crash the job processor, when it has an ID, is signalled as failed to the program
        /// that controls the device's processors.
        /// </summary>
        private static void HandleException_DetailsProvider(StringBuilder sb)
        {
            IncuCyteWinProgram.HandleException_DetailsProvider(sb);
            JobProcessorArgsBase.AppendToCseLog(Args, "IcAlysJobProcessorCseHandling", sb);
            if (Args?.JobProcessorID != null)
            {
                new HardwareControlSignaler().JobProcessingFailed(Args.JobProcessorID.Value);
            }
            IncuCyteWinProgram.LogFilePath = AlysJobProcessorLogger.CrashLogFullFilename;
        }
    }
}
