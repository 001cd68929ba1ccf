/*
 * Starts the Windows Forms program. StartIncuCyte has two paths: it opens a single file named on
 * the command line as a graph window, or it shows a connect dialog and, on OK, runs the main form
 * under a message loop that ends when that form is destroyed. DoMain runs the caller's action
 * between ProgramStart and ProgramExit. ProgramStart checks fonts and sets up DevExpress skins,
 * MVVM services, tooltips and other libraries, and ProgramExit removes the user temp directory.
 * ShowConnectForm fills static fields with the preferences, session and dialog result, and
 * StartIncuCyte reads them afterwards. HandleException_DetailsProvider is the default crash-report
 * hook; it writes tagged blocks describing sessions and open forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solletra.Win;
using DevExpress.UserSkins;
using Solletra.Win.Controls;
using System.IO;
using Solletra;
using Solletra.IO;
using Solletra.Mvvm.Services;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.Win.Mvvm.Services;
using Solletra.IncuCyte.Win.Mvvm.Services.Common;
using Solletra.IncuCyte.Win.Mvvm.Services.Jobs;
using Solletra.IncuCyte.Win.Mvvm.Services.GraphingExporting;
using Solletra.IncuCyte.Win.Mvvm.Services.VesselViewing;
using ConnectViewModel = Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.ConnectViewModel;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Win.Mvvm.Views;
using Solletra.IncuCyte.Win.Mvvm.Services;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using Solletra.IncuCyte.Win.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Mvvm.Services.GraphingSave;
using Solletra.IncuCyte.Client.Models.GraphingSave;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.Mvvm.ViewModels;
using Solletra.IncuCyte.Win.Mvvm.Services.PlateMaps;
using Solletra.IncuCyte.Win.Mvvm.Services.Status;
using Solletra.IncuCyte.Win.Mvvm.Views.ImageExport;
using Solletra.IncuCyte.Win.Exports.ObjectExportCommon;
using DevExpress.XtraSplashScreen;
using Solletra.IncuCyte.Devs;
using Solletra.IncuCyte.Utils.UsageLogging;
using Solletra.DateTimeManagement;
using System.Drawing;
using DevExpress.Skins;
using static Solletra.Win.WinOSs.SnWinOS;

namespace Solletra.IncuCyte.Win
{
    public static class IncuCyteWinProgram
    {
        /// <summary>
        /// Reads the main form from _fields. StartIncuCyte sets it to null on entry, sets it once a
        /// main form is built, and clears it again after a graph-file run.
        /// </summary>
        public static Form MainForm { get { return (_fields.MainForm); } }

        /// <summary>
        /// Always takes the release path, so the default exception-details provider is installed.
        /// With initializeMvvm false, the global services are not registered, and the windowing
        /// lookups in ShowConnectForm and OpenGraphFile then depend on services registered some
        /// other way.
        /// </summary>
        public static void DoMain(Action action, bool initializeMvvm = true)
        {
            DoMainRelease(action, initializeMvvm);
        }

        /// <summary>
        /// This helper and the ones below pass their arguments unchanged to SolletraWinProgram, so
        /// callers only need this class.
        /// </summary>
        public static void MessageBoxInformation(string message)
        {
            SolletraWinProgram.MessageBoxInformation(message);
        }

        public static void MessageBoxError(string message)
        {
            SolletraWinProgram.MessageBoxError(message);
        }

        public static void SetExitCode(SolletraWinProgram.ExitCode exitCode)
        {
            SolletraWinProgram.SetExitCode(exitCode);
        }

        public static void Exit(SolletraWinProgram.ExitCode exitCode)
        {
            SolletraWinProgram.Exit(exitCode);
        }

        /// <summary>
        /// Fonts are checked first, so the missing-font message box appears before any skin,
        /// service or tooltip setup. Service registration is the only optional step; tooltips and
        /// third-party setup always run.
        /// </summary>
        private static void ProgramStart(bool initializeMvvm)
        {
            ValidateFonts();
            InitializeSkins();
            if (initializeMvvm == true)
            {
                InitializeMVVM();
            }
            InitializeToolTips();
            Initialize3rdParty();
        }

        private static void ProgramExit()
        {
            // The temp directory is deleted only if it exists. DeleteDir receives its extra
            // arguments as they stand.
            string tempDir = IncuCyteWinConstants.FilenamesAndPaths.User.GetTempDir(false);
            if (Directory.Exists(tempDir) == true)
            {
                SnIO.DeleteDir(tempDir, 3, 100, true);
            }
        }

        private static void Initialize3rdParty()
        {
            IncuCyteWinInitializer.Initialize3rdParty();
        }

        public static void ConsoleWriteLine(string value)
        {
            SolletraWinProgram.ConsoleWriteLine(value);
        }

        public static void ConsoleErrorWriteLine(string value)
        {
            SolletraWinProgram.ConsoleErrorWriteLine(value);
        }

        /// <summary>
        /// Mirrors the release path, except that it does not install the details provider. It also
        /// adds a check for images that were not disposed.
        /// </summary>
        private static void DoMainDebug(Action action, bool initializeMvvm)
        {
            SolletraWinProgram.DoMain(() =>
            {
                ProgramStart_Debug(initializeMvvm);
                action();
                ProgramExit_Debug();
            });
        }

        private static void ProgramStart_Debug(bool initializeMvvm)
        {
            ProgramStart(initializeMvvm);
        }

        private static void ProgramExit_Debug()
        {
            ProgramExit();

            // The not-disposed image report runs only on developer machines.
            if (SnDev.IsDeveloperMachine() == true)
            {
                Solletra.Drawing.FreeImages.FiDebugger.NotDisposedMessage(SolletraWinProgram.ShowMessage_FiDebugger_NotDisposed);
            }
        }

        /// <summary>
        /// Has the same shape as SolletraWinProgram.HandleException_Details, so the property below
        /// can wrap one delegate type in the other.
        /// </summary>
        public delegate void HandleException_Details(System.Text.StringBuilder sb);

        public static HandleException_Details HandleException_DetailsHandler
        {
            get
            {
                // A stored null maps back to null. Otherwise each read returns a new delegate of
                // this class's type that wraps the stored one.
                return (_fields.HandleException_DetailsHandler == null ? null : new HandleException_Details(_fields.HandleException_DetailsHandler));
            }
            set
            {
                _fields.HandleException_DetailsHandler = new SolletraWinProgram.HandleException_Details(value);
            }
        }

        public static string LogFilePath
        {
            get { return (_fields.LogFilePath); }
            set { _fields.LogFilePath = value; }
        }

        public static bool RedirectExceptionsToConsole
        {
            get { return (_fields.RedirectExceptionsToConsole); }
            set { _fields.RedirectExceptionsToConsole = value; }
        }
        
        public static bool ExitOnException
        {
            get { return (_fields.ExitOnException); }
            set { _fields.ExitOnException = value; }
        }

        /// <summary>
        /// The start step, the caller's action and the exit step run in order inside the delegate
        /// given to SolletraWinProgram.DoMain. There is no finally, so if the action throws,
        /// ProgramExit_Release and the temp-directory cleanup are skipped.
        /// </summary>
        private static void DoMainRelease(Action action, bool initializeMvvm)
        {
            SolletraWinProgram.DoMain(() =>
            {
                ProgramStart_Release(initializeMvvm);
                action();
                ProgramExit_Release();
            });
        }

        private static void ProgramStart_Release(bool initializeMvvm)
        {
            // A handler assigned before DoMain is kept; the built-in provider is only a fallback.
            if (HandleException_DetailsHandler == null)
            {
                HandleException_DetailsHandler = HandleException_DetailsProvider;
            }

            ProgramStart(initializeMvvm);
        }

        private static void ProgramExit_Release()
        {
            ProgramExit();
        }

        /// <summary>
        /// Builds the crash-report details in three stages: it gathers the known sessions, writes
        /// an OpenSessions block, then writes an OpenForms block. Each block has its own try/catch,
        /// so a failure in one still lets the other be written; the outer catch covers the
        /// gathering stage. The gap flag adds one blank line between blocks that produced output.
        /// </summary>
        public static void HandleException_DetailsProvider(StringBuilder sb)
        {
            bool gap = false;

            try
            {
                List<WeakReference> openSessions = null;
                IncuCyteSession session = null;

                openSessions = IncuCyteSession.InstancesWeak;
                // If there is no instance list, an empty one is used so the code below can always
                // insert into it.
                if (openSessions == null)
                {
                    openSessions = new List<WeakReference>();
                }

                if (IncuCyteWinProgram.StartWithConnectMainForm != null && IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession != null)
                {
                    // Where is lazy, so x is never null and Any does the search. A session missing
                    // from the list is inserted at index 0 so it comes first.
                    var x = openSessions.Where(sessionWeak => (sessionWeak.Target as IncuCyteSession) == IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession);
                    if (x == null || x.Any() == false)
                    {
                        var xx = new WeakReference(IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession);
                        openSessions.Insert(0, xx);
                    }

                    // The main form's session is preferred as the current session. _session is
                    // used below only when the form has none.
                    session = IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession;
                }
                else
                {
                    sb.AppendLine("    <VariableInfo>");
                    sb.AppendLine("IncuCyteWinProgram.StartWithConnectMainForm = null or IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession = null");
                    sb.AppendLine("    </VariableInfo>");
                    gap = true;
                }

                if (IncuCyteWinProgram._session != null)
                {
                    // Example: if the list holds A and B, the form's session is C and _session is
                    // D, the list becomes D, C, A, B and the current session is C.
                    var x = openSessions.Where(sessionWeak => (sessionWeak.Target as IncuCyteSession) == IncuCyteWinProgram._session);
                    if (x == null || x.Any() == false)
                    {
                        var xx = new WeakReference(IncuCyteWinProgram._session);
                        openSessions.Insert(0, xx);
                    }

                    if (session == null)
                    {
                        session = IncuCyteWinProgram._session;
                    }
                }
                else
                {
                    sb.AppendLine("    <VariableInfo>");
                    sb.AppendLine("IncuCyteWinProgram._session = null");
                    sb.AppendLine("    </VariableInfo>");
                    gap = true;
                }

                if (gap == true) { sb.AppendLine(string.Empty); gap = false; }

                try
                {
                    // first is true only for the first session written and is passed to every
                    // IdentifyToMainCrashReport call.
                    bool first = true;

                    sb.AppendLine("    <OpenSessions>");

                    if (session != null)
                    {
                        sb.AppendLine("      <CurrentSession>");
                        sb.AppendLine("        <VariableInfo>");
                        sb.AppendLine("IncuCyteWinProgram.StartWithConnectMainForm.CurrentSession or IncuCyteWinProgram.IncuCyteWinProgram._session");
                        sb.AppendLine("        </VariableInfo>");
                        sb.AppendLine(string.Empty);
                        session.IdentifyToMainCrashReport(sb, SnScreen.GetAllScreens, first, 8);
                        sb.AppendLine("      </CurrentSession>");
                        gap = true;
                        first = false;
                    }

                    if (openSessions != null)
                    {
                        // The counter advances only for sessions actually written, so the numbers
                        // have no gaps. In the example above, C is written as CurrentSession, then
                        // D, A and B as Session1, Session2 and Session3; C is skipped in the loop.
                        int sessionCounter = 1;
                        foreach (var sessionWeak in openSessions)
                        {
                            var s = sessionWeak.Target as IncuCyteSession;
                            // Weak references whose target has been collected give null and are
                            // skipped, as is the current session already written.
                            if (s != null && s != session)
                            {
                                sb.AppendLine($"      <Session{sessionCounter}>");
                                s.IdentifyToMainCrashReport(sb, SnScreen.GetAllScreens, first, 8);
                                sb.AppendLine($"      </Session{sessionCounter}>");
                                gap = true;
                                first = false;

                                sessionCounter++;
                            }
                        }
                    }
                    sb.AppendLine("    </OpenSessions>");
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                    sb.AppendLine("    <OpenSessions>");
                    sb.AppendLine("      <Exception>");
                    // SecurityElement.Escape replaces characters such as < and & so the exception
                    // text cannot break the surrounding tags.
                    sb.AppendLine(System.Security.SecurityElement.Escape(Solletra.ExceptionTracer.One.Format(x, "IncuCyteWinProgram (session.IdentifyToMainCrashReport)")));
                    sb.AppendLine("      </Exception>");
                    sb.AppendLine("    </OpenSessions>");
                    gap = true;
                }

                if (gap == true) { sb.AppendLine(string.Empty); gap = false; }

                try
                {
                    // The OpenForms block is written only when at least one form is open.
                    if (Application.OpenForms != null && Application.OpenForms.Count > 0)
                    {
                        sb.AppendLine("    <OpenForms>");
                        int dialogCounter = 0;
                        foreach (Form form in Application.OpenForms)
                        {
                            // Forms that are disposed or being disposed are skipped, but
                            // dialogCounter still advances below. The numbers therefore match
                            // positions in Application.OpenForms: if form 0 is disposed and form 1
                            // is live, only Form1 is written.
                            if (form != null && form.Disposing == false && form.IsDisposed == false)
                            {
                                sb.AppendLine($"      <Form{dialogCounter}>");

                                sb.AppendLine("        <Details>");
                                sb.AppendLine($"Type=\"{form.GetType().ToString()}\"");
                                sb.AppendLine($"Title=\"{form.Text}\"");
                                sb.AppendLine($"ActiveForm=\"{(form == Form.ActiveForm)}\"");
                                sb.AppendLine($"Focused=\"{(form.Focused)}\"");
                                sb.AppendLine($"ContainsFocus=\"{(form.ContainsFocus)}\"");
                                // The null-conditional operator lets a form with no active control
                                // write an empty value instead of throwing.
                                sb.AppendLine($"ActiveControl=\"{(form.ActiveControl?.Name)}\"");
                                sb.AppendLine($"ActiveControlText=\"{(form.ActiveControl?.Text)}\"");
                                sb.AppendLine("        </Details>");

                                if (form is IUsageLoggerForm)
                                {
                                    // Forms that implement IUsageLoggerForm also append their
                                    // usage-entry report.
                                    sb.Append((form as IUsageLoggerForm).UsageEntries.GetReport(8));
                                }

                                sb.AppendLine($"      </Form{dialogCounter}>");
                            }
                            dialogCounter++;
                        }
                        sb.AppendLine("    </OpenForms>");
                        gap = true;
                    }
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                    sb.AppendLine("    <OpenForms>");
                    sb.AppendLine("      <Exception>");
                    sb.AppendLine(System.Security.SecurityElement.Escape(Solletra.ExceptionTracer.One.Format(x, "IncuCyteWinProgram (Application.OpenForms)")));
                    sb.AppendLine("      </Exception>");
                    sb.AppendLine("    </OpenForms>");
                    sb.AppendLine();
                    gap = true;
                }
            }
            catch (Exception x)
            {
                SnTrace.WriteLine(x);
                sb.AppendLine("    <Exception>");
                sb.AppendLine(System.Security.SecurityElement.Escape(Solletra.ExceptionTracer.One.Format(x, "IncuCyteWinProgram (HandleException_DetailsProvider - StartWithConnectForm)")));
                sb.AppendLine("    </Exception>");
                gap = true;
            }
        }

        public static void Start(string[] args, Form mainForm)
        {
            SolletraWinProgram.Start(args, mainForm);
        }

        /// <summary>
        /// Null when no main form is set or when the main form does not implement
        /// IStartWithConnectForm. The details provider checks for this before using it.
        /// </summary>
        private static IStartWithConnectForm StartWithConnectMainForm
        {
            get { return (IncuCyteWinProgram._fields.MainForm as Solletra.IncuCyte.Win.IStartWithConnectForm); }
        }

        /// <summary>
        /// Graph-only start. It opens the file with saved graph preferences and runs the message
        /// loop on the form that hosts the graph view. GetRequiredService throws if a service is
        /// not registered, so MVVM initialization must come first.
        /// </summary>
        private static void OpenGraphFile(string filePath)
        {
            IWindowingService win = ServiceContainerExtensions.GetRequiredService<IWindowingService>(ServiceContainer.Default);
            GraphSaveService svc = new GraphSaveService(null);
            IGraphSaveMessageService msg = ServiceContainerExtensions.GetRequiredService<IGraphSaveMessageService>(ServiceContainer.Default);
            IGeneralMessageService msgGeneral = ServiceContainerExtensions.GetRequiredService<IGeneralMessageService>(ServiceContainer.Default);

            IncuCyteUserPreferences userPreferences = svc.GetSavedGraphUserPreferences();
            GraphViewModelBase vmGraph = OpenAnyGraphFile.Open(filePath, userPreferences, null, win, msg, null, null);

            // If the file yields no graph, the method returns, and StartIncuCyte ends without any
            // message loop.
            if (vmGraph == null)
            {
                return;
            }

            SnControlBase control = vmGraph.ViewService.GetView() as SnControlBase;
            SplashScreenManager.HideImage(0, control.ParentForm);
            // _fields.MainForm is set to a new MainForm built from the same preferences with no
            // session, while Application.Run runs the graph's parent form.
            IncuCyteWinProgram._fields.MainForm = new MainForm(userPreferences, null);
            Application.Run(control.ParentForm);
        }

        /// <summary>
        /// The splash screen is shown first so it stays visible during validation and the connect
        /// dialog. ConnectViewModel_ViewVisibilityChanged hides it once the dialog appears.
        /// </summary>
        public static void StartIncuCyte(string[] args)
        {
            SplashScreenManager.ShowForm(typeof(SnSplashScreen), false, false);

            if (SnDev.IsDeveloperMachine() == true)
            {
                SnStopwatch s = new SnStopwatch();
                IcDevValidator.GuiUseValidateAll();
            }

            // The arguments are stored because ShowConnectForm builds its AutoConnectParams from
            // _fields.Args.
            IncuCyteWinProgram._fields.Args = args;
            IncuCyteWinProgram._fields.MainForm = null;

            // Exactly one argument that names an existing file selects graph mode. Two arguments,
            // or one that is not a file, go to the connect dialog instead.
            if (args.Length == 1 && File.Exists(args[0]) == true)
            {
                OpenGraphFile(args[0]);
                // After the graph window's loop returns, the file argument and the main form are
                // cleared, and the connect path is not taken.
                IncuCyteWinProgram._fields.Args[0] = null;
                IncuCyteWinProgram._fields.MainForm = null;
                return;
            }

            ShowConnectForm();

            // UsageLogger gets the screen provider only on the connect path, after the dialog has
            // closed.
            UsageLogger.GetAllScreens = SnScreen.GetAllScreens;

            // Only an OK result from ShowConnectForm runs the main form. The result field starts
            // as None, so a dialog that failed or was cancelled ends the method without a message
            // loop. The form is wrapped in MainFormContext instead of being passed to
            // Application.Run directly.
            if (_connectFormResult == MessageResult.OK)
            {
                IncuCyteWinProgram._fields.MainForm = new MainForm(IncuCyteWinProgram._userPrefs, IncuCyteWinProgram._session);
                Application.Run(new MainFormContext(IncuCyteWinProgram._fields.MainForm));
            }
        }

        /// <summary>
        /// Ends the message loop when the main window's handle is destroyed, as Application.Run(Form)
        /// does, so that closing the main window ends the program. Mono posts the loop's WM_QUIT to
        /// the context's main form window and drops it once that window's DestroyNotify is handled, and
        /// an Application.DoEvents pumping at that time takes it too, which left the program in
        /// Application.Run after an exit with a Deep View open. The main form is cleared first, so the
        /// WM_QUIT goes to the driver's own hidden window, and it is posted again whenever the loop
        /// goes idle until the loop has ended.
        /// </summary>
        private sealed class MainFormContext : ApplicationContext
        {
            public MainFormContext(Form mainForm) : base(mainForm) { }

            protected override void OnMainFormClosed(object sender, EventArgs e)
            {
                // Recreating the handle destroys and rebuilds the window without closing the form,
                // so the loop must keep running.
                if (MainForm.RecreatingHandle)
                    return;
                MainForm = null;
                Application.Idle += (s, a) => ExitThreadCore();
                ExitThreadCore();
            }
        }

        /// <summary>
        /// Loads user preferences, shows the modal connect dialog and, on OK, copies the chosen
        /// preferences and session into the static fields that StartIncuCyte reads. Any exception
        /// is reported with the startup-phase exit code, followed by Exit with the same code.
        /// </summary>
        private static void ShowConnectForm()
        {
            try
            {
                bool deleteUserPreferences = false;

                // Holding Ctrl+Alt+Shift at this moment makes the preferences below be deleted,
                // after the user is told about the reset.
                if (SnWin.KeyCombos.IsCtrlAltShiftPressed == true)
                {
                    deleteUserPreferences = true;
                    MessageBoxInformation(IncuCyteConstants.UserPrefs.ResetMessage);
                }

                IncuCyteWinProgram._userPrefs = new IncuCyteUserPreferences(IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsPath,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeSearchDir,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeSearchDirFilter,
                    IncuCyteWinConstants.FilenamesAndPaths.User.UserPrefsUpgradeOldestPossibleVersion,
                    deleteUserPreferences);
                AutoConnectParams connectParams = new AutoConnectParams(IncuCyteWinProgram._fields.Args);
                ConnectViewModel vm = null;

                // vm is captured only inside this callback. If ShowDialog never invokes it, vm
                // stays null and nothing is copied, even on OK.
                Action<ConnectViewModel> initializeView = (vmm) =>
                {
                    var singleThreadedArchiveDemoAnalysis = IcUtil.GetSingleThreadedArchiveDemoAnalysis();
                    // The view model receives the freshly loaded preferences, the demo-analysis
                    // value from IcUtil, and the auto-connect parameters built from the command
                    // line.
                    vmm.Initialize(IncuCyteWinProgram._userPrefs, true, singleThreadedArchiveDemoAnalysis, connectParams);
                    vm = vmm;
                    vm.ViewVisibilityChanged += ConnectViewModel_ViewVisibilityChanged;
                };

                IncuCyteWinProgram._connectFormResult = ServiceContainerExtensions.GetRequiredService<IWindowingService>(ServiceContainer.Default).ShowDialog(null, "Main.Connect", "Open Connection", null, null, initializeView);

                // The view model's preferences replace the ones loaded above. The
                // connect-to-device flag records whether the dialog ended in the ConnectToDevice
                // mode.
                if (vm != null && _connectFormResult == MessageResult.OK)
                {
                    IncuCyteWinProgram._userPrefs = vm.UserPrefs;
                    IncuCyteWinProgram._session = vm.Session;
                    IncuCyteWinProgram._connectToDeviceSelected = (vm.CurrentConnectMode == ConnectViewModel.ConnectMode.ConnectToDevice);
                }

                // The auto-connect parameters are cleared once the dialog has closed, whatever its
                // result.
                connectParams.Clear();
                connectParams = null;
            }
            catch (Exception x)
            {
                SolletraWinProgram.HandleException(x, "IncuCyteWinProgram (ShowConnectForm)", SolletraWinProgram.ExitCode.STARTUP_PHASE_ERROR);
                Exit(SolletraWinProgram.ExitCode.STARTUP_PHASE_ERROR);
            }
        }

        private static void ConnectViewModel_ViewVisibilityChanged(bool visible)
        {
            // Only the transition to visible hides the splash screen; hiding the dialog does
            // nothing here.
            if (visible == true)
            {
                SplashScreenManager.HideImage();
            }
        }

        /// <summary>
        /// Backing store for MainForm, Args, LogFilePath, the exception switches and the details
        /// handler that this class's properties read and write.
        /// </summary>
        private static SolletraWinProgram.Fields _fields = new SolletraWinProgram.Fields();
        /// <summary>
        /// Stays None unless ShowConnectForm stores a dialog result, so StartIncuCyte runs the main
        /// form only after a real OK.
        /// </summary>
        private static MessageResult _connectFormResult = MessageResult.None;
        private static IncuCyteUserPreferences _userPrefs = null;
        private static IncuCyteSession _session = null;
        private static bool _connectToDeviceSelected = false;

        /// <summary>
        /// Runs before the caller's action through ProgramStart, so the bonus skins and the
        /// DevExpressSkins assembly are registered before any form is built. It also switches
        /// scroll bars to touch mode and turns off changing auto-filter conditions.
        /// </summary>
        private static void InitializeSkins()
        {
            DevExpress.UserSkins.BonusSkins.Register();

            SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.DevExpressSkins).Assembly);
        
            DevExpress.XtraEditors.ScrollBarBase.UIMode = ScrollUIMode.Touch;

            // The form skins are disabled application-wide.
            DevExpress.Skins.SkinManager.DisableFormSkins();

            DevExpress.XtraEditors.WindowsFormsSettings.AllowAutoFilterConditionChange = DevExpress.Utils.DefaultBoolean.False;
        }

        private static void InitializeMVVM()
        {
            RegisterGlobalServices();
        }

        public static void RegisterGlobalServices()
        {
            ServiceContainer.Default.RegisterService(Solletra.IncuCyte.Win.Mvvm.Views.ViewFactory.Instance);
            ServiceContainer.Default.RegisterService(new SnMessageService());
            ServiceContainer.Default.RegisterService(new SnWindowingService());
            ServiceContainer.Default.RegisterService(ZoomMessageBox.Instance);
            MVVMContext.RegisterFormWindowedDocumentManagerService();
            ServiceContainer.Default.RegisterService(new WinFormsApplicationService());
            ServiceContainer.Default.RegisterService(new AnalysisWizardWindowService());
            ServiceContainer.Default.RegisterService(new AnalysisDefinitionWindowService());
            ServiceContainer.Default.RegisterService(new AnalysisWindowService());
            ServiceContainer.Default.RegisterService(new PreferencesWindowService());
            ServiceContainer.Default.RegisterService(new SequenceExportProgressWindowService());
            ServiceContainer.Default.RegisterService(new DiagnosticExportProgressWindowService());
            ServiceContainer.Default.RegisterService(new AnalysisJobService());
            ServiceContainer.Default.RegisterService(new GraphExportService());
            ServiceContainer.Default.RegisterService(new VesselViewingService());
            ServiceContainer.Default.RegisterService(new Solletra.IncuCyte.Win.Mvvm.Services.ProcDefMetricService());
            ServiceContainer.Default.RegisterService(new PlateMapsService());
            ServiceContainer.Default.RegisterService(new SnFolderBrowserService());
            ServiceContainer.Default.RegisterService(new StatusService());
            ServiceContainer.Default.RegisterService(new ImageExportService());
            ServiceContainer.Default.RegisterService(new ExportProgressService());
            ServiceContainer.Default.RegisterService(new LaunchAnalysisJobService());
        }

        /// <summary>
        /// Sets up the default DevExpress tooltip controller: white background, Arial 9 with bold
        /// titles, HTML text and supertips. AutoPopDelay is in milliseconds, so 60000 keeps a
        /// tooltip up for 60 seconds.
        /// </summary>
        private static void InitializeToolTips()
        {
            AppearanceObject hintBody = new AppearanceObject();
            hintBody.BackColor = Color.White;
            hintBody.Font = new Font("Arial", 9);

            AppearanceObject titleBody = new AppearanceObject();
            titleBody.BackColor = Color.White;
            titleBody.Font = new Font("Arial", 9, FontStyle.Bold);

            // Apply these appearance settings to the default controller.
            ToolTipController c = ToolTipController.DefaultController;
            c.AllowHtmlText = true;
            c.Appearance.Assign(hintBody);
            c.AppearanceTitle.Assign(titleBody);
            c.ToolTipType = ToolTipType.SuperTip;
            c.AutoPopDelay = 60000;
            // Integer division by 3: a primary working area 1920 pixels wide gives a maximum
            // tooltip width of 640.
            c.SuperTipMaxWidth = Screen.PrimaryScreen.WorkingArea.Width / 3;
        }

        /// <summary>
        /// Per-tooltip variant that measures the screen containing the selected control instead of
        /// the primary screen. A 2560-pixel working area gives 853, since integer division drops
        /// the remainder.
        /// </summary>
        private static void OnTooltipBeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            if (e.SuperTip != null)
            {
                // Limit the width to a third of the working area instead of fitting it to the content.
                e.SuperTip.FixedTooltipWidth = false;
                e.SuperTip.MaxWidth = Screen.GetWorkingArea(e.SelectedControl).Width / 3;
            }
        }

        /// <summary>
        /// Reading the two standard font constants forces them to be created. If creation throws,
        /// the user sees the missing-fonts message and the program exits with
        /// CRITICAL_RESOURCES_MISSING.
        /// </summary>
        private static void ValidateFonts()
        {
            try
            {
                var x = SolletraWinConstants.StandardFont;
                var y = SolletraWinConstants.StandardBoldFont;
            }
            catch (System.Exception x)
            {
                SnTrace.WriteLine(x);
                MessageBox.Show("IncuCyte requires the installation of fonts that are either missing or corrupted on this system." + Environment.NewLine + Environment.NewLine + "Please contact your IT department or Solletra support for assistance.", "Missing Fonts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Exit(SolletraWinProgram.ExitCode.CRITICAL_RESOURCES_MISSING);
            }
        }
    }
}
