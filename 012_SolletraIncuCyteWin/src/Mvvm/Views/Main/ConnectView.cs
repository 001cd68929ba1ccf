/*
 * Login screen that lets the user either connect to an IncuCyte server with a user name and
 * password or open an archive file, all bound to a ConnectViewModel. The constructor wires the
 * view model, registers the view itself as that model's connect and wait service, and binds the
 * controls and the Connect command. The model then calls back through the IConnectService methods
 * to move focus and to show the file, folder and archive dialogs. A shared SplashScreenManager
 * acts as the wait indicator; whenever the wait form is shown the parent form is disabled, and
 * HideIndicator re-enables it. On load the screen DPI is checked, and the program can exit there
 * before the form is used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;

using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Main;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Win.WinForms.Archiving;
using Solletra.Mvvm.Services;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.LocalSystem.FileBrowsing;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
    [ViewType("Main.Connect")]
    public class ConnectView : ConnectViewBase, IConnectService, IWaitService, IWindowView
    {
        /// <summary>
        /// Container for designer components; disposed in Dispose only when it is non-null.
        /// </summary>
        private IContainer components;

        private PanelControl _pnlZoomConsoleMode;
        private InformationBalloon _ibaZoomConsoleMode;
        private TextEdit _txtPassword;
        private TextEdit _txtUserName;
        private SnComboBoxEdit _cboServerNames;
        private SnRadioButton _radDevice;
        private SnSimpleButton _btnConnect;
        /// <summary>
        /// Supplies the ConnectViewModel and holds the bindings and services set up in the
        /// constructor.
        /// </summary>
        private MVVMContext _mvvmContext;
        private LabelControl _lblZoomConsoleMode;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private LayoutControlItem _consoleModeLayoutControlItem;
        private LayoutControlGroup _connectLayoutControlGroup;
        private LayoutControlItem _connectDeviceLayoutControlItem;
        private LayoutControlItem _serverLayoutControlItem;
        private LayoutControlGroup _actionLayoutControlGroup;
        private LayoutControlItem _connectLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem _userNameLayoutControlItem;
        private LayoutControlItem _passwordLayoutControlItem;
        private EmptySpaceItem emptySpaceItem2;
        private SnRadioButton _radArchive;
        private LayoutControlItem _openArchiveLayoutControlItem;
        /// <summary>
        /// Shows the wait form for the IWaitService methods; OnLoad also checks whether it is
        /// visible to decide if the parent form starts disabled.
        /// </summary>
        private SplashScreenManager _splashScreenManager;
        private PictureEdit _logoPicBox;
        private LayoutControlItem _logoLayoutItem;

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetDeviceCaps(IntPtr hDC, int nIndex);

        private enum DeviceCap
        {
            LOGPIXELSX = 88,
            LOGPIXELSY = 90
        }

        /// <summary>
        /// The fields below must already hold their controls when this runs, because each step uses
        /// them. The view model is fetched before the bindings, and the view registers itself so
        /// the model can reach it as IConnectService and IWaitService.
        /// </summary>
        public ConnectView()
        {
            InitializeProperties();
            InitializeConsoleMode();
            ViewModel = _mvvmContext.GetViewModel<ConnectViewModel>();
            _mvvmContext.RegisterService(this);
            _mvvmContext.RegisterService(DispatcherService.Create());
            var fluentApi = _mvvmContext.OfType<ConnectViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
            // Passes every show/hide of this view on to the view model.
            VisibleChanged += ConnectView_VisibleChanged;
        }

        private void ConnectView_VisibleChanged(object sender, EventArgs e)
        {
            ViewModel.VisibleChanged(Visible);
        }

        void InitializeProperties()
        {
            _btnConnect.ApplyStandardLookAndFeel();
            // Caps both text boxes at the column lengths of the users table, so typed values fit
            // that table.
            _txtUserName.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.UserName.MaxLen;
            _txtPassword.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.Users.Columns.Password.MaxLen;
        }

        void InitializeConsoleMode()
        {
            // Hides the console-mode strip and shrinks the view to match. With the panel at its
            // designer height of 22, the height drops by 20, e.g. 337 becomes 317.
            Height = Height - (_pnlZoomConsoleMode.Height - 2);
            _consoleModeLayoutControlItem.ContentVisible = false;
        }

        /// <summary>
        /// Bindings are two-way only where a converter back is given. Server, user name and
        /// password are enabled only in ConnectToDevice mode, and the button reads "Connect" or
        /// "Open".
        /// </summary>
        void InitializeBindings(MVVMContextFluentAPI<ConnectViewModel> fluentApi)
        {
            fluentApi.SetBinding(_btnConnect, b => b.Text, vm => vm.CurrentConnectMode, 
                mode => IsConnectMode(mode) ? "Connect" : "Open");

            // Both radio buttons share RadioGroupIndex 1, so checking one unchecks the other. Each
            // one's converter maps its checked state back to the matching mode, so either button
            // sets CurrentConnectMode.
            fluentApi.SetBinding(_radDevice, r => r.Checked, vm => vm.CurrentConnectMode, 
                IsConnectMode, isChecked => isChecked ? ConnectViewModel.ConnectMode.ConnectToDevice : ConnectViewModel.ConnectMode.OpenArchive);

            fluentApi.SetBinding(_cboServerNames, c => c.EditValue, vm => vm.SelectedServer);
            fluentApi.SetBinding(_serverLayoutControlItem, l => l.Enabled, vm => vm.CurrentConnectMode, IsConnectMode);
            

            fluentApi.SetBinding(_radArchive, r => r.Checked, vm => vm.CurrentConnectMode, 
                IsArchiveMode, isChecked => isChecked ? ConnectViewModel.ConnectMode.OpenArchive : ConnectViewModel.ConnectMode.ConnectToDevice);

            fluentApi.SetBinding(_txtUserName, t => t.EditValue, vm => vm.UserName);
            fluentApi.SetBinding(_userNameLayoutControlItem, l => l.Enabled, vm => vm.CurrentConnectMode, IsConnectMode);

            fluentApi.SetBinding(_txtPassword, t => t.EditValue, vm => vm.UnencryptedPassword);
            fluentApi.SetBinding(_passwordLayoutControlItem, l => l.Enabled, vm => vm.CurrentConnectMode, IsConnectMode);
        }

        bool IsConnectMode(ConnectViewModel.ConnectMode mode)
        {
            return mode == ConnectViewModel.ConnectMode.ConnectToDevice;
        }

        bool IsArchiveMode(ConnectViewModel.ConnectMode mode)
        {
            return mode == ConnectViewModel.ConnectMode.OpenArchive;
        }

        void BindCommands(MVVMContextFluentAPI<ConnectViewModel> fluentApi)
        {
            fluentApi.BindCommand(_btnConnect, vm => vm.Connect());
        }

        /// <summary>
        /// Moves focus to the server list after the device option is chosen.
        /// </summary>
        void IConnectService.HandleConnectToDeviceSelected()
        {
            _cboServerNames.Select();
            _cboServerNames.Focus();
        }

        void IConnectService.HandleOpenArchiveSelected()
        {
            _btnConnect.Select();
            _btnConnect.Focus();
        }

        /// <summary>
        /// Only moves focus to the password box; no field value is changed here.
        /// </summary>
        void IConnectService.ResetLoginFields()
        {
            _txtPassword.Select();
            _txtPassword.Focus();
        }

        /// <summary>
        /// Returns the chosen .icarch path, or null when the dialog is not closed with OK.
        /// </summary>
        string IConnectService.GetDemoFilePath(string lastDemoFileName)
        {
            var fileService = new SnOpenFileDialog(lastDemoFileName);
            fileService.Filter = "Archive files (*.icarch) | *.icarch";
            DialogResult result = fileService.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                return fileService.FileName;
            }

            return null;
        }

        IncuCyteArchive IConnectService.GetArchive(IncuCyteUserPreferences prefs, string directory)
        {
            return GetDemoOrArchives(prefs, directory, false);
        }

        /// <summary>
        /// The archive dialog runs in demo-only mode and its result is cast to the demo type. When
        /// a URI comes back, that demo is removed from the shared demo set and its processor is
        /// stopped before the URI is returned. A cancelled dialog gives null.
        /// </summary>
        IncuCyteArchiveUri IConnectService.GetDemoURI(IncuCyteUserPreferences prefs, string directory)
        {
            var archive = (IncuCyteArchiveDemo) GetDemoOrArchives(prefs, directory, true);
            IncuCyteArchiveUri uri = archive?.Uri;
            if (uri != null)
            {
                IncuCyteArchiveDemoSet.Instance.RemoveAndStopProcessor(uri.Value);
            }
            return uri;
        }

        /// <summary>
        /// Shared by GetArchive and GetDemoURI; returns null unless the dialog ends with OK.
        /// </summary>
        IncuCyteArchive GetDemoOrArchives(IncuCyteUserPreferences prefs, string directory, bool onlyDemo)
        {
            var form = new OpenArchiveForm(prefs, directory, onlyDemo);
            DialogResult result = form.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                return form.SelectedArchive;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Resolves the folder browser from the default service container; returns null when the
        /// dialog is cancelled.
        /// </summary>
        string IConnectService.GetArchiveDirectory(string startDirectory)
        {
            var folderBrowserService = ServiceContainer.Default.GetRequiredService<ISnFolderBrowserService>();

            if (folderBrowserService.ShowDialog(this, startDirectory))
            {
                return folderBrowserService.ResultPath;
            }

            return null;
        }

        /// <summary>
        /// The DPI check runs first and may end the program before the form is used. Setting
        /// AcceptButton makes Enter run the Connect command. If the wait form is already up, the
        /// form starts disabled until HideIndicator re-enables it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CheckForLargeFont();
            _cboServerNames.Properties.Items.AddRange(ViewModel.ServerNames);
            Form parentForm = FindForm();
            parentForm.AcceptButton = _btnConnect;
            parentForm.FormClosed += OnParentFormClosed;
            if (_splashScreenManager.IsSplashFormVisible)
            {
                parentForm.Enabled = false;
            }
        }

        /// <summary>
        /// A form closed with no result yet counts as Cancel, and any wait form still open is
        /// closed along with the screen.
        /// </summary>
        private void OnParentFormClosed(object sender, FormClosedEventArgs e)
        {
            if (ViewModel.Result == MessageResult.None)
            {
                ViewModel.Result = MessageResult.Cancel;
            }
            ((IWaitService)this).HideIndicator();
        }

        void CheckForLargeFont()
        {
            // The screen's resolution is read through GDI+ (gdi32's GetDeviceCaps exists only on
            // Windows), and the graphics is released at once.
            float dpiX, dpiY;
            using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = graphics.DpiX;
                dpiY = graphics.DpiY;
            }
            // 96 DPI is the Windows 100% scale. Any other value, for example 120 at 125%, asks the
            // message service, and a false answer exits with the SmallFont code.
            if (dpiX != 96 || dpiY != 96)
            {
                IGeneralMessageService messageService = ServiceContainer.Default.GetRequiredService<IGeneralMessageService>();
                if (!messageService.LargeFontDetected(this))
                {
                    IncuCyteWinProgram.Exit(Solletra.Win.SolletraWinProgram.ExitCode.SmallFont);
                }
            }
        }

        /// <summary>
        /// Same as the cancelable indicator with no cancel action.
        /// </summary>
        void IWaitService.ShowIndicator(string description)
        {
            ((IWaitService)this).ShowCancelableIndicator(description, null);
        }

        /// <summary>
        /// Any earlier wait form is closed first, so only one is open at a time. The cancel action,
        /// which may be null, is handed to the wait form by command, and the parent form is
        /// disabled while it shows.
        /// </summary>
        void IWaitService.ShowCancelableIndicator(string description, Action onCancel)
        {
            ((IWaitService)this).HideIndicator();
            _splashScreenManager.ShowWaitForm();
            _splashScreenManager.SetWaitFormDescription(description);
            _splashScreenManager.SendCommand(IncuCyteWaitForm.WaitFormCommand.SetCancelAction, (object)onCancel);
            Form form = FindForm();
            if (form != null)
            {
                form.Enabled = false;
            }
        }

        /// <summary>
        /// This view offers no progress display or screen lock; these three members throw
        /// NotSupportedException.
        /// </summary>
        Task<bool> IWaitService.ShowProgress(IIncrementalProcess process, string description, bool showTimeEstimate)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Also called from OnParentFormClosed. When the call comes from another thread, Invoke
        /// re-enables the form on its UI thread.
        /// </summary>
        void IWaitService.HideIndicator()
        {
            if (_splashScreenManager.IsSplashFormVisible)
            {
                _splashScreenManager.CloseWaitForm();
            }
            Form parentForm = FindForm();
            if ((parentForm != null) && !Parent.Enabled)
            {
                if (parentForm.InvokeRequired)
                {
                    parentForm.Invoke(new Action(() => parentForm.Enabled = true));
                }
                else
                {
                    parentForm.Enabled = true;
                }
            }
        }

        void IWaitService.LockScreen()
        {
            throw new NotSupportedException();
        }

        void IWaitService.UnlockScreen()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Fixed-size window without minimize or maximize; it shows in the taskbar only during the
        /// initial connect.
        /// </summary>
        Size IWindowView.MinimumViewSize => Size.Empty;
        bool IWindowView.AllowResizing => false;
        bool IWindowView.AllowMinimize => false;
        bool IWindowView.AllowMaximize => false;
        bool IWindowView.ShowInTaskbar => ViewModel.InitialConnect;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds a three-row table layout: a fixed 64-pixel logo row, a stretching row with the
        /// connect controls, and an auto-sized console-mode row. The splash manager is created here
        /// with this view as its owner, and the wait form uses a 500 ms closing delay.
        /// </summary>
        protected override void InitializeComponent()
        {
            _splashScreenManager = new SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true, typeof(UserControl));
            this._pnlZoomConsoleMode = new DevExpress.XtraEditors.PanelControl();
            this._ibaZoomConsoleMode = new Solletra.Win.Controls.InformationBalloon();
            this._lblZoomConsoleMode = new DevExpress.XtraEditors.LabelControl();
            this._txtPassword = new DevExpress.XtraEditors.TextEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._logoPicBox = new DevExpress.XtraEditors.PictureEdit();
            this._cboServerNames = new Solletra.Win.Controls.SnComboBoxEdit();
            this._btnConnect = new Solletra.Win.Controls.SnSimpleButton();
            this._radDevice = new Solletra.Win.Controls.SnRadioButton();
            this._txtUserName = new DevExpress.XtraEditors.TextEdit();
            this._radArchive = new Solletra.Win.Controls.SnRadioButton();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._consoleModeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._connectLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._openArchiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._connectDeviceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._serverLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._actionLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._connectLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._userNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._passwordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._logoLayoutItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            ((System.ComponentModel.ISupportInitialize)(this._pnlZoomConsoleMode)).BeginInit();
            this._pnlZoomConsoleMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._logoPicBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboServerNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radDevice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._radArchive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._consoleModeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._openArchiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectDeviceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userNameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._logoLayoutItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _splashScreenManager
            // 
            this._splashScreenManager.ClosingDelay = 500;
            // 
            // _pnlZoomConsoleMode
            // 
            this._pnlZoomConsoleMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._pnlZoomConsoleMode.Controls.Add(this._ibaZoomConsoleMode);
            this._pnlZoomConsoleMode.Controls.Add(this._lblZoomConsoleMode);
            this._pnlZoomConsoleMode.Location = new System.Drawing.Point(5, 310);
            this._pnlZoomConsoleMode.Name = "_pnlZoomConsoleMode";
            this._pnlZoomConsoleMode.Padding = new System.Windows.Forms.Padding(1);
            this._pnlZoomConsoleMode.Size = new System.Drawing.Size(317, 22);
            this._pnlZoomConsoleMode.TabIndex = 5;
            // 
            // _ibaZoomConsoleMode
            // 
            this._ibaZoomConsoleMode.Appearance.BackColor = System.Drawing.Color.Gold;
            this._ibaZoomConsoleMode.Appearance.Options.UseBackColor = true;
            this._ibaZoomConsoleMode.BalloonText = "";
            this._ibaZoomConsoleMode.BalloonTitle = "";
            this._ibaZoomConsoleMode.ContentImage = null;
            this._ibaZoomConsoleMode.CustomIcon = null;
            this._ibaZoomConsoleMode.Icon = DevExpress.Utils.ToolTipIconType.Hand;
            this._ibaZoomConsoleMode.IconSize = DevExpress.Utils.ToolTipIconSize.Small;
            this._ibaZoomConsoleMode.Location = new System.Drawing.Point(6, 7);
            this._ibaZoomConsoleMode.MaximumSize = new System.Drawing.Size(16, 16);
            this._ibaZoomConsoleMode.MinimumSize = new System.Drawing.Size(16, 16);
            this._ibaZoomConsoleMode.Name = "_ibaZoomConsoleMode";
            this._ibaZoomConsoleMode.Size = new System.Drawing.Size(16, 16);
            this._ibaZoomConsoleMode.TabIndex = 1;
            this._ibaZoomConsoleMode.TabStop = false;
            // 
            // _lblZoomConsoleMode
            // 
            this._lblZoomConsoleMode.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._lblZoomConsoleMode.Appearance.BackColor = System.Drawing.Color.Gold;
            this._lblZoomConsoleMode.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblZoomConsoleMode.Appearance.ForeColor = System.Drawing.Color.FromArgb(119, 119, 119);
            this._lblZoomConsoleMode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._lblZoomConsoleMode.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._lblZoomConsoleMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this._lblZoomConsoleMode.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._lblZoomConsoleMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lblZoomConsoleMode.Location = new System.Drawing.Point(1, 1);
            this._lblZoomConsoleMode.Name = "_lblZoomConsoleMode";
            this._lblZoomConsoleMode.Size = new System.Drawing.Size(315, 20);
            this._lblZoomConsoleMode.TabIndex = 2;
            this._lblZoomConsoleMode.Text = "[set in code]";
            // 
            // _txtPassword
            // 
            this._txtPassword.Location = new System.Drawing.Point(135, 191);
            this._txtPassword.Name = "_txtPassword";
            this._txtPassword.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtPassword.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._txtPassword.Properties.Appearance.Options.UseFont = true;
            this._txtPassword.Properties.Appearance.Options.UseForeColor = true;
            this._txtPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._txtPassword.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._txtPassword.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._txtPassword.Properties.PasswordChar = '*';
            this._txtPassword.Size = new System.Drawing.Size(185, 22);
            this._txtPassword.TabIndex = 4;
            // 
            // _layoutControl
            // 
            this._layoutControl.AllowCustomization = false;
            this._layoutControl.Controls.Add(this._logoPicBox);
            this._layoutControl.Controls.Add(this._cboServerNames);
            this._layoutControl.Controls.Add(this._btnConnect);
            this._layoutControl.Controls.Add(this._txtPassword);
            this._layoutControl.Controls.Add(this._pnlZoomConsoleMode);
            this._layoutControl.Controls.Add(this._radDevice);
            this._layoutControl.Controls.Add(this._txtUserName);
            this._layoutControl.Controls.Add(this._radArchive);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(561, 270, 586, 495);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(327, 337);
            this._layoutControl.TabIndex = 6;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _logoPicBox
            // 
            this._logoPicBox.EditValue = global::Solletra.IncuCyte.Win.Properties.Resources.IncuCyteTextMark_187x53;
            this._logoPicBox.Location = new System.Drawing.Point(7, 7);
            this._logoPicBox.Name = "_logoPicBox";
            this._logoPicBox.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._logoPicBox.Properties.Appearance.Options.UseBackColor = true;
            this._logoPicBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._logoPicBox.Properties.ReadOnly = true;
            this._logoPicBox.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this._logoPicBox.Properties.ShowMenu = false;
            this._logoPicBox.Properties.ZoomAccelerationFactor = 1D;
            this._logoPicBox.Size = new System.Drawing.Size(313, 60);
            this._logoPicBox.TabIndex = 6;
            // 
            // _cboServerNames
            // 
            this._cboServerNames.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this._cboServerNames.EditValue = "localhost";
            this._cboServerNames.Location = new System.Drawing.Point(135, 119);
            this._cboServerNames.Name = "_cboServerNames";
            this._cboServerNames.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._cboServerNames.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._cboServerNames.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._cboServerNames.Properties.Appearance.Options.UseBackColor = true;
            this._cboServerNames.Properties.Appearance.Options.UseFont = true;
            this._cboServerNames.Properties.Appearance.Options.UseForeColor = true;
            this._cboServerNames.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Arial", 10F);
            this._cboServerNames.Properties.AppearanceDisabled.Options.UseFont = true;
            this._cboServerNames.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Arial", 10F);
            this._cboServerNames.Properties.AppearanceDropDown.Options.UseFont = true;
            this._cboServerNames.Properties.AppearanceFocused.Font = new System.Drawing.Font("Arial", 10F);
            this._cboServerNames.Properties.AppearanceFocused.Options.UseFont = true;
            this._cboServerNames.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Arial", 10F);
            this._cboServerNames.Properties.AppearanceReadOnly.Options.UseFont = true;
            this._cboServerNames.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._cboServerNames.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._cboServerNames.Properties.DropDownItemHeight = 14;
            this._cboServerNames.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Simple;
            this._cboServerNames.Properties.ShowPopupShadow = false;
            this._cboServerNames.Size = new System.Drawing.Size(185, 22);
            this._cboServerNames.TabIndex = 1;
            // 
            // _btnConnect
            // 
            this._btnConnect.Appearance.BackColor = System.Drawing.Color.FromArgb(170, 170, 170);
            this._btnConnect.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._btnConnect.Appearance.ForeColor = System.Drawing.Color.White;
            this._btnConnect.Appearance.Options.UseBackColor = true;
            this._btnConnect.Appearance.Options.UseFont = true;
            this._btnConnect.Appearance.Options.UseForeColor = true;
            this._btnConnect.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(50, 156, 233);
            this._btnConnect.AppearanceHovered.Options.UseBackColor = true;
            this._btnConnect.AutoWidthInLayoutControl = true;
            this._btnConnect.Location = new System.Drawing.Point(245, 285);
            this._btnConnect.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._btnConnect.LookAndFeel.UseDefaultLookAndFeel = false;
            this._btnConnect.MinimumSize = new System.Drawing.Size(75, 23);
            this._btnConnect.Name = "_btnConnect";
            this._btnConnect.Size = new System.Drawing.Size(75, 23);
            this._btnConnect.TabIndex = 3;
            this._btnConnect.Text = "Connect";
            // 
            // _radDevice
            // 
            this._radDevice.EditValue = true;
            this._radDevice.Location = new System.Drawing.Point(53, 83);
            this._radDevice.MaximumSize = new System.Drawing.Size(275, 20);
            this._radDevice.Name = "_radDevice";
            this._radDevice.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._radDevice.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._radDevice.Properties.Appearance.Options.UseFont = true;
            this._radDevice.Properties.Appearance.Options.UseForeColor = true;
            this._radDevice.Properties.Caption = "Connect to IncuCyte";
            this._radDevice.Properties.RadioGroupIndex = 1;
            this._radDevice.Size = new System.Drawing.Size(267, 20);
            this._radDevice.TabIndex = 0;
            // 
            // _txtUserName
            // 
            this._txtUserName.Location = new System.Drawing.Point(135, 155);
            this._txtUserName.Name = "_txtUserName";
            this._txtUserName.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._txtUserName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this._txtUserName.Properties.Appearance.Options.UseFont = true;
            this._txtUserName.Properties.Appearance.Options.UseForeColor = true;
            this._txtUserName.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Arial", 10F);
            this._txtUserName.Properties.AppearanceReadOnly.Options.UseFont = true;
            this._txtUserName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._txtUserName.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._txtUserName.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this._txtUserName.Size = new System.Drawing.Size(185, 22);
            this._txtUserName.TabIndex = 2;
            // 
            // _radArchive
            // 
            this._radArchive.Location = new System.Drawing.Point(53, 239);
            this._radArchive.MaximumSize = new System.Drawing.Size(275, 20);
            this._radArchive.Name = "_radArchive";
            this._radArchive.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._radArchive.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._radArchive.Properties.Appearance.Options.UseFont = true;
            this._radArchive.Properties.Appearance.Options.UseForeColor = true;
            this._radArchive.Properties.Caption = "Open an Archive";
            this._radArchive.Properties.RadioGroupIndex = 1;
            this._radArchive.Size = new System.Drawing.Size(267, 20);
            this._radArchive.TabIndex = 2;
            this._radArchive.TabStop = false;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._consoleModeLayoutControlItem,
            this._connectLayoutControlGroup,
            this._logoLayoutItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() { SizeType = System.Windows.Forms.SizeType.Percent, Width = 100D }});
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() { Height = 64D, SizeType = System.Windows.Forms.SizeType.Absolute },
            new DevExpress.XtraLayout.RowDefinition() { Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent },
            new DevExpress.XtraLayout.RowDefinition() { Height = 22D, SizeType = System.Windows.Forms.SizeType.AutoSize }});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(327, 337);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _consoleModeLayoutControlItem
            // 
            this._consoleModeLayoutControlItem.Control = this._pnlZoomConsoleMode;
            this._consoleModeLayoutControlItem.Location = new System.Drawing.Point(0, 305);
            this._consoleModeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 35);
            this._consoleModeLayoutControlItem.MinSize = new System.Drawing.Size(5, 1);
            this._consoleModeLayoutControlItem.Name = "_consoleModeLayoutControlItem";
            this._consoleModeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._consoleModeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._consoleModeLayoutControlItem.Size = new System.Drawing.Size(317, 22);
            this._consoleModeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._consoleModeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._consoleModeLayoutControlItem.TextVisible = false;
            // 
            // _connectLayoutControlGroup
            // 
            this._connectLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this._connectLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._connectLayoutControlGroup.GroupBordersVisible = false;
            this._connectLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._openArchiveLayoutControlItem,
            this._connectDeviceLayoutControlItem,
            this._serverLayoutControlItem,
            this._actionLayoutControlGroup,
            this._userNameLayoutControlItem,
            this._passwordLayoutControlItem,
            this.emptySpaceItem2});
            this._connectLayoutControlGroup.Location = new System.Drawing.Point(0, 64);
            this._connectLayoutControlGroup.Name = "_connectLayoutControlGroup";
            this._connectLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._connectLayoutControlGroup.Size = new System.Drawing.Size(317, 241);
            // 
            // _openArchiveLayoutControlItem
            // 
            this._openArchiveLayoutControlItem.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._openArchiveLayoutControlItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this._openArchiveLayoutControlItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._openArchiveLayoutControlItem.Control = this._radArchive;
            this._openArchiveLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._openArchiveLayoutControlItem.FillControlToClientArea = false;
            this._openArchiveLayoutControlItem.Image = global::Solletra.IncuCyte.Win.Properties.Resources.icon_nav_archive_active;
            this._openArchiveLayoutControlItem.Location = new System.Drawing.Point(0, 156);
            this._openArchiveLayoutControlItem.MaxSize = new System.Drawing.Size(317, 48);
            this._openArchiveLayoutControlItem.MinSize = new System.Drawing.Size(159, 48);
            this._openArchiveLayoutControlItem.Name = "_openArchiveLayoutControlItem";
            this._openArchiveLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._openArchiveLayoutControlItem.Size = new System.Drawing.Size(317, 48);
            this._openArchiveLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._openArchiveLayoutControlItem.Text = " ";
            this._openArchiveLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._openArchiveLayoutControlItem.TextSize = new System.Drawing.Size(41, 32);
            this._openArchiveLayoutControlItem.TextToControlDistance = 5;
            // 
            // _connectDeviceLayoutControlItem
            // 
            this._connectDeviceLayoutControlItem.Control = this._radDevice;
            this._connectDeviceLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this._connectDeviceLayoutControlItem.FillControlToClientArea = false;
            this._connectDeviceLayoutControlItem.Image = global::Solletra.IncuCyte.Win.Properties.Resources.DeviceIcon_32x32;
            this._connectDeviceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._connectDeviceLayoutControlItem.MaxSize = new System.Drawing.Size(317, 48);
            this._connectDeviceLayoutControlItem.MinSize = new System.Drawing.Size(154, 48);
            this._connectDeviceLayoutControlItem.Name = "_connectDeviceLayoutControlItem";
            this._connectDeviceLayoutControlItem.Size = new System.Drawing.Size(317, 48);
            this._connectDeviceLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._connectDeviceLayoutControlItem.Text = " ";
            this._connectDeviceLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._connectDeviceLayoutControlItem.TextSize = new System.Drawing.Size(41, 32);
            this._connectDeviceLayoutControlItem.TextToControlDistance = 5;
            // 
            // _serverLayoutControlItem
            // 
            this._serverLayoutControlItem.Control = this._cboServerNames;
            this._serverLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this._serverLayoutControlItem.Name = "_serverLayoutControlItem";
            this._serverLayoutControlItem.Size = new System.Drawing.Size(317, 36);
            this._serverLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 10);
            this._serverLayoutControlItem.Text = "IncuCyte";
            this._serverLayoutControlItem.TextSize = new System.Drawing.Size(73, 16);
            // 
            // _actionLayoutControlGroup
            // 
            this._actionLayoutControlGroup.GroupBordersVisible = false;
            this._actionLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._connectLayoutControlItem,
            this.emptySpaceItem1});
            this._actionLayoutControlGroup.Location = new System.Drawing.Point(0, 214);
            this._actionLayoutControlGroup.Name = "_actionLayoutControlGroup";
            this._actionLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._actionLayoutControlGroup.Size = new System.Drawing.Size(317, 27);
            // 
            // _connectLayoutControlItem
            // 
            this._connectLayoutControlItem.Control = this._btnConnect;
            this._connectLayoutControlItem.Location = new System.Drawing.Point(238, 0);
            this._connectLayoutControlItem.Name = "_connectLayoutControlItem";
            this._connectLayoutControlItem.Size = new System.Drawing.Size(79, 27);
            this._connectLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._connectLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.OptionsTableLayoutItem.ColumnIndex = 1;
            this.emptySpaceItem1.Size = new System.Drawing.Size(238, 27);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _userNameLayoutControlItem
            // 
            this._userNameLayoutControlItem.Control = this._txtUserName;
            this._userNameLayoutControlItem.Location = new System.Drawing.Point(0, 84);
            this._userNameLayoutControlItem.Name = "_userNameLayoutControlItem";
            this._userNameLayoutControlItem.Size = new System.Drawing.Size(317, 36);
            this._userNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 10);
            this._userNameLayoutControlItem.Text = "User Name";
            this._userNameLayoutControlItem.TextSize = new System.Drawing.Size(73, 16);
            // 
            // _passwordLayoutControlItem
            // 
            this._passwordLayoutControlItem.Control = this._txtPassword;
            this._passwordLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this._passwordLayoutControlItem.Name = "_passwordLayoutControlItem";
            this._passwordLayoutControlItem.Size = new System.Drawing.Size(317, 36);
            this._passwordLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(40, 0, 0, 10);
            this._passwordLayoutControlItem.Text = "Password";
            this._passwordLayoutControlItem.TextSize = new System.Drawing.Size(73, 16);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 204);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(317, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _logoLayoutItem
            // 
            this._logoLayoutItem.Control = this._logoPicBox;
            this._logoLayoutItem.Location = new System.Drawing.Point(0, 0);
            this._logoLayoutItem.Name = "_logoLayoutItem";
            this._logoLayoutItem.Size = new System.Drawing.Size(317, 64);
            this._logoLayoutItem.TextSize = new System.Drawing.Size(0, 0);
            this._logoLayoutItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.ConnectViewModel);
            // 
            // ConnectView
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(60, 65, 69);
            this.Appearance.Font = new System.Drawing.Font("Arial", 20F);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this._layoutControl);
            this.Name = "ConnectView";
            this.Size = new System.Drawing.Size(327, 337);
            ((System.ComponentModel.ISupportInitialize)(this._pnlZoomConsoleMode)).EndInit();
            this._pnlZoomConsoleMode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._logoPicBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cboServerNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radDevice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._txtUserName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._radArchive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._consoleModeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._openArchiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectDeviceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._serverLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._connectLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userNameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passwordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._logoLayoutItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
