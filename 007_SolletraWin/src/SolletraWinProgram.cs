/*
 * Runs a WinForms program's Main inside layered exception handling and reports failures. DoMain
 * runs the action between ProgramStart_Release and ProgramExit_Release in an inner try, wrapped by
 * an outer try marked to catch corrupted-state exceptions. Both finally blocks run ProgramFinally,
 * which logs the exit code and releases the console writers. Start, called inside that action,
 * stores the args and main form and runs the message loop. Failures end in HandleException, which
 * builds an XML-like report, sends it to the console or to a log file, clipboard and dialog, then
 * sets or forces the exit code; the first non-zero code is kept.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.ExceptionServices;
using Solletra.IO;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;
using System.IO;
using DevExpress.Mvvm;
using Solletra.Mvvm.Services;
using Solletra.Win.UserMessaging;
using Solletra.Win.Forms;
using Solletra.Win.Mvvm.Services;

namespace Solletra.Win
{
    /// <summary>
    /// Handles setup for a windows program. You need to edit SolletraConstants().
    /// If MainForm is not null, you can switch Main to use MainForm.DialogResult.
    /// </summary>
    public static class SolletraWinProgram
    {

        #region Console Write/WriteLine

        #region Public

        /// <summary>
        /// Writes to the parent console's standard output when a writer was opened, else to
        /// Console, and every line also goes to SnTrace. A null value writes nothing, while an
        /// empty string still writes a blank line.
        /// </summary>
        public static void ConsoleWriteLine(string value)
        {
            if (value == null)
                return;

            AttachCallingConsole();

            if (_standardOutputWriter != null)
                _standardOutputWriter.WriteLine(value);
            else
                Console.WriteLine(value);

            SnTrace.WriteLine(value);
        }

        public static void ConsoleErrorWriteLine(string value)
        {
            if (value == null)
                return;

            AttachCallingConsole();

            if (_standardErrorWriter != null)
                _standardErrorWriter.WriteLine(value);
            else
            {
                // Without an opened error writer, the line goes through Console.Error in red and
                // the colours are reset afterwards.
                Console.ForegroundColor = ConsoleColor.Red;
                Console.Error.WriteLine(value);
                Console.ResetColor();
            }

            SnTrace.WriteLine(value);
        }

        #endregion // Public

        #region Private

        [DllImport("kernel32.dll")]
        static extern bool AttachConsole(int dwProcessId);
        /// <summary>
        /// -1 asks AttachConsole for the console of the parent process.
        /// </summary>
        private const int ATTACH_PARENT_PROCESS = -1;

        /// <summary>
        /// Set once the standard streams are opened, which makes AttachCallingConsole a no-op until
        /// DetachCallingConsole clears the flag.
        /// </summary>
        private static bool _callingConsoleAttached = false;

        /// <summary>
        /// Null when Console.OpenStandardOutput or OpenStandardError returned Stream.Null; the
        /// write methods then fall back to Console.
        /// </summary>
        private static StreamWriter _standardOutputWriter = null;
        private static StreamWriter _standardErrorWriter = null;


        private static void AttachCallingConsole()
        {
            if (!_callingConsoleAttached)
            {
                Stream outputStream = Console.OpenStandardOutput();
                if (outputStream != Stream.Null)
                {
                    _standardOutputWriter = new StreamWriter(outputStream);
                    // AutoFlush pushes each line out at once, so output is not lost if the process
                    // ends through Environment.Exit without disposing the writer.
                    _standardOutputWriter.AutoFlush = true;
                }

                Stream errorStream = Console.OpenStandardError();
                if (errorStream != Stream.Null)
                {
                    _standardErrorWriter = new StreamWriter(errorStream);
                    _standardErrorWriter.AutoFlush = true;
                }

                // The result is not checked. If there is no parent console the flag is still set,
                // so attaching is not retried. Elsewhere than Windows the streams opened above
                // already are the calling terminal's, and kernel32 does not exist.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    AttachConsole(ATTACH_PARENT_PROCESS);

                _callingConsoleAttached = true;
            }
        }

        /// <summary>
        /// Disposes both writers and clears the flag, so a later console write opens fresh streams.
        /// </summary>
        private static void DetachCallingConsole()
        {
            if (_callingConsoleAttached)
            {
                if (_standardErrorWriter != null)
                {
                    _standardErrorWriter.Dispose();
                    _standardErrorWriter = null;
                }

                if (_standardOutputWriter != null)
                {
                    _standardOutputWriter.Dispose();
                    _standardOutputWriter = null;
                }

                _callingConsoleAttached = false;
            }
        }

        #endregion // Private

        #endregion // Console Write/WriteLine

        /// <summary>
        /// Each property is an instance member over a static field, so every Fields instance reads
        /// and writes the same values.
        /// </summary>
        public class Fields
        {
            static string[] _args = null;
            public string[] Args
            {
                get { return _args; }
                set { _args = value; }
            }

            static Form _mainForm = null;
            public Form MainForm
            {
                get { return Fields._mainForm; }
                set { _mainForm = value; }
            }

            static HandleException_Details _handleException_DetailsHandler = null;
            public HandleException_Details HandleException_DetailsHandler
            {
                get { return _handleException_DetailsHandler; }
                set { _handleException_DetailsHandler = value; }
            }

            static string _logFilePath = null;
            public string LogFilePath
            {
                get { return _logFilePath; }
                set { _logFilePath = value; }
            }

            static bool _redirectExceptionsToConsole = false;
            public bool RedirectExceptionsToConsole
            {
                get { return _redirectExceptionsToConsole; }
                set { _redirectExceptionsToConsole = value; }
            }

            static bool _sendExceptionsEmail = false;
            public bool SendExceptionsEmail
            {
                get { return _sendExceptionsEmail; }
                set { _sendExceptionsEmail = value; }
            }

            static bool _exitOnException = false;
            public bool ExitOnException
            {
                get { return _exitOnException; }
                set { _exitOnException = value; }
            }
        }
        /// <summary>
        /// The Fields instance that the static properties below read and write.
        /// </summary>
        static SolletraWinProgram.Fields _fields = new SolletraWinProgram.Fields();

        #region Public

        /// <summary>
        /// Read-only here; only Start assigns it. While it is null, GetSafeWindowOwner yields null
        /// and Application_ThreadException_Release never reaches HandleException.
        /// </summary>
        public static Form MainForm
        {
            get { return _fields.MainForm; }
        }

        /// <summary>
        /// HandleException calls this with the report's StringBuilder between the Details tags;
        /// anything it throws is caught and written into the report.
        /// </summary>
        public static HandleException_Details HandleException_DetailsHandler
        {
            get { return _fields.HandleException_DetailsHandler; }
            set { _fields.HandleException_DetailsHandler = value; }
        }

        /// <summary>
        /// Preferred log file for HandleException. A null or empty value, or a path whose directory
        /// or file cannot be prepared, falls back to LogDir plus GUILogFileName.
        /// </summary>
        public static string LogFilePath
        {
            get { return _fields.LogFilePath; }
            set { _fields.LogFilePath = value; }
        }

        /// <summary>
        /// When true, HandleException writes the report to standard error and overwrites the log
        /// file instead of using the clipboard and a dialog.
        /// </summary>
        public static bool RedirectExceptionsToConsole
        {
            get { return _fields.RedirectExceptionsToConsole; }
            set { _fields.RedirectExceptionsToConsole = value; }
        }

        /// <summary>
        /// Only adds the email instructions to the shown message; the report itself is the same
        /// either way.
        /// </summary>
        public static bool SendExceptionsEmail
        {
            get { return _fields.SendExceptionsEmail; }
            set { _fields.SendExceptionsEmail = value; }
        }

        /// <summary>
        /// When true, every HandleException call ends the process; otherwise only
        /// CorruptedStateException does, and other codes are just recorded.
        /// </summary>
        public static bool ExitOnException
        {
            get { return _fields.ExitOnException; }
            set { _fields.ExitOnException = value; }
        }

        /// <summary>
        /// The action runs after ProgramStart, and its SetCompatibleTextRenderingDefault call
        /// throws if any window was created earlier, so forms must be created inside the action.
        /// </summary>
        public static void DoMain(Action action)
        {
            DoMainRelease(action);
        }

        public static void MessageBoxInformation(string message)
        {
            IWin32Window safeWindowOwner = null;

            // If GetSafeWindowOwner throws, the exception is traced and the finally still shows
            // the box, with no owner.
            try
            {
                safeWindowOwner = GetSafeWindowOwner();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            finally
            {
                SnMessageBox.ProgramMainInformation(safeWindowOwner, SolletraConstants.Program.MessageBoxTitleInformation, message);
            }
        }

        /// <summary>
        /// Same owner fallback as MessageBoxInformation, with the error title and message.
        /// </summary>
        public static void MessageBoxError(string message)
        {
            IWin32Window safeWindowOwner = null;

            try
            {
                safeWindowOwner = GetSafeWindowOwner();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
            finally
            {
                SnMessageBox.ProgramMainError(safeWindowOwner, SolletraConstants.Program.MessageBoxTitleError, message);
            }
        }

        /// <summary>
        /// Only the first non-zero code is kept: after ThreadException (4), a later
        /// SetExitCode(ExitCode.Exception) leaves 4.
        /// </summary>
        public static void SetExitCode(ExitCode exitCode)
        {
            if (Environment.ExitCode == Convert.ToInt32(ExitCode.NoError))
                Environment.ExitCode = Convert.ToInt32(exitCode);
        }

        /// <summary>
        /// A code recorded earlier wins over the argument: with ExitCode already 4,
        /// Exit(ExitCode.CorruptedStateException) ends with 4. Environment.Exit called from a catch
        /// skips pending finally blocks, so ProgramFinally does not run on this path.
        /// </summary>
        public static void Exit(ExitCode exitCode)
        {
            if (Environment.ExitCode == Convert.ToInt32(ExitCode.NoError))
                Environment.Exit(Convert.ToInt32(exitCode));
            else
                Environment.Exit(Environment.ExitCode);
        }

        #endregion // Public

        #region Private

        /// <summary>
        /// Visual styles and text rendering defaults are set first, then third-party libraries are
        /// initialised through SolletraWinInitializer.
        /// </summary>
        private static void ProgramStart()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Initialize3rdParty();            
        }

        private static void ProgramExit()
        {
        }

        /// <summary>
        /// Reports ERRORLEVEL on standard error when non-zero, otherwise on standard output, then
        /// releases the console writers. Each step has its own catch, so a failed write still lets
        /// the detach run. When both finally blocks run, the line is written twice, and the second
        /// write reopens the streams before detaching again.
        /// </summary>
        private static void ProgramFinally()
        {
            try
            {
                string finallyMessage = String.Format("{0}.{1}: ERRORLEVEL=ExitCode={2}", "SolletraWinProgram", "ProgramFinally", Environment.ExitCode);
                if (Environment.ExitCode != Convert.ToInt32(ExitCode.NoError))
                    ConsoleErrorWriteLine(finallyMessage);
                else
                    ConsoleWriteLine(finallyMessage);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }

            try
            {
                DetachCallingConsole();
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        private static void Initialize3rdParty()
        {
            SolletraWinInitializer.Initialize3rdParty();
        }

        /// <summary>
        /// A main form is offered as owner only if it is set, not disposed, and its DialogResult is
        /// not Cancel; otherwise null is returned and dialogs appear unowned.
        /// </summary>
        private static Form GetSafeWindowOwner()
        {
            IWin32Window safeWindowOwner = null;

            if (_fields.MainForm != null && !_fields.MainForm.IsDisposed && _fields.MainForm.DialogResult != DialogResult.Cancel)
            {
                safeWindowOwner = _fields.MainForm;
            }
            return (Form)safeWindowOwner;
        }


        #endregion // Private

        #region DoMainDebug
        
        /// <summary>
        /// Variant without try/catch: handlers are attached, the action runs, and on developer
        /// machines FiDebugger is asked to report objects that were not disposed.
        /// </summary>
        private static void DoMainDebug(Action action)
        {
            ProgramStart_Debug();
            action.Invoke();
            ProgramExit_Debug();
        }

        #region ProgramStart/Exit_Debug

        private static void ProgramStart_Debug()
        {
            Application.ApplicationExit += Application_ApplicationExit;
            Application.ThreadExit += Application_ThreadExit;
            Application.ThreadException += Application_ThreadException_Debug;

            ProgramStart();
        }

        private static void ProgramExit_Debug()
        {
            ProgramExit();
            
            if (SnDev.IsDeveloperMachine())
                CheckFiImages();
        }

        #endregion // ProgramStart/Exit_Debug

        #region Event Handlers

        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
        }
        private static void Application_ThreadExit(object sender, EventArgs e)
        {
            // interesting: 
            // There doesn't appear to be a way to catch this event directly on a Thread object. 
            // However, when an exception is not caught, Application.ThreadException event is fired, so you can catch that. 
            Thread thread = sender as Thread;
            if (thread == null)
            {
                string threadName = String.Empty;
            }
            else
            {
                string threadName = thread.Name;
            }
        }

        /// <summary>
        /// Attaching any ThreadException handler stops WinForms from showing its own exception
        /// dialog, so here a UI-thread exception only records ExitCode.ThreadException and the
        /// message loop goes on.
        /// </summary>
        private static void Application_ThreadException_Debug(object sender, ThreadExceptionEventArgs e)
        {
            SetExitCode(ExitCode.ThreadException);
        }

        #endregion // Event Handlers

        #region FI

        private static void CheckFiImages()
        {
            Solletra.Drawing.FreeImages.FiDebugger.NotDisposedMessage(ShowMessage_FiDebugger_NotDisposed);
        }

        /// <summary>
        /// Uses GetRequiredService, so an IMessageService must be registered in
        /// ServiceContainer.Default when this message is shown.
        /// </summary>
        public static void ShowMessage_FiDebugger_NotDisposed(string msg, string caption)
        {
            ServiceContainer.Default.GetRequiredService<IMessageService>().Show(null, msg, caption, MessageButton.OK, MessageIcon.Warning);
        }

        #endregion // FI

        #endregion // DoMainDebug

        #region DoMainDebugInRelease

        /// <summary>
        /// Writes a boxed int through the invalid address 123. A resulting access violation is a
        /// corrupted-state exception, which only a method marked
        /// HandleProcessCorruptedStateExceptions, such as DoMainReleaseCse, can catch.
        /// </summary>
        public static void CauseCorruptedStateException()
        {
            System.IntPtr invalidAddress = new System.IntPtr(123);
            System.Runtime.InteropServices.Marshal.StructureToPtr(123, invalidAddress, fDeleteOld: true);
        }

        #endregion // DoMainDebugInRelease

        #region DoMainRelease

        private static void DoMainRelease(Action action)
        {
            DoMainReleaseCse(action);
        }
        /// <summary>
        /// Outer layer. The attribute lets this catch see corrupted-state exceptions such as access
        /// violations, which pass through DoMainReleaseNoneCse's ordinary catch. They are reported
        /// as CorruptedStateException, which always makes HandleException end the process at once.
        /// </summary>
        [HandleProcessCorruptedStateExceptions()]
        private static void DoMainReleaseCse(Action action)
        {
            try
            {
                DoMainReleaseNoneCse(action);
            }
            catch (System.Exception ex)
            {
                HandleException(ex, "SolletraWinProgram (DoMainReleaseCse)", ExitCode.CorruptedStateException);
            }
            finally
            {
                ProgramFinally();
            }
        }

        /// <summary>
        /// Inner layer. Ordinary exceptions from startup or the action are reported as
        /// ExitCode.Exception, and execution continues into ProgramFinally. ProgramExit_Release
        /// runs only when the action returns normally.
        /// </summary>
        private static void DoMainReleaseNoneCse(Action action)
        {
            try
            {
                ProgramStart_Release();
                action.Invoke();
                ProgramExit_Release();
            }
            catch (System.Exception ex)
            {
                HandleException(ex, "SolletraWinProgram (DoMainReleaseNoneCse)", ExitCode.Exception);
            }
            finally
            {
                ProgramFinally();
            }
        }

        #region ProgramStart/Exit_Release

        /// <summary>
        /// The handler is attached before ProgramStart and so before Start begins the message loop,
        /// so exceptions raised on the UI thread while the loop runs reach it.
        /// </summary>
        private static void ProgramStart_Release()
        {
            Application.ThreadException += Application_ThreadException_Release;

            ProgramStart();
        }

        private static void ProgramExit_Release()
        {
            ProgramExit();
        }

        #endregion //ProgramStart/Exit_Release

        #region Event Handlers

        /// <summary>
        /// The exception is traced first, then HandleException is marshalled onto the main form's
        /// thread with Invoke, which waits for it to finish. Without a main form only the trace is
        /// written, and the exit code is left as it was.
        /// </summary>
        private static void Application_ThreadException_Release(object sender, ThreadExceptionEventArgs e)
        {
            if (e != null && e.Exception != null)
                SnTrace.WriteLine("Application_ThreadException_Release: " + e.Exception.GetFullReport());

            if (_fields != null && _fields.MainForm != null)
            {
                // This is mandatory if you are using OpenFileDialog or other Windows.Forms stuff, since they have thread affinity
                _fields.MainForm.Invoke((MethodInvoker)delegate
                {
                    HandleException(e.Exception, "SolletraWinProgram (ThreadException)", ExitCode.ThreadException);
                });
            }
        }

        #endregion // Event Handlers

        #endregion // DoMainRelease

        /// <summary>
        /// These numbers become Environment.ExitCode, the process's ERRORLEVEL, so changing one
        /// changes what scripts that call the program see.
        /// </summary>
        public enum ExitCode
        {
            NoError = 0,
            InvalidCommandLineArguments = 1,
            UserCanceled = 2,
            Exception = 3,
            ThreadException = 4,
            CorruptedStateException = 5,
            ParseError = 6,
            SetupUpdateError = 7,
            SetupUpdatePreconditionError = 8,
            STARTUP_PHASE_ERROR = 9,
            CRITICAL_RESOURCES_MISSING = 10,
            SmallFont = 11,
            Other = 100
        }

        #region HandleException

        /// <summary>
        /// Receives the report being built; any text it appends lands inside the Details element as
        /// is, without escaping.
        /// </summary>
        public delegate void HandleException_Details(StringBuilder sb);

        /// <summary>
        /// Public so you can call this from threads
        /// </summary>
        public static void HandleException(Exception exception, string handlerDescription, SolletraWinProgram.ExitCode exitCode)
        {
            // Formatted once and reused for the trace and the report.
            string exceptionString = ExceptionTracer.One.Format(exception, handlerDescription);

            #region SnTrace

            SnTrace.WriteLine(exceptionString);

            #endregion // SnTrace

            #region Build details

            string errorDetails = null;
            string logFileName;

            //<Error>
            //  <Timestamp></Timestamp>
            //
            //  <Exception></Exception>
            //
            //  <Application></Application>
            //
            //  <Details></Details>
            //
            //</Error>            
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<Error>");
            sb.AppendLine("  <Timestamp>");
            // Local time, in the current culture's default format.
            sb.AppendLine(DateTime.Now.ToString());
            sb.AppendLine("  </Timestamp>");
            sb.AppendLine();

            // Reading the executable path can throw; the failure is then written into the report
            // as its own Exception element in place of Application.
            try
            {
                sb.AppendLine("  <Application>");
                sb.AppendLine(Application.ExecutablePath);
                sb.AppendLine("  </Application>");
            }
            catch (System.Exception ex0)
            {
                SnTrace.WriteLine(ex0);
                sb.AppendLine("  <Exception>");
                sb.AppendLine(System.Security.SecurityElement.Escape(ExceptionTracer.One.Format(ex0, "SolletraWinProgram (Application.ExecutablePath)")));
                sb.AppendLine("  </Exception>");
            }

            sb.AppendLine();
            sb.AppendLine("  <Exception>");
            // SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so
            // exception text cannot break the surrounding tags.
            sb.AppendLine(System.Security.SecurityElement.Escape(exceptionString));
            sb.AppendLine("  </Exception>");

            sb.AppendLine();
            sb.AppendLine("  <Details>");
            if (_fields.HandleException_DetailsHandler != null)
            {
                try
                {
                    _fields.HandleException_DetailsHandler(sb);
                }
                catch (System.Exception ex0)
                {
                    SnTrace.WriteLine(ex0);
                    sb.AppendLine("  <Exception>");
                    sb.AppendLine(System.Security.SecurityElement.Escape(ExceptionTracer.One.Format(ex0, "SolletraWinProgram (HandleException_DetailsHandler)")));
                    sb.AppendLine("  </Exception>");
                }
            }
            sb.AppendLine("  </Details>");

            sb.AppendLine("</Error>");
            errorDetails = sb.ToString();

            #region Compute logFileName from fields

            logFileName = null;
            // Example: a LogFilePath that is just a file name has an empty directory part, which
            // CreateDirectory rejects, so the default LogDir path is used. A path that
            // FileCreatable refuses takes the same fallback.
            if (!String.IsNullOrEmpty(_fields.LogFilePath))
            {
                try
                {
                    string logFileDir = Path.GetDirectoryName(_fields.LogFilePath);
                    if (!Directory.Exists(logFileDir))
                        Directory.CreateDirectory(logFileDir);

                    SnIO.Asserts.FileCreatable(_fields.LogFilePath, overwrite: true);
                    logFileName = _fields.LogFilePath;
                }
                catch (System.Exception ex0)
                {
                    SnTrace.WriteLine(ex0);
                    logFileName = Path.Combine(SolletraConstants.Program.LogDir, SolletraConstants.Program.GUILogFileName);
                }
            }
            else
            {
                logFileName = Path.Combine(SolletraConstants.Program.LogDir, SolletraConstants.Program.GUILogFileName);
            }

            #endregion // Compute logFileName from fields

            #endregion // Build details

            #region Output details

            #region Output details in console

            // Console mode: the report goes to standard error, then the log file is overwritten
            // and its location printed. If the file cannot be opened, that is only traced and the
            // location lines are skipped.
            if (_fields.RedirectExceptionsToConsole)
            {
                ConsoleErrorWriteLine(errorDetails);

                try
                {
                    using (StreamWriter w = new StreamWriter(logFileName, false))
                    {
                        w.Write(errorDetails);
                        ConsoleErrorWriteLine(String.Empty);
                        ConsoleErrorWriteLine("A log file with this error has been placed at" + Environment.NewLine + logFileName + ".");
                    }
                }
                catch (Exception ExTempLog)
                {
                    SnTrace.WriteLine(ExTempLog);
                }
            }

            #endregion // Output details in console

            #region Output details in GUI

            else
            {
                // GUI mode has three outcomes. If log and clipboard both work, OK names the file;
                // a failed log write gives FailedLogging with no file; and a failure in
                // GetSafeWindowOwner or Clipboard.SetText gives FailedLoggingAndCopyToClipboard.
                // Clipboard.SetText needs an STA thread, so a call from a worker thread takes that
                // last branch.
                IWin32Window safeWindowOwner = null;
                try
                {
                    safeWindowOwner = GetSafeWindowOwner();

                    Clipboard.SetText(errorDetails);

                    try
                    {
                        // Here the log file is appended to, so it collects every report, unlike
                        // console mode, which overwrites it.
                        using (StreamWriter w = new StreamWriter(logFileName, true))
                        {
                            w.Write(errorDetails);
                        }

                        DisplayGuiException(safeWindowOwner, MainErrMessageMode.OK, errorDetails, logFileName);
                    }
                    catch (Exception ex)
                    {
                        SnTrace.WriteLine(ex);

                        DisplayGuiException(safeWindowOwner, MainErrMessageMode.FailedLogging, errorDetails, logFileName: null);
                    }
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);

                    DisplayGuiException(safeWindowOwner, MainErrMessageMode.FailedLoggingAndCopyToClipboard, errorDetails, logFileName: null);
                }
            }

            #endregion // Output details in GUI
            
            #endregion // Output details

            #region ExitCode

            // CorruptedStateException always exits at once; other codes exit only when
            // ExitOnException is set, and otherwise they are recorded and control returns to the
            // caller.
            bool exitImmediately = _fields.ExitOnException || exitCode == ExitCode.CorruptedStateException;
            if (exitImmediately)
                Exit(exitCode);
            else
                SetExitCode(exitCode);

            #endregion // ExitCode
        }

        #region Support methods

        /// <summary>
        /// Nothing is shown when the process is not user-interactive. A registered IMessageService
        /// shows the message and details; without one, SnMessageForm shows the same content as a
        /// dialog.
        /// </summary>
        private static void DisplayGuiException(IWin32Window windowOwner, MainErrMessageMode mode, string errorDetails, string logFileName)
        {
            if (!Environment.UserInteractive)
                return;

            string message = BuildMainErrMessage(mode, _fields.SendExceptionsEmail, SolletraConstants.Program.SupportEmail, logFileName);

            var service = ServiceContainer.Default.GetService<IMessageService>(); // Do not use GetRequiredService here, we don't want to rely on _fields.*MessageService being set
            if (service != null)
                service.ShowDetailsMessage(windowOwner, message, details: errorDetails, caption: SolletraConstants.Program.MessageBoxTitleError, icon: MessageIcon.Hand);
            else
                SnMessageForm.CreateForDetails(message, details: errorDetails, title: SolletraConstants.Program.MessageBoxTitleError, icon: MessageIcon.Hand).ShowDialogEx(windowOwner);
        }

        /// <summary>
        /// Result of writing the log file and copying to the clipboard, chosen in HandleException;
        /// it selects the wording BuildMainErrMessage adds.
        /// </summary>
        private enum MainErrMessageMode
        {
            OK = 0,
            FailedLogging,
            FailedLoggingAndCopyToClipboard
        }

        /// <summary>
        /// MainErrMessageMode is a helper, for varying the message presented, based on the outcome of
        ///  trying to display the error and writing the error to disk and copying to the clipboard.
        ///  If you just figure out the error report string first, then you could make this alot easier.
        /// </summary>
        private static string BuildMainErrMessage(MainErrMessageMode mode, bool offerEmailSolletraErrorDetails, string eMail, string errLogFileName)
        {
            // Without the email offer only the first line is built. With email and OK the text
            // reads "You can either paste (…) the details into the body of the email or attach the
            // file:" followed by the quoted log path. FailedLogging formats the null eitherText as
            // empty, drops the file and ends with a period.
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("{0} generated an error.", Path.GetFileName(Application.ExecutablePath));
            sb.AppendLine();
            sb.AppendLine();

            if (offerEmailSolletraErrorDetails)
            {
                sb.AppendFormat("Please email {0}.", eMail);
                sb.AppendLine();
                sb.AppendLine();

                if (mode == MainErrMessageMode.OK || mode == MainErrMessageMode.FailedLogging)
                {
                    string eitherText = null;
                    string endText = ".";
                    if (mode == MainErrMessageMode.OK)
                    {
                        eitherText = "either ";
                        endText = " or attach the file:";
                    }
                    sb.AppendFormat("You can {0}paste ({1}) the details into the body of the email{2}", eitherText, GetPasteHelp(), endText);
                    if (mode == MainErrMessageMode.OK)
                    {
                        sb.AppendLine();
                        sb.AppendFormat("'{0}'.", errLogFileName);
                    }
                }
                else if (mode == MainErrMessageMode.FailedLoggingAndCopyToClipboard)
                {
                    sb.AppendFormat("Otherwise please click the Details button followed by the 'Copy to Clipboard' button. Then paste ({0}) into the body of the email.", GetPasteHelp());
                }
                else
                {
                    // Reached only for a mode value outside the three named ones.
                    throw new UnexpectedCaseException(mode);
                }
            }

            return sb.ToString();
        }

        private static string GetPasteHelp()
        {
            return "CTRL+V on Windows, Command+V on Mac";
        }

        #endregion // Support methods

        #endregion // HandleException

        #region Start

        /// <summary>
        /// Blocks in Application.Run until the main form closes. mainForm is checked by
        /// SnAssert.NotNull before anything is stored. When Start is called inside the DoMain
        /// action, the form runs with the ThreadException handler already attached.
        /// </summary>
        public static void Start(string[] args, Form mainForm)
        {
            SnAssert.NotNull(mainForm);

            _fields.Args = args;
            _fields.MainForm = mainForm;

            Application.Run(_fields.MainForm);
        }

        #endregion // Start

    }
}
