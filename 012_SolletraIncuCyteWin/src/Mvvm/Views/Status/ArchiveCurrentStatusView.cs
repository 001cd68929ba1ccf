/*
 * Shows the status of analysis jobs in a grid under a toolbar with refresh, delete and
 * pause/resume buttons. The constructor styles the controls, wires control events, takes the
 * CurrentStatusViewModel from the MVVM context, registers the view as a service and binds
 * view-model triggers and the pause/resume command. Grid events push selection and row count into
 * the view model, and view-model property triggers call back into UpdateButtons or RefreshView. A
 * thread-pool timer refreshes the grid every 20 seconds while the view is loaded or active. Each
 * tick is marshalled to the UI thread, and the timer is stopped on deactivation and disposal.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Models.Status;
using Solletra.Win;
using Solletra.Win.Controls;
using System.Windows.Forms;
using System.Drawing;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.Mvvm.Services;
using TimerCallback = System.Threading.TimerCallback;
using Timer = System.Threading.Timer;
using Solletra.IncuCyte.Win.Jobs.Statusing;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{

    /// <summary>
    /// A view meant to show a consolidated view of imaging and analysis status
    /// </summary>
    [ViewType("Status.ArchiveCurrentStatus")]
    public class ArchiveCurrentStatusView : ArchiveCurrentStatusViewBase, IStatusViewService
    {
        /// <summary>
        /// Resolved by the key "Main" at the end of the constructor. Only RefreshWithWaitIndicator
        /// uses it, to lock the screen and show a busy indicator.
        /// </summary>
        private IWaitService _waitService;
        /// <summary>
        /// 20000 ms is 20 seconds, used as the period between automatic refreshes.
        /// </summary>
        private const int TimerIntervalMilliseconds = 20000;
        /// <summary>
        /// Null means no timer is running. StartStatusTimer creates one only when this is null, and
        /// StopStatusTimer disposes it and sets it back to null. Its callbacks run on a thread-pool
        /// thread, not the UI thread.
        /// </summary>
        private Timer _statusTimer;
        /// <summary>
        /// Owns mvvmContext and is disposed in Dispose when managed resources are released.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.MVVM.MVVMContext mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private System.Windows.Forms.Label _analysisHeaderLabel;
        private Solletra.IncuCyte.Win.Jobs.Statusing.AlysJobStatusControl _analysisStatusGrid;
        private DevExpress.XtraLayout.LayoutControlItem _analysisStatusGridLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _analysisLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _analysisHeaderLayoutControlItem;
        private DevExpress.XtraEditors.PanelControl _headerPnl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton _refreshButton;
        private System.Windows.Forms.Panel panel1;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _deleteButton;
        private System.Windows.Forms.Panel panel2;
        private Solletra.Win.Controls.SnClickableUltraFlatButton _pauseResumeButton;
        private DevExpress.XtraLayout.LayoutControlItem _headerPanelLayoutControlItem;

        /// <summary>
        /// Create a new instance of <see cref="ArchiveCurrentStatusView"/>.
        /// </summary>
        public ArchiveCurrentStatusView()
        {
            InitializeStyles();
            InitializeEventing();

            // Setup view model
            //  - get the container's view model
            //  - register the service
            //  - setup bindings
            ViewModel = mvvmContext.GetViewModel<CurrentStatusViewModel>();
            // Exposes this view's IStatusViewService members, such as the column chooser, refresh
            // and delete methods, to the view model through the MVVM context.
            mvvmContext.RegisterService(this);
            var fluentApi = mvvmContext.OfType<CurrentStatusViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);

            _waitService = ServiceContainer.Default.GetRequiredService<IWaitService>("Main");
        }

        /// <summary>
        /// Configure the styling of the view.
        /// </summary>
        private void InitializeStyles()
        {
            // Style everything the same.
            _layoutControl.ApplyStandardLookAndFeel();
         
            _analysisHeaderLabel.ApplyMenuLookAndFeel();
       
            _analysisLayoutControlGroup.ApplyStandardLookAndFeel();
 
            _analysisStatusGrid.ShowFindOptions = false;

            // Style buttons
            InitializeDirectionButton(_pauseResumeButton);
            // The delete button differs from pause/resume only in its normal text colour,
            // Firebrick instead of White.
            InitializeRedButton(_deleteButton);
            
        }

       /// <summary>
       /// Refreshes at once without the wait indicator, then starts the timer. The timer is due
       /// immediately, so its first tick queues a second refresh right away. If the timer already
       /// exists, StartStatusTimer does nothing.
       /// </summary>
       protected override void OnActivateView()
        {
            base.OnActivateView();
            RefreshView();
            StartStatusTimer();
        }

        /// <summary>
        /// Disposes the timer so a hidden view stops refreshing in the background; the next
        /// activation creates a fresh timer.
        /// </summary>
        protected override void OnDeactivateView()
        {
            base.OnDeactivateView();
            StopStatusTimer();
        }

        /// <summary>
        /// Setup event handling.
        /// </summary>
        private void InitializeEventing()
        {
            // Wire up buttons
            _refreshButton.Click += RefreshArchiveJobsButtonClick;

            // Grids
            _analysisStatusGrid.FocusedRowChanged += AnalysisGridSelectionChanged;
            // Keeps ViewModel.JobCountInQueue equal to the grid's current row count.
            _analysisStatusGrid.NumberOfRowsChanged += AnalysisGridRowCountChanged;
            // Routes through the (object, EventArgs) overload to the public parameterless
            // DeleteSelectedAnalysisJob, which is also reachable through IStatusViewService.
            _deleteButton.Click += DeleteSelectedAnalysisJob;
        }

        /// <summary>
        /// Fires when the selection changes in the analysis grid.
        /// </summary>
        /// <param name="hasItemSelected"></param>
        private void AnalysisGridSelectionChanged(bool hasItemSelected)
        {
            // Update the state in the view model that the analysis job selection changed
            ViewModel.IsArchiveJobSelected = hasItemSelected;
        }

        private void AnalysisGridRowCountChanged(int jobCount)
        {
            ViewModel.JobCountInQueue = jobCount;
        }

        private void RefreshArchiveJobsButtonClick(object sender, EventArgs e)
        {
            RefreshWithWaitIndicator();
        }

        /// <summary>
        /// initialLoad is true only from the Load handler. In that case the grid's data context is
        /// loaded once from ViewModel.StatusApi before the first refresh, and the timer is started
        /// afterwards. The finally block unlocks the screen, hides the indicator and updates the
        /// buttons even when loading throws. The exception still propagates to the caller.
        /// </summary>
        private void RefreshWithWaitIndicator(bool initialLoad = false)
        {
            try
            {
                _waitService.LockScreen();
                _waitService.ShowIndicator("Loading Device Status...");
                if (initialLoad)
                {
                    // Must run before RefreshGridAndViewModel so the grid has a source to read
                    // from.
                    _analysisStatusGrid.LoadContext(ViewModel.StatusApi.AlysJobStatusApi());
                }
                RefreshGridAndViewModel();
                if (initialLoad)
                {
                    // The null check in StartStatusTimer keeps this call and the one in
                    // OnActivateView from creating two timers.
                    StartStatusTimer();
                }
            }
            finally
            {
                _waitService.UnlockScreen();
                _waitService.HideIndicator();
                UpdateButtons();
            }
        }

        /// <summary>
        /// Used by activation, timer ticks, non-null status results and deletion; it skips the wait
        /// service so the screen does not blink every 20 seconds.
        /// </summary>
        private void RefreshView()
        {
            // Do not activate wait indicator since the automatic refresh will cause the screen to blink too often
            RefreshGridAndViewModel();
            UpdateButtons();
        }

        private void RefreshGridAndViewModel()
        {
            // Reloads first, so the grid's ItemIsSelected reflects the new rows before it is
            // copied into the view model. Only then is the view model's resume/pause state
            // recomputed.
            _analysisStatusGrid.RefreshData();

            // Since the grid's selection may have changed as a result of a refresh, make sure 
            // our view model's state matches the grid's selection state.
            AnalysisGridSelectionChanged(_analysisStatusGrid.ItemIsSelected);

            // Update resume/pause state
            ViewModel.UpdateResumePauseState();
        }

        private void DeleteSelectedAnalysisJob(object sender, EventArgs e)
        {
            DeleteSelectedAnalysisJob();
        }
        /// <summary>
        /// Initialize binding of the view model.
        /// </summary>
        private void InitializeBindings(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            // Monitor the processing state so we can update the play/pause button if the state changes
            fluentApi.SetTrigger(vm => vm.ArchiveProcessingState, s =>
            {
                // Any change to the processing state redraws the pause/resume image, tooltip and
                // enabled flags.
                UpdateButtons();
            });

            // Monitor the grid selection state. If it changes, update our play/pause state.
            fluentApi.SetTrigger(vm => vm.IsArchiveJobSelected, s =>
            {
                // Grid selection flows grid → AnalysisGridSelectionChanged → IsArchiveJobSelected
                // → this trigger → UpdateButtons, which enables or disables delete.
                UpdateButtons();
            });

            // Monitor for a change in status. This occurs when the auto-timer refreshes the view.
            fluentApi.SetTrigger(vm => vm.StatusResult, OnStatusResultChanged);
        }

        /// <summary>
        /// A null StatusResult returns without refreshing. Any other result reloads the grid and
        /// buttons.
        /// </summary>
        private void OnStatusResultChanged(DeviceStatusResult statusResult)
        {
            // Ignore if there is no result
            if (statusResult == null)
            {
                return;
            }

            // Update the Play/Pause button now, since this method can be called when an automatic refresh occurs.
            RefreshView();
        }
        /// <summary>
        /// Transparent background with white text, dim gray when disabled and the application blue
        /// on hover.
        /// </summary>
        private void InitializeDirectionButton(SnClickableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;
            button.Appearance.BackColor = Color.Transparent;
            button.Appearance.Font = SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = Color.White;
            button.AppearanceDisabled.ForeColor = Color.DimGray;
            button.AppearanceHovered.ForeColor = SolletraConstants.S3GuiBlue;
         
        }
        private void InitializeRedButton(SnClickableUltraFlatButton button)
        {
            button.UseDefinedAppearances = true;
            button.Appearance.BackColor = Color.Transparent;
            button.Appearance.Font = SolletraWinConstants.Button.Font;
            button.Appearance.ForeColor = Color.Firebrick;
            button.AppearanceDisabled.ForeColor = Color.DimGray;
            button.AppearanceHovered.ForeColor = SolletraConstants.S3GuiBlue;
        }



        /// <summary>
        /// Update the state of the button panel buttons.
        /// </summary>
        private void UpdateButtons()
        {
            // The image and tooltip both depend only on ArchiveProcessingState. Processing gives
            // Stop and "Stop All"; every other state gives RightArrow and "Resume All".
            _pauseResumeButton.ImageOptions.Image = GetPlayPauseButtonImage();
            _pauseResumeButton.ToolTip = GetPlayPauseButtonTooltip();

            // Enabled comes from separate view-model flags, not from the image: delete needs a
            // selected job, and pause/resume needs IsResumePauseAvailable.
            _pauseResumeButton.Enabled = ViewModel.IsResumePauseAvailable;
            _deleteButton.Enabled = ViewModel.IsArchiveJobSelected;
        }

        /// <summary>
        /// Determine image for the play/pause button
        /// </summary>
        /// <returns></returns>
        private Image GetPlayPauseButtonImage()
        {
            // For example, while jobs are Processing the button shows Stop, so clicking it runs
            // ToggleResumePauseJobProcessing to halt them.
            if (ViewModel.ArchiveProcessingState == AnalysisProcessingState.Processing)
            {
                return Properties.Resources.Stop;
            }

            return Properties.Resources.RightArrow;
        }

        /// <summary>
        /// Determine tool tip of the play/pause button
        /// </summary>
        /// <returns></returns>
        private string GetPlayPauseButtonTooltip()
        {
            if (ViewModel.ArchiveProcessingState == AnalysisProcessingState.Processing)
            {
                return "Stop All";
            }

            return "Resume All";
        }

        /// <summary>
        /// Bind commands to our controls.
        /// </summary>
        private void BindCommands(MVVMContextFluentAPI<CurrentStatusViewModel> fluentApi)
        {
            // Clicking the pause/resume button runs ToggleResumePauseJobProcessing on the view
            // model.
            fluentApi.BindCommand(_pauseResumeButton, vm => vm.ToggleResumePauseJobProcessing());
        }

        /// <summary>
        /// Fires when the view loads.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurrentStatusView_Load(object sender, EventArgs e)
        {
            // Wired to Load in InitializeComponent; this is the only caller that passes true.
            RefreshWithWaitIndicator(true);
        }

        private void StartStatusTimer()
        {
            if (_statusTimer == null)
            {
                //only new the timer if it doesnt exist
                TimerCallback cb = new TimerCallback(StatusTimer_Tick);
                // A due time of 0 makes the first callback fire immediately, then one every 20
                // seconds. The Change call on the next line applies the same schedule again.
                _statusTimer = new Timer(cb, null, 0, TimerIntervalMilliseconds);
                _statusTimer.Change(0, TimerIntervalMilliseconds);
            }
        }

        private void StopStatusTimer()
        {
            if (_statusTimer != null)
            {
                // Change(-1, -1) stops further callbacks before Dispose. A callback already
                // running may still finish, which is why StatusTimer_Tick checks the control's
                // state.
                _statusTimer.Change(-1, -1);
                _statusTimer.Dispose();
                _statusTimer = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It returns early when the control is disposed, being
        /// disposed or has no window handle, because BeginInvoke needs a live handle. The two
        /// caught exceptions cover the control being torn down between that check and BeginInvoke.
        /// BeginInvoke queues RefreshView without blocking the timer thread.
        /// </summary>
        private void StatusTimer_Tick(object state)
        {
            if (IsDisposed || Disposing || !IsHandleCreated)
            {
                return;
            }
            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new InvokeDelegate(RefreshView));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
                return;
            }

            // Reached only when the callback is already on the UI thread.
            RefreshView();
        }

        /// <summary>
        /// Part of IStatusViewService: true shows the grid's column chooser and false hides it.
        /// </summary>
        public void UpdateColumnChooserVisibility(bool visible)
        {
            if (visible)
            {
                ShowColumnChoosers();
            }
            else
            {
                HideColumnChoosers();
            }
        }

        public void ShowColumnChoosers()
        {
            _analysisStatusGrid.ShowColumnChooser();
        }

        public void HideColumnChoosers()
        {
            _analysisStatusGrid.HideColumnChooser();
        }

        /// <summary>
        /// Reloads the grid and syncs the view model without touching the buttons or the wait
        /// service.
        /// </summary>
        public void RefreshAnalysisJobs()
        {
            // Left as an option if more responsive analysis grid is needed
            // The one time caused load can be moved to where RefreshWithWaitIndicator is invoked
            RefreshGridAndViewModel();
        }

        /// <summary>
        /// Delete the selected analysis job
        /// </summary>
        public void DeleteSelectedAnalysisJob()
        {
            // Afterwards RefreshView reloads the grid, syncs selection into the view model and
            // updates both buttons.
            _analysisStatusGrid.DeleteSelectedJob();
            RefreshView();
        }

        public void RefreshArchiveJobs() { }
        public void DeleteSelectedArchiveJob() { }

        #region UI designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Stops the timer only on the disposing path so no callback runs on a disposed
            // control; components are released next, then the base class.
            if (disposing)
            {
                StopStatusTimer();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialize component.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
            DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._headerPnl = new DevExpress.XtraEditors.PanelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._refreshButton = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this._deleteButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this._pauseResumeButton = new Solletra.Win.Controls.SnClickableUltraFlatButton();
            this._analysisStatusGrid = new Solletra.IncuCyte.Win.Jobs.Statusing.AlysJobStatusControl();
            this._analysisHeaderLabel = new System.Windows.Forms.Label();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._analysisLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._analysisStatusGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisHeaderLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._headerPanelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._headerPnl)).BeginInit();
            this._headerPnl.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._headerPanelLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _layoutControl
            // 
            this._layoutControl.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this._layoutControl.Controls.Add(this._headerPnl);
            this._layoutControl.Controls.Add(this._analysisStatusGrid);
            this._layoutControl.Controls.Add(this._analysisHeaderLabel);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(401, 185, 624, 643);
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1128, 820);
            this._layoutControl.TabIndex = 33;
            this._layoutControl.Text = "layoutControl2";
            // 
            // _headerPnl
            // 
            this._headerPnl.Appearance.BackColor = System.Drawing.Color.FromArgb(60, 66, 69);
            this._headerPnl.Appearance.Options.UseBackColor = true;
            this._headerPnl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._headerPnl.Controls.Add(this.flowLayoutPanel1);
            this._headerPnl.Location = new System.Drawing.Point(0, 0);
            this._headerPnl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._headerPnl.LookAndFeel.UseDefaultLookAndFeel = false;
            this._headerPnl.Name = "_headerPnl";
            this._headerPnl.Size = new System.Drawing.Size(1128, 50);
            this._headerPnl.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._refreshButton);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this._deleteButton);
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this._pauseResumeButton);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(312, 39);
            this.flowLayoutPanel1.TabIndex = 32;
            // 
            // _refreshButton
            // 
            this._refreshButton.AllowFocus = false;
            this._refreshButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._refreshButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._refreshButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._refreshButton.Appearance.Options.UseBackColor = true;
            this._refreshButton.Appearance.Options.UseForeColor = true;
            this._refreshButton.AutoWidthInLayoutControl = true;
            this._refreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._refreshButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this._refreshButton.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._refreshButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Refresh_24x24;
            this._refreshButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._refreshButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._refreshButton.Location = new System.Drawing.Point(3, 3);
            this._refreshButton.Name = "_refreshButton";
            this._refreshButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._refreshButton.Size = new System.Drawing.Size(36, 32);
            this._refreshButton.TabIndex = 22;
            this._refreshButton.ToolTip = "Refresh analysis status";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(45, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 32);
            this.panel1.TabIndex = 31;
            // 
            // _deleteButton
            // 
            this._deleteButton.AllowFocus = false;
            this._deleteButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._deleteButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._deleteButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._deleteButton.Appearance.Options.UseBackColor = true;
            this._deleteButton.Appearance.Options.UseForeColor = true;
            this._deleteButton.AutoWidthInLayoutControl = true;
            this._deleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._deleteButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this._deleteButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._deleteButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this._deleteButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._deleteButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._deleteButton.Location = new System.Drawing.Point(52, 3);
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._deleteButton.Size = new System.Drawing.Size(40, 32);
            this._deleteButton.TabIndex = 26;
            this._deleteButton.ToolTip = "Delete the selected analysis job";
            this._deleteButton.UseDefinedAppearances = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(98, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 32);
            this.panel2.TabIndex = 32;
            // 
            // _pauseResumeButton
            // 
            this._pauseResumeButton.AllowFocus = false;
            this._pauseResumeButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._pauseResumeButton.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._pauseResumeButton.Appearance.ForeColor = System.Drawing.Color.White;
            this._pauseResumeButton.Appearance.Options.UseBackColor = true;
            this._pauseResumeButton.Appearance.Options.UseForeColor = true;
            this._pauseResumeButton.AppearanceDisabled.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this._pauseResumeButton.AppearanceDisabled.Options.UseForeColor = true;
            this._pauseResumeButton.AutoWidthInLayoutControl = true;
            this._pauseResumeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._pauseResumeButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this._pauseResumeButton.Enabled = false;
            this._pauseResumeButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.RightArrow;
            this._pauseResumeButton.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this._pauseResumeButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._pauseResumeButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._pauseResumeButton.Location = new System.Drawing.Point(105, 3);
            this._pauseResumeButton.Name = "_pauseResumeButton";
            this._pauseResumeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._pauseResumeButton.Size = new System.Drawing.Size(40, 32);
            this._pauseResumeButton.TabIndex = 27;
            this._pauseResumeButton.UseDefinedAppearances = true;
            // 
            // _analysisStatusGrid
            // 
            this._analysisStatusGrid.Appearance.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this._analysisStatusGrid.Appearance.Options.UseBackColor = true;
            this._analysisStatusGrid.AutoRefreshEnabled = false;
            this._analysisStatusGrid.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._analysisStatusGrid.Location = new System.Drawing.Point(3, 88);
            this._analysisStatusGrid.Margin = new System.Windows.Forms.Padding(0);
            this._analysisStatusGrid.Name = "_analysisStatusGrid";
            this._analysisStatusGrid.Padding = new System.Windows.Forms.Padding(20);
            this._analysisStatusGrid.ShowFindOptions = false;
            this._analysisStatusGrid.Size = new System.Drawing.Size(1122, 689);
            this._analysisStatusGrid.TabIndex = 8;
            // 
            // _analysisHeaderLabel
            // 
            this._analysisHeaderLabel.Location = new System.Drawing.Point(2, 52);
            this._analysisHeaderLabel.Margin = new System.Windows.Forms.Padding(0);
            this._analysisHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            this._analysisHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            this._analysisHeaderLabel.Name = "_analysisHeaderLabel";
            this._analysisHeaderLabel.Size = new System.Drawing.Size(1124, 36);
            this._analysisHeaderLabel.TabIndex = 5;
            this._analysisHeaderLabel.Text = "Analysis";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analysisLayoutControlGroup,
            this._headerPanelLayoutControlItem});
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition1.Width = 50D;
            columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            columnDefinition2.Width = 50D;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
            rowDefinition1.Height = 50D;
            rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
            rowDefinition2.Height = 100D;
            rowDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
            rowDefinition3.Height = 40D;
            rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3});
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1128, 820);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _analysisLayoutControlGroup
            // 
            this._analysisLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analysisStatusGridLayoutControlItem,
            this._analysisHeaderLayoutControlItem});
            this._analysisLayoutControlGroup.Location = new System.Drawing.Point(0, 50);
            this._analysisLayoutControlGroup.Name = "_analysisLayoutControlGroup";
            this._analysisLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 2;
            this._analysisLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
            this._analysisLayoutControlGroup.Size = new System.Drawing.Size(1128, 730);
            this._analysisLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._analysisLayoutControlGroup.TextVisible = false;
            // 
            // _analysisStatusGridLayoutControlItem
            // 
            this._analysisStatusGridLayoutControlItem.Control = this._analysisStatusGrid;
            this._analysisStatusGridLayoutControlItem.Location = new System.Drawing.Point(0, 35);
            this._analysisStatusGridLayoutControlItem.Name = "_analysisStatusGridLayoutControlItem";
            this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisStatusGridLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
            this._analysisStatusGridLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._analysisStatusGridLayoutControlItem.Size = new System.Drawing.Size(1122, 689);
            this._analysisStatusGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisStatusGridLayoutControlItem.TextVisible = false;
            // 
            // _analysisHeaderLayoutControlItem
            // 
            this._analysisHeaderLayoutControlItem.Control = this._analysisHeaderLabel;
            this._analysisHeaderLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._analysisHeaderLayoutControlItem.Name = "_analysisHeaderLayoutControlItem";
            this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
            this._analysisHeaderLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
            this._analysisHeaderLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(-1, -1, -1, 0);
            this._analysisHeaderLayoutControlItem.Size = new System.Drawing.Size(1122, 35);
            this._analysisHeaderLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisHeaderLayoutControlItem.TextVisible = false;
            // 
            // _headerPanelLayoutControlItem
            // 
            this._headerPanelLayoutControlItem.Control = this._headerPnl;
            this._headerPanelLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._headerPanelLayoutControlItem.Name = "_headerPanelLayoutControlItem";
            this._headerPanelLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
            this._headerPanelLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._headerPanelLayoutControlItem.Size = new System.Drawing.Size(1128, 50);
            this._headerPanelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._headerPanelLayoutControlItem.TextVisible = false;
            // 
            // mvvmContext
            // 
            this.mvvmContext.ContainerControl = this;
            this.mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Status.CurrentStatusViewModel);
            // 
            // ArchiveCurrentStatusView
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._layoutControl);           
            this.Margin = new System.Windows.Forms.Padding(0);            this.Name = "ArchiveCurrentStatusView";
            this.Size = new System.Drawing.Size(1128, 820);
            this.Load += new System.EventHandler(this.CurrentStatusView_Load);
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._headerPnl)).EndInit();
            this._headerPnl.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisStatusGridLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisHeaderLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._headerPanelLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Parameterless delegate that BeginInvoke uses to run RefreshView on the UI thread.
        /// </summary>
        public delegate void InvokeDelegate();
    }
}
