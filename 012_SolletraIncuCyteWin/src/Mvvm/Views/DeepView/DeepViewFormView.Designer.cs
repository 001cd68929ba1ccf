using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using Solletra.IncuCyte.Win;
using Solletra.IncuCyte.Win.VesselViewing;
using DevExpress.XtraSplashScreen;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView 
{
    /// <summary>
    /// Represents the DeepViewForm view.
    /// </summary>
    [ViewType("DeepView.DeepViewForm")]
    public partial class DeepViewFormView : DeepViewFormViewBase, Solletra.Mvvm.Services.IWaitService, Solletra.Mvvm.Services.IWindowView, Solletra.IncuCyte.Client.Mvvm.Services.DeepView.IDeepViewFormService
    {
        private System.ComponentModel.IContainer components;
        private MVVMContext _mvvmContext;
        private ScrollableDvControlFormControl scrollableDvControlFormControl1;
        private SplashScreenManager _splashScreenManager;

        /// <summary>
        /// Initializes a new instance of the DeepViewForm view.
        /// </summary>
        public DeepViewFormView() 
        {
            InitializeEventing();
            
            ViewModel = _mvvmContext.GetViewModel<DeepViewFormViewModel>();
            _mvvmContext.RegisterService(this);
            MVVMContextFluentAPI<DeepViewFormViewModel> fluentApi = _mvvmContext.OfType<DeepViewFormViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeEventing() 
        {
            Load += OnLoaded;
        }

        private void InitializeBindings(MVVMContextFluentAPI<DeepViewFormViewModel> fluentApi) 
        {
        }

        private void BindCommands(MVVMContextFluentAPI<DeepViewFormViewModel> fluentApi) 
        {
        }

        protected override void OnActivateView()
        {
            base.OnActivateView();

            var api = ViewModel.Api;
            var dataFetcher = new Solletra.IncuCyte.Drawing.DeepView.DvDataFetcher(api.DeepViewImageProviderApi());
            var scanPatternSet = api.DeepViewImageProviderApi().GetScannedScanPatterns(ViewModel.VesselID);
            var firstScanned = api.ImageSiteNavigationAndImageDetailsApi().ImageSiteNavigatorApi().VesselFirstScannedAt(ViewModel.VesselID);
            scrollableDvControlFormControl1
                .LoadContext(
                    ViewModel.VesselID,
                    dataFetcher,
                    scanPatternSet,
                    firstScanned,
                    api,
                    new Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes.DvStandardMode(),
                logProviderButtonAvailability:true,
                    job: ViewModel.Job, initialScan: ViewModel.InitialScan);
            ViewModel.InitialScan = null;
            ViewModel.VesselName = scrollableDvControlFormControl1.UiState.ScanVessel.Documentation().Label;
        }

        private void OnLoaded(object sender, EventArgs e)
        {
            var parentForm = FindForm();
            parentForm.Text = ViewModel.Title;
            parentForm.IcSizeToWorkingArea();
            parentForm.Activated += OnFormActivated;
            parentForm.FormClosing += OnFormClosing;
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            if (ViewModel.InitialScan != null)
            {
                scrollableDvControlFormControl1.GoToScanTime(ViewModel.InitialScan);
                ViewModel.InitialScan = null;
            }

            if (ViewModel.InitialSwell != null)
            {
                scrollableDvControlFormControl1.DvControl.CenterOnWell(ViewModel.InitialSwell, true);
                ViewModel.InitialSwell = null;
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (ViewModel.IgnoreUnsavedChangesOnClose)
            {
                return;
            }

            if (scrollableDvControlFormControl1.UiState.HasUnsavedUnmixChanges && !DevExpress.Mvvm.ServiceContainerExtensions.GetRequiredService<Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IVesselViewMessageService>(DevExpress.Mvvm.ServiceContainer.Default).ConfirmLoseUnmixingChanges(this))
            {
                e.Cancel = true;
            }
        }

        #region IWindowView

        /// <doc name="IWindowView.MinimumViewSize">
        /// <summary>
        /// Gets a value that specifies the minimum size of the View.
        /// </summary>
        /// <value>A <see cref="System.Drawing.Size"/> value that specifies the minimum View size.</value>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.MinimumViewSize">Solletra.Mvvm.Services.IWindowView.MinimumViewSize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowResizing">Solletra.Mvvm.Services.IWindowView.AllowResizing Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMinimize">Solletra.Mvvm.Services.IWindowView.AllowMinimize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMaximize">Solletra.Mvvm.Services.IWindowView.AllowMaximize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.ShowInTaskbar">Solletra.Mvvm.Services.IWindowView.ShowInTaskbar Property</seealso>
        /// </doc>
        System.Drawing.Size Solletra.Mvvm.Services.IWindowView.MinimumViewSize
        {
            get
            {
                return IncuCyteWinConstants.MinScreenSize;
            }
        }

        /// <doc name="IWindowView.AllowResizing">
        /// <summary>
        /// Specifies whether the user can change the size of the View.
        /// </summary>
        /// <value>True, to allow resizing; False otherwise.</value>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.MinimumViewSize">Solletra.Mvvm.Services.IWindowView.MinimumViewSize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowResizing">Solletra.Mvvm.Services.IWindowView.AllowResizing Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMinimize">Solletra.Mvvm.Services.IWindowView.AllowMinimize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMaximize">Solletra.Mvvm.Services.IWindowView.AllowMaximize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.ShowInTaskbar">Solletra.Mvvm.Services.IWindowView.ShowInTaskbar Property</seealso>
        /// </doc>
        bool Solletra.Mvvm.Services.IWindowView.AllowResizing
        {
            get
            {
                return true;
            }
        }

        /// <doc name="IWindowView.AllowMinimize">
        /// <summary>
        /// Specifies whether the user can minimize the View or not. 
        /// </summary>
        /// <value>True, to allow minimizing; False otherwise.</value>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.MinimumViewSize">Solletra.Mvvm.Services.IWindowView.MinimumViewSize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowResizing">Solletra.Mvvm.Services.IWindowView.AllowResizing Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMinimize">Solletra.Mvvm.Services.IWindowView.AllowMinimize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMaximize">Solletra.Mvvm.Services.IWindowView.AllowMaximize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.ShowInTaskbar">Solletra.Mvvm.Services.IWindowView.ShowInTaskbar Property</seealso>
        /// </doc>
        bool Solletra.Mvvm.Services.IWindowView.AllowMinimize
        {
            get
            {
                return true;
            }
        }

        /// <doc name="IWindowView.AllowMaximize">
        /// <summary>
        /// Specifies whether the user can maximize the View or not. 
        /// </summary>
        /// <value>True, to allow maximizing; False otherwise.</value>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.MinimumViewSize">Solletra.Mvvm.Services.IWindowView.MinimumViewSize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowResizing">Solletra.Mvvm.Services.IWindowView.AllowResizing Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMinimize">Solletra.Mvvm.Services.IWindowView.AllowMinimize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMaximize">Solletra.Mvvm.Services.IWindowView.AllowMaximize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.ShowInTaskbar">Solletra.Mvvm.Services.IWindowView.ShowInTaskbar Property</seealso>
        /// </doc>
        bool Solletra.Mvvm.Services.IWindowView.AllowMaximize
        {
            get
            {
                return true;
            }
        }

        /// <doc name="IWindowView.ShowInTaskbar">
        /// <summary>
        /// Specifies whether the View should be displayed in the taskbar.
        /// </summary>
        /// <value>True to show the View in the taskbar. False otherwise.</value>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.MinimumViewSize">Solletra.Mvvm.Services.IWindowView.MinimumViewSize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowResizing">Solletra.Mvvm.Services.IWindowView.AllowResizing Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMinimize">Solletra.Mvvm.Services.IWindowView.AllowMinimize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.AllowMaximize">Solletra.Mvvm.Services.IWindowView.AllowMaximize Property</seealso>
        /// <seealso cref="Solletra.Mvvm.Services.IWindowView.ShowInTaskbar">Solletra.Mvvm.Services.IWindowView.ShowInTaskbar Property</seealso>
        /// </doc>
        bool Solletra.Mvvm.Services.IWindowView.ShowInTaskbar
        {
            get
            {
                return true;
            }           
        }
        #endregion
        #region IWaitService

        void Solletra.Mvvm.Services.IWaitService.ShowIndicator(String description)
        {
            ((Solletra.Mvvm.Services.IWaitService)this).HideIndicator();
            _splashScreenManager.ShowWaitForm();
            _splashScreenManager.SetWaitFormDescription(description);
        }

        void Solletra.Mvvm.Services.IWaitService.ShowCancelableIndicator(string description, Action onCancel)
        {
            ((Solletra.Mvvm.Services.IWaitService)this).ShowIndicator(description);

            _splashScreenManager.SendCommand(IncuCyteWaitForm.WaitFormCommand.SetCancelAction, onCancel);
        }

        System.Threading.Tasks.Task<bool> Solletra.Mvvm.Services.IWaitService.ShowProgress(Solletra.FlowControl.IIncrementalProcess process, string description, bool showTimeEstimate)
        {
            throw new NotSupportedException();
        }

        void Solletra.Mvvm.Services.IWaitService.HideIndicator()
        {
            if (_splashScreenManager.IsSplashFormVisible)
            {
                _splashScreenManager.CloseWaitForm();
            }
        }
        void Solletra.Mvvm.Services.IWaitService.LockScreen()
        {
            this.Enabled = false;
        }

        void Solletra.Mvvm.Services.IWaitService.UnlockScreen()
        {
            this.Enabled = true;
        }

        #endregion
        #region Solletra.IncuCyte.Client.Mvvm.Services.DeepView.IDeepViewFormService

        bool Solletra.IncuCyte.Client.Mvvm.Services.DeepView.IDeepViewFormService.HasUnsavedChanges()
        {
            return scrollableDvControlFormControl1.UiState.HasUnsavedUnmixChanges;
        }
        #endregion
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing) 
        {
            if(disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            this.scrollableDvControlFormControl1 = new Solletra.IncuCyte.Win.VesselViewing.ScrollableDvControlFormControl();
            this._splashScreenManager = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(IncuCyteWaitForm), true, true, typeof(System.Windows.Forms.UserControl));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView.DeepViewFormViewModel);
            // 
            // scrollableDvControlFormControl1
            // 
            this.scrollableDvControlFormControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
            this.scrollableDvControlFormControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableDvControlFormControl1.Location = new System.Drawing.Point(0, 0);
            this.scrollableDvControlFormControl1.Name = "scrollableDvControlFormControl1";
            this.scrollableDvControlFormControl1.Size = new System.Drawing.Size(1003, 723);
            this.scrollableDvControlFormControl1.TabIndex = 0;
            // 
            // _splashScreenManager
            // 
            this._splashScreenManager.ClosingDelay = 500;
            // 
            // DeepViewFormView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(1003, 723);
            this.Controls.Add(this.scrollableDvControlFormControl1);
            this.Name = "DeepViewFormView";
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
