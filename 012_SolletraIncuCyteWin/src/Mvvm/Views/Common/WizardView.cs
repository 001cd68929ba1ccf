/*
 * Hosts a DevExpress wizard that binds WizardViewModel to title and description labels,
 * Back/Next/Complete buttons, a step-dot panel and a NavigationFrame whose pages are handled by a
 * DocumentManagerService. The view registers itself in the MVVM context as IWindowView and under
 * the view model's WizardServiceKey, so the view model reaches it for step repaints
 * (IWizardWorkflowService), wait forms and screen locking (IWaitService). Alt shortcuts call the
 * same view-model methods as the buttons. Closing the parent form asks the view model to confirm
 * first, then reports the close. The constructor body uses _mvvmContext and _navigationFrame, so
 * both must already have been created by InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraLayout.Utils;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Mvvm.Services;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    [ViewType("Common.Wizard")]
    public class WizardView : WizardViewBase, IWizardWorkflowService, IWaitService, IWindowView
    {
        /// <summary>
        /// Owns _pageBindingSource and _mvvmContext, which are constructed with this container, so
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;

        /// <summary>
        ///   The main layout control.
        /// </summary>
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;

        /// <summary>
        ///   The root layout control group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;

        /// <summary>
        /// Supplies the WizardViewModel instance (ViewModelType is set in InitializeComponent) and
        /// acts as the service registry the view model resolves this view from.
        /// </summary>
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        /// <summary>
        /// Its text is bound to CompletionText, and the letter after the ampersand in that text
        /// becomes the Alt shortcut in ProcessCmdKey.
        /// </summary>
        private Solletra.Win.Controls.SnDirectionalUltraFlatButton _completeSimpleButton;
        private Solletra.Win.Controls.SnDirectionalUltraFlatButton _nextSimpleButton;
        private Solletra.Win.Controls.SnDirectionalUltraFlatButton _backSimpleButton;
        /// <summary>
        /// Hosts the wizard pages; MinimumViewSize scans its pages, and its size relative to the
        /// view gives the chrome added around them.
        /// </summary>
        private DevExpress.XtraBars.Navigation.NavigationFrame _navigationFrame;
        private DevExpress.XtraLayout.LayoutControlItem _navigationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _actionsLayoutControlGroup;
        /// <summary>
        /// Bound to the view model's Pages collection; its item type is WizardPageViewModel.
        /// </summary>
        private System.Windows.Forms.BindingSource _pageBindingSource;
        private DevExpress.XtraLayout.LayoutControlItem _backLayoutControlItem;
        /// <summary>
        /// Shares column 3 with the Next item, and their visibility is bound to separate view-model
        /// flags (IsCompletionPage and CanGoForward).
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem _completeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _nextLayoutControlItem;

        // Panel to separate the navigation items from the wizard page content
        private DevExpress.XtraEditors.PanelControl _bottomDividerPanelControl;

        private DevExpress.XtraLayout.LayoutControlItem _bottomDividerLayoutControlItem;

        // Panel to separate the title/description from the wizard page content
        private DevExpress.XtraEditors.PanelControl _topDividerPanelControl;

        private DevExpress.XtraLayout.LayoutControlItem _topDividerLayoutControlItem;
        /// <summary>
        /// Spans all four columns of the action row and sits behind the buttons; its Paint handler
        /// draws one dot per non-skipped page.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl _stepPanelControl;
        private DevExpress.XtraLayout.LayoutControlItem _stepLayoutControlItem;
        private DevExpress.XtraLayout.SimpleLabelItem _titleSimpleLabelItem;
        private DevExpress.XtraLayout.SimpleLabelItem _descriptionSimpleLabelItem;
        /// <summary>
        /// Shows IncuCyteWaitForm for IWaitService, with a 500 ms closing delay.
        /// </summary>
        private DevExpress.XtraSplashScreen.SplashScreenManager _waitSplashScreenManager;

        /// <summary>
        ///   Constructs an instance of the Wizard view.
        /// </summary>
        public WizardView() : base()
        {
            // Set up the bindings for the layout control
            ViewModel = _mvvmContext.GetViewModel<WizardViewModel>();
            // The cast makes the registration use the IWindowView service type rather than
            // WizardView.
            _mvvmContext.RegisterService((IWindowView)this);
            // Registered by key, so the view model must look it up with the same WizardServiceKey
            // value.
            _mvvmContext.RegisterService(ViewModel.WizardServiceKey, this);

            // NOTE: I need to use a DocumentManagerService here because I need to use the
            // service class to manage the adapter factory classes.  Even though this service
            // allows for multiple documents to be open at once, in practice only one document
            // is ever open at a time; when navigation occurs, all pages other than the active
            // one are closed out.
            DevExpress.Utils.MVVM.Services.DocumentManagerService dms =
                DevExpress.Utils.MVVM.Services.DocumentManagerService.Create(_navigationFrame);
            _mvvmContext.RegisterService(
                "WizardDocumentManager", dms);

            // Bindings are set before commands; InitializeBindings also wires the Load event to
            // OnLoaded.
            var fluentApi = _mvvmContext.OfType<WizardViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        /// <summary>
        /// Handles Alt+B, Alt+N and Alt plus the completion hotkey before child controls see them.
        /// A matching key returns true even when the action is not allowed, so it is consumed
        /// either way. Back and Next are tested first, so if the completion text's hotkey letter is
        /// B or N, those shortcuts win.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Recomputed on every key press so it follows CompletionText changes.
            var completionTextHotKey = getCompletionTextHotkey();

            if (keyData == (Keys.B | Keys.Alt))
            {
                // Simulate a user clicking on the BACK button (but only if it's available and visible)
                if (ViewModel.CanGoToPreviousPage() && _backSimpleButton.Visible &&
                    _backSimpleButton.Enabled)
                {
                    ViewModel.GoToPreviousPage();
                }
                return true;
            }
            if (keyData == (Keys.N | Keys.Alt))
            {
                // Simulate a user clicking on the NEXT button (but only if it's available and visible)
                if (ViewModel.CanGoToNextPage() && _nextSimpleButton.Visible &&
                    _nextSimpleButton.Enabled)
                {
                    ViewModel.GoToNextPage();
                }
                return true;
            }
            // Unlike Back and Next, this path checks only CanComplete and not the button's
            // visibility or enabled state.
            if (completionTextHotKey != Keys.None && keyData == (completionTextHotKey | Keys.Alt))
            {
                // Simulate a user clicking on the COMPLETE button (but only if it's available)
                if (ViewModel.CanComplete())
                {
                    ViewModel.Complete();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Takes the character after the first ampersand in CompletionText and maps it to a Keys
        /// letter. For "&amp;Complete" the index is 0, so 'C' is read and Keys.C is returned.
        /// Upper-casing is needed because the letter members of Keys use uppercase character codes.
        /// A null or ampersand-free text gives Keys.None.
        /// </summary>
        private Keys getCompletionTextHotkey()
        {
            var completionTextAmpersandIndex = ViewModel.CompletionText?.IndexOf("&") ?? -1;
            var hotkeyString = completionTextAmpersandIndex > -1
                ? Convert.ToString(ViewModel.CompletionText.ElementAt(completionTextAmpersandIndex + 1))
                : "";
            return hotkeyString == "" ? Keys.None : (Keys)char.ToUpperInvariant(Convert.ToChar(hotkeyString));
        }

        /// <summary>
        /// Requires the view to be inside a form when it loads, because it subscribes to ParentForm
        /// events.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // This is to initialize the layout control to load up various styling prior
            // to the first page being loaded into the navigation frame.
            _layoutControl.Refresh();

            // This is to turn on the transition animation
            _navigationFrame.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.True;
            ParentForm.FormClosing += ParentForm_FormClosing;
            ParentForm.FormClosed += ParentForm_FormClosed;
        }

        /// <summary>
        /// The close goes ahead if IgnoreUnsavedChangesOnClose is set or ConfirmClose returns true;
        /// otherwise it is cancelled.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ViewModel.IgnoreUnsavedChangesOnClose && !ViewModel.ConfirmClose())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs only after a close that FormClosing did not cancel.
        /// </summary>
        private void ParentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ViewModel.OnClosed();
        }

        #region Developer Express-Generated Code

        /// <summary>
        /// The CurrentPage trigger repaints the step dots. Next appears only while CanGoForward is
        /// true, and Complete only while IsCompletionPage is true. The label and button texts
        /// follow the page title, description and completion text.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<WizardViewModel> fluentApi)
        {
            fluentApi.SetTrigger(vm => vm.CurrentPage, this.OnCurrentPageChanged);
            fluentApi.SetBinding(_nextLayoutControlItem,
                l => l.Visibility,
                vm => vm.CanGoForward,
                LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_completeLayoutControlItem,
                l => l.Visibility,
                vm => vm.IsCompletionPage,
                LayoutVisibilityConvertor.FromBoolean);
            fluentApi.SetBinding(_titleSimpleLabelItem,
                l => l.Text,
                vm => vm.PageTitle);
            fluentApi.SetBinding(_descriptionSimpleLabelItem,
                l => l.Text,
                vm => vm.PageDescription);
            fluentApi.SetBinding(_completeSimpleButton,
                b => b.Text,
                vm => vm.CompletionText);
            fluentApi.SetObjectDataSourceBinding(_pageBindingSource,
                vm => vm.Pages);
            fluentApi.WithEvent<EventArgs>(this, "Load")
                .EventToCommand(vm => vm.OnLoaded());
        }

        /// <summary>
        /// The keyboard shortcuts in ProcessCmdKey call these same methods directly.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<WizardViewModel> fluentApi)
        {
            fluentApi.BindCommand(_backSimpleButton,
                vm => vm.GoToPreviousPage());
            fluentApi.BindCommand(_nextSimpleButton,
                vm => vm.GoToNextPage());
            fluentApi.BindCommand(_completeSimpleButton,
                vm => vm.Complete());
        }

        #endregion Developer Express-Generated Code

        private void OnCurrentPageChanged(WizardPageViewModel page)
        {
            _stepPanelControl.Refresh();
        }

        /// <summary>
        /// The dot count and position use only non-skipped pages. For example, with pages A, B
        /// (skipped), C and D and C current, steps is 3 and currentStep is 1. If the current page
        /// is skipped or null, IndexOf returns -1.
        /// </summary>
        private void _stepPanelControl_Paint(object sender, PaintEventArgs e)
        {
            var nonSkippedPages = ViewModel.Pages.Where(p => !p.IsSkipped).ToList();
            var steps = nonSkippedPages.Count;
            var currentStep = nonSkippedPages.IndexOf(ViewModel.CurrentPage);

            // Given 2 rows of 3 steps.
            //
            // Vertical layout:
            //          0    1    2
            //          ooooooooooooo
            //          ooooXoooooooo
            //          ooooooooooooo
            //
            // Overall control size: 636 wide by 56 tall (whole control
            // is padded with "Spacing")
            // With a 20px padding on three sides (top/left/bottom)
            // Effective content size is 616 wide by 36 tall
            //
            // Each dot will be 60% of the "row height" (height / 2)
            // So dot sizes can be theorhetically 21x21 at max
            //
            // Horizontal layout:
            //          0    1    2
            //          oooooooooooooXoooooooo
            //
            // Effective control size is 596 wide and 36 tall.
            // Each dot will be 60% of "row height" (height) which is 21
            var dotSize = _backSimpleButton.Height - 20;
            // With the designer's 35-pixel Back button, dotSize is 15 and padding is floor(15 ×
            // 0.6) = 9.
            var padding = (int)Math.Floor(dotSize * 0.6);

            Solletra.IncuCyte.Win.Drawing.Wizard.DrawWizardDots(
                e,
                _stepPanelControl.ClientSize,
                dotSize,
                padding,
                currentStep,
                steps);
        }

        /// <summary>
        /// The CurrentPage trigger fires only when the page changes, so the view model calls this
        /// when the dots must be redrawn for any other reason.
        /// </summary>
        void IWizardWorkflowService.RefreshSteps()
        {
            _stepPanelControl.Refresh();
        }

        #region IWaitService

        /// <summary>
        /// Hiding first means each call starts from a closed form and shows only the new
        /// description.
        /// </summary>
        void IWaitService.ShowIndicator(string description)
        {
            ((IWaitService)this).HideIndicator();

            _waitSplashScreenManager.ShowWaitForm();
            _waitSplashScreenManager.SetWaitFormDescription(description);
        }

        /// <summary>
        /// The cancel callback is sent only after the form has been shown, because the command goes
        /// to the live wait form.
        /// </summary>
        void IWaitService.ShowCancelableIndicator(string description, System.Action onCancel)
        {
            ((IWaitService)this).ShowIndicator(description);
            _waitSplashScreenManager.SendCommand(IncuCyteWaitForm.WaitFormCommand.SetCancelAction, onCancel);
        }

        /// <summary>
        /// Does nothing when no wait form is visible, so calling it twice is harmless.
        /// </summary>
        void IWaitService.HideIndicator()
        {
            if (_waitSplashScreenManager.IsSplashFormVisible)
            {
                _waitSplashScreenManager.CloseWaitForm();
            }
        }

        /// <summary>
        /// Disabling the view disables every child control; a single UnlockScreen re-enables it no
        /// matter how many locks came before.
        /// </summary>
        void IWaitService.LockScreen()
        {
            Enabled = false;
        }

        void IWaitService.UnlockScreen()
        {
            Enabled = true;
        }

        #endregion IWaitService

        #region IWindowView

        /// <summary>
        /// When SizeToWorkingArea is set, returns the parent form's working-area client size as is.
        /// Otherwise it takes the largest width and the largest height separately over the
        /// MinimumSize of each control directly on each page, then adds the view's chrome. For
        /// example, a page control of 500×300 in a 640×480 view with a 590×318 frame gives 550×462.
        /// If no control sets a minimum, Size.Empty is returned without chrome.
        /// </summary>
        Size IWindowView.MinimumViewSize
        {
            get
            {
                var size = Size.Empty;

                if (ViewModel.SizeToWorkingArea)
                {
                    size = ParentForm.IcGetClientSizeToWorkingArea();
                    return size;
                }
                else
                {
                    foreach (NavigationPageBase page in _navigationFrame.Pages)
                    {
                        foreach (var control in page.Controls)
                        {
                            if (control is Control c)
                            {
                                if (!c.MinimumSize.IsEmpty)
                                {
                                    size = new Size(
                                                Math.Max(size.Width, c.MinimumSize.Width),
                                                Math.Max(size.Height, c.MinimumSize.Height));
                                }
                            }
                        }
                    }
                }

                if (size.IsEmpty)
                {
                    return size;
                }

                return new Size(
                            size.Width + Width - _navigationFrame.Width,
                            size.Height + Height - _navigationFrame.Height);
            }
        }

        /// <summary>
        /// These window options are fixed: resizable and maximizable, no minimize button, and shown
        /// in the taskbar.
        /// </summary>
        bool IWindowView.AllowResizing
        {
            get
            {
                return true;
            }
        }

        bool IWindowView.AllowMinimize
        {
            get
            {
                return false;
            }
        }

        bool IWindowView.AllowMaximize
        {
            get
            {
                return true;
            }
        }

        bool IWindowView.ShowInTaskbar
        {
            get
            {
                return true;
            }
        }

        #endregion IWindowView

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///   true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container, which also disposes the binding source and the MVVM context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition3 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition4 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition5 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition7 = new DevExpress.XtraLayout.RowDefinition();
            this._waitSplashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._topDividerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._bottomDividerPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._completeSimpleButton = new Solletra.Win.Controls.SnDirectionalUltraFlatButton();
            this._nextSimpleButton = new Solletra.Win.Controls.SnDirectionalUltraFlatButton();
            this._backSimpleButton = new Solletra.Win.Controls.SnDirectionalUltraFlatButton();
            this._navigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
            this._stepPanelControl = new DevExpress.XtraEditors.PanelControl();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._navigationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._actionsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._backLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._completeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._nextLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._stepLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._bottomDividerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._topDividerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._descriptionSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._pageBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._topDividerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomDividerPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._navigationFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stepPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._navigationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._backLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._completeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nextLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._stepLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomDividerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._topDividerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pageBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _waitSplashScreenManager
            // 
            this._waitSplashScreenManager.ClosingDelay = 500;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._topDividerPanelControl);
            this._layoutControl.Controls.Add(this._bottomDividerPanelControl);
            this._layoutControl.Controls.Add(this._completeSimpleButton);
            this._layoutControl.Controls.Add(this._nextSimpleButton);
            this._layoutControl.Controls.Add(this._backSimpleButton);
            this._layoutControl.Controls.Add(this._navigationFrame);
            this._layoutControl.Controls.Add(this._stepPanelControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2270, 89, 711, 630);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(640, 480);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _topDividerPanelControl
            // 
            this._topDividerPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._topDividerPanelControl.Appearance.Options.UseBackColor = true;
            this._topDividerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._topDividerPanelControl.Location = new System.Drawing.Point(25, 100);
            this._topDividerPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._topDividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._topDividerPanelControl.Name = "_topDividerPanelControl";
            this._topDividerPanelControl.Size = new System.Drawing.Size(590, 1);
            this._topDividerPanelControl.TabIndex = 11;
            // 
            // _bottomDividerPanelControl
            // 
            this._bottomDividerPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._bottomDividerPanelControl.Appearance.Options.UseBackColor = true;
            this._bottomDividerPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottomDividerPanelControl.Location = new System.Drawing.Point(0, 419);
            this._bottomDividerPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._bottomDividerPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._bottomDividerPanelControl.Name = "_bottomDividerPanelControl";
            this._bottomDividerPanelControl.Size = new System.Drawing.Size(640, 1);
            this._bottomDividerPanelControl.TabIndex = 10;
            // 
            // _completeSimpleButton
            // 
            this._completeSimpleButton.AllowFocus = false;
            this._completeSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._completeSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._completeSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._completeSimpleButton.Appearance.Options.UseBackColor = true;
            this._completeSimpleButton.Appearance.Options.UseFont = true;
            this._completeSimpleButton.Appearance.Options.UseForeColor = true;
            this._completeSimpleButton.Appearance.Options.UseTextOptions = true;
            this._completeSimpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._completeSimpleButton.Direction = Solletra.Win.Controls.SnButtonDirection.Forward;
            this._completeSimpleButton.Location = new System.Drawing.Point(532, 432);
            this._completeSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._completeSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._completeSimpleButton.MinimumSize = new System.Drawing.Size(96, 35);
            this._completeSimpleButton.Name = "_completeSimpleButton";
            this._completeSimpleButton.Size = new System.Drawing.Size(96, 35);
            this._completeSimpleButton.TabIndex = 8;
            this._completeSimpleButton.Text = "&Complete";
            // 
            // _nextSimpleButton
            // 
            this._nextSimpleButton.AllowFocus = false;
            this._nextSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._nextSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._nextSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._nextSimpleButton.Appearance.Options.UseBackColor = true;
            this._nextSimpleButton.Appearance.Options.UseFont = true;
            this._nextSimpleButton.Appearance.Options.UseForeColor = true;
            this._nextSimpleButton.Appearance.Options.UseTextOptions = true;
            this._nextSimpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._nextSimpleButton.AutoWidthInLayoutControl = true;
            this._nextSimpleButton.Direction = Solletra.Win.Controls.SnButtonDirection.Forward;
            this._nextSimpleButton.Location = new System.Drawing.Point(532, 432);
            this._nextSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._nextSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._nextSimpleButton.MinimumSize = new System.Drawing.Size(96, 35);
            this._nextSimpleButton.Name = "_nextSimpleButton";
            this._nextSimpleButton.Size = new System.Drawing.Size(96, 35);
            this._nextSimpleButton.TabIndex = 7;
            this._nextSimpleButton.Text = "&Next";
            // 
            // _backSimpleButton
            // 
            this._backSimpleButton.AllowFocus = false;
            this._backSimpleButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._backSimpleButton.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._backSimpleButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._backSimpleButton.Appearance.Options.UseBackColor = true;
            this._backSimpleButton.Appearance.Options.UseFont = true;
            this._backSimpleButton.Appearance.Options.UseForeColor = true;
            this._backSimpleButton.Appearance.Options.UseTextOptions = true;
            this._backSimpleButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._backSimpleButton.AutoWidthInLayoutControl = true;
            this._backSimpleButton.Direction = Solletra.Win.Controls.SnButtonDirection.Backward;
            this._backSimpleButton.Location = new System.Drawing.Point(12, 432);
            this._backSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._backSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._backSimpleButton.MinimumSize = new System.Drawing.Size(96, 35);
            this._backSimpleButton.Name = "_backSimpleButton";
            this._backSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._backSimpleButton.Size = new System.Drawing.Size(96, 35);
            this._backSimpleButton.TabIndex = 6;
            this._backSimpleButton.Text = "&Back";
            // 
            // _navigationFrame
            // 
            this._navigationFrame.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.False;
            this._navigationFrame.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._navigationFrame.Appearance.Options.UseBackColor = true;
            this._navigationFrame.Location = new System.Drawing.Point(25, 101);
            this._navigationFrame.Name = "_navigationFrame";
            this._navigationFrame.SelectedPage = null;
            this._navigationFrame.Size = new System.Drawing.Size(590, 318);
            this._navigationFrame.TabIndex = 4;
            this._navigationFrame.Text = "navigationFrame1";
            this._navigationFrame.TransitionAnimationProperties.FrameInterval = 5000;
            // 
            // _stepPanelControl
            // 
            this._stepPanelControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._stepPanelControl.Appearance.Options.UseBackColor = true;
            this._stepPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._stepPanelControl.Location = new System.Drawing.Point(2, 422);
            this._stepPanelControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._stepPanelControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._stepPanelControl.Name = "_stepPanelControl";
            this._stepPanelControl.Size = new System.Drawing.Size(636, 56);
            this._stepPanelControl.TabIndex = 12;
            this._stepPanelControl.Paint += new System.Windows.Forms.PaintEventHandler(this._stepPanelControl_Paint);
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._navigationLayoutControlItem,
            this._actionsLayoutControlGroup,
            this._bottomDividerLayoutControlItem,
            this._topDividerLayoutControlItem,
            this._titleSimpleLabelItem,
            this._descriptionSimpleLabelItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 100D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 50D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition3.Height = 1D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition4.Height = 100D;
            rowDefinition4.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition5.Height = 1D;
            rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition6.Height = 60D;
            rowDefinition6.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6});
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _navigationLayoutControlItem
            // 
            this._navigationLayoutControlItem.Control = this._navigationFrame;
            this._navigationLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._navigationLayoutControlItem.Location = new System.Drawing.Point(0, 101);
            this._navigationLayoutControlItem.Name = "_navigationLayoutControlItem";
            this._navigationLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._navigationLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._navigationLayoutControlItem.Size = new System.Drawing.Size(640, 318);
            this._navigationLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
            this._navigationLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._navigationLayoutControlItem.TextVisible = false;
            // 
            // _actionsLayoutControlGroup
            // 
            this._actionsLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._actionsLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
            this._actionsLayoutControlGroup.GroupBordersVisible = false;
            this._actionsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._backLayoutControlItem,
            this._completeLayoutControlItem,
            this._nextLayoutControlItem,
            this._stepLayoutControlItem});
            this._actionsLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._actionsLayoutControlGroup.Location = new System.Drawing.Point(0, 420);
            this._actionsLayoutControlGroup.Name = "_actionsLayoutControlGroup";
            this._actionsLayoutControlGroup.OptionsTableLayoutGroup.AutoSizeDefaultDefinitionLength = 1;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition2.Width = 110D;
            columnDefinition3.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition3.Width = 100D;
            columnDefinition4.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition4.Width = 243D;
            columnDefinition5.SizeType = System.Windows.Forms.SizeType.AutoSize;
            columnDefinition5.Width = 110D;
            this._actionsLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition2,
            columnDefinition3,
            columnDefinition4,
            columnDefinition5});
            rowDefinition7.Height = 60D;
            rowDefinition7.SizeType = System.Windows.Forms.SizeType.AutoSize;
            this._actionsLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition7});
            this._actionsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 5;
            this._actionsLayoutControlGroup.Size = new System.Drawing.Size(640, 60);
            // 
            // _backLayoutControlItem
            // 
            this._backLayoutControlItem.Control = this._backSimpleButton;
            this._backLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._backLayoutControlItem.FillControlToClientArea = false;
            this._backLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._backLayoutControlItem.MaxSize = new System.Drawing.Size(110, 60);
            this._backLayoutControlItem.MinSize = new System.Drawing.Size(110, 60);
            this._backLayoutControlItem.Name = "_backLayoutControlItem";
            this._backLayoutControlItem.Size = new System.Drawing.Size(110, 60);
            this._backLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._backLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this._backLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._backLayoutControlItem.TextVisible = false;
            // 
            // _completeLayoutControlItem
            // 
            this._completeLayoutControlItem.Control = this._completeSimpleButton;
            this._completeLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this._completeLayoutControlItem.FillControlToClientArea = false;
            this._completeLayoutControlItem.Location = new System.Drawing.Point(530, 0);
            this._completeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 60);
            this._completeLayoutControlItem.MinSize = new System.Drawing.Size(110, 60);
            this._completeLayoutControlItem.Name = "_completeLayoutControlItem";
            this._completeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._completeLayoutControlItem.Size = new System.Drawing.Size(110, 60);
            this._completeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._completeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this._completeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._completeLayoutControlItem.TextVisible = false;
            // 
            // _nextLayoutControlItem
            // 
            this._nextLayoutControlItem.Control = this._nextSimpleButton;
            this._nextLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this._nextLayoutControlItem.FillControlToClientArea = false;
            this._nextLayoutControlItem.Location = new System.Drawing.Point(530, 0);
            this._nextLayoutControlItem.MaxSize = new System.Drawing.Size(110, 60);
            this._nextLayoutControlItem.MinSize = new System.Drawing.Size(110, 60);
            this._nextLayoutControlItem.Name = "_nextLayoutControlItem";
            this._nextLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 3;
            this._nextLayoutControlItem.Size = new System.Drawing.Size(110, 60);
            this._nextLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._nextLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 10, 0, 0);
            this._nextLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._nextLayoutControlItem.TextVisible = false;
            // 
            // _stepLayoutControlItem
            // 
            this._stepLayoutControlItem.Control = this._stepPanelControl;
            this._stepLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._stepLayoutControlItem.Name = "_stepLayoutControlItem";
            this._stepLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 4;
            this._stepLayoutControlItem.Size = new System.Drawing.Size(640, 60);
            this._stepLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._stepLayoutControlItem.TextVisible = false;
            // 
            // _bottomDividerLayoutControlItem
            // 
            this._bottomDividerLayoutControlItem.Control = this._bottomDividerPanelControl;
            this._bottomDividerLayoutControlItem.Location = new System.Drawing.Point(0, 419);
            this._bottomDividerLayoutControlItem.Name = "_bottomDividerLayoutControlItem";
            this._bottomDividerLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
            this._bottomDividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._bottomDividerLayoutControlItem.Size = new System.Drawing.Size(640, 1);
            this._bottomDividerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._bottomDividerLayoutControlItem.TextVisible = false;
            // 
            // _topDividerLayoutControlItem
            // 
            this._topDividerLayoutControlItem.Control = this._topDividerPanelControl;
            this._topDividerLayoutControlItem.Location = new System.Drawing.Point(0, 100);
            this._topDividerLayoutControlItem.Name = "_topDividerLayoutControlItem";
            this._topDividerLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._topDividerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._topDividerLayoutControlItem.Size = new System.Drawing.Size(640, 1);
            this._topDividerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
            this._topDividerLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._topDividerLayoutControlItem.TextVisible = false;
            // 
            // _titleSimpleLabelItem
            // 
            this._titleSimpleLabelItem.AllowHotTrack = false;
            this._titleSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
            this._titleSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._titleSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._titleSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._titleSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
            this._titleSimpleLabelItem.Name = "_titleSimpleLabelItem";
            this._titleSimpleLabelItem.Size = new System.Drawing.Size(640, 50);
            this._titleSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
            this._titleSimpleLabelItem.Text = "{Title set in code}";
            this._titleSimpleLabelItem.TextSize = new System.Drawing.Size(270, 37);
            // 
            // _descriptionSimpleLabelItem
            // 
            this._descriptionSimpleLabelItem.AllowHotTrack = false;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
            this._descriptionSimpleLabelItem.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
            this._descriptionSimpleLabelItem.AppearanceItemCaption.Options.UseForeColor = true;
            this._descriptionSimpleLabelItem.Location = new System.Drawing.Point(0, 50);
            this._descriptionSimpleLabelItem.Name = "_descriptionSimpleLabelItem";
            this._descriptionSimpleLabelItem.OptionsTableLayoutItem.RowIndex = 1;
            this._descriptionSimpleLabelItem.Size = new System.Drawing.Size(640, 50);
            this._descriptionSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(25, 25, 0, 0);
            this._descriptionSimpleLabelItem.Text = "{Description set in code}";
            this._descriptionSimpleLabelItem.TextSize = new System.Drawing.Size(270, 18);
            // 
            // _pageBindingSource
            // 
            this._pageBindingSource.DataSource = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.WizardPageViewModel);
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Common.WizardViewModel);
            // 
            // WizardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.Controls.Add(this._layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.LookAndFeel.UseWindowsXPTheme = true;
            this.Name = "WizardView";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._topDividerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomDividerPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._navigationFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stepPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._navigationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionsLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._backLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._completeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nextLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._stepLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottomDividerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._topDividerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._descriptionSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pageBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}
