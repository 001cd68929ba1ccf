/*
 * Hosts the add-vessel timeline page as two NavigationFrames in a one-column table layout: a
 * timeline frame in an auto-sized row held to 64 pixels high, and a vessel schedule frame in a row
 * that takes the remaining height. The constructor gets the view model from the MVVMContext. It
 * then wraps each frame in its own DocumentManagerService, registered under one of the view
 * model's two keys, so the view model chooses which frame shows a child view by passing that key.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraLayout;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    [ViewType( "Scheduling.AddVessel.Timeline" )]
    public class TimelineWizardPageView : TimelineWizardPageViewBase
    {
        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private NavigationFrame _timelineFrame;
        private LayoutControlItem _timelineLayoutControlItem;
        private NavigationFrame _vesselScheduleFrame;
        private LayoutControlItem _vesselScheduleLayoutControlItem;
        private LayoutControlGroup _timelineLayoutControlGroup;

        public TimelineWizardPageView()
        {
            // InitializeStyles and GetViewModel both use fields created by InitializeComponent, so
            // those fields must exist before this body runs.
            InitializeStyles();

            ViewModel = _mvvmContext.GetViewModel<TimelineWizardPageViewModel>();

            // Each key maps to a separate manager, so content navigated into one frame never
            // replaces the other.
            var timeline = DocumentManagerService.Create( _timelineFrame );
            _mvvmContext.RegisterService( TimelineWizardPageViewModel.TimelineViewKey, timeline );

            var vesselSchedule = DocumentManagerService.Create( _vesselScheduleFrame );
            _mvvmContext.RegisterService( TimelineWizardPageViewModel.VesselScheduleViewKey, vesselSchedule );

            // Registers the view itself in the same context as the two keyed frame managers.
            _mvvmContext.RegisterService( this );

            var fluentApi     = _mvvmContext.OfType<TimelineWizardPageViewModel>();
            InitializeBindings( fluentApi );
            BindCommands( fluentApi );
        }

        #region Styles

        private void InitializeStyles()
        {
            // Sets the timeline group's background to the shared normal back color.
            _timelineLayoutControlGroup.AppearanceGroup.BackColor = SolletraWinConstants.BackColorNormal;
        }

        #endregion

        #region Bindings

        private void InitializeBindings( MVVMContextFluentAPI<TimelineWizardPageViewModel> fluentApi )
        {
        }

        #endregion

        #region Commands

        private void BindCommands( MVVMContextFluentAPI<TimelineWizardPageViewModel> fluentApi )
        {
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is disposed only on an explicit dispose, and only if one was created.
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this._mvvmContext = new MVVMContext();
            this._layoutControl = new SnLayoutControl();
            this._vesselScheduleFrame = new NavigationFrame();
            this._timelineFrame = new NavigationFrame();
            this._rootLayoutControlGroup = new LayoutControlGroup();
            this._vesselScheduleLayoutControlItem = new LayoutControlItem();
            this._timelineLayoutControlGroup = new LayoutControlGroup();
            this._timelineLayoutControlItem = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselScheduleFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselScheduleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof( Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.TimelineWizardPageViewModel );
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add( this._vesselScheduleFrame );
            this._layoutControl.Controls.Add( this._timelineFrame );
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point( 0, 0 );
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 1966, 121, 250, 350 );
            this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size( 670, 150 );
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _vesselScheduleFrame
            // 
            this._vesselScheduleFrame.AllowTransitionAnimation = DevExpress.Utils.DefaultBoolean.True;
            this._vesselScheduleFrame.Location = new System.Drawing.Point( 14, 78 );
            this._vesselScheduleFrame.Name = "_vesselScheduleFrame";
            this._vesselScheduleFrame.SelectedPage = null;
            this._vesselScheduleFrame.Size = new System.Drawing.Size( 642, 58 );
            this._vesselScheduleFrame.TabIndex = 5;
            // 
            // _timelineFrame
            // 
            this._timelineFrame.Location = new System.Drawing.Point( 14, 14 );
            this._timelineFrame.Name = "_timelineFrame";
            this._timelineFrame.SelectedPage = null;
            this._timelineFrame.Size = new System.Drawing.Size( 642, 56 );
            this._timelineFrame.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselScheduleLayoutControlItem,
            this._timelineLayoutControlGroup} );
            this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this._rootLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange( new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition() {
                SizeType = System.Windows.Forms.SizeType.Percent,
                Width = 100}} );
            this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange( new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition() {
                Height = 64,
                SizeType = System.Windows.Forms.SizeType.AutoSize},
            new DevExpress.XtraLayout.RowDefinition() {
                Height = 100,
                SizeType = System.Windows.Forms.SizeType.Percent}} );
            this._rootLayoutControlGroup.Size = new System.Drawing.Size( 670, 150 );
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _vesselScheduleLayoutControlItem
            // 
            this._vesselScheduleLayoutControlItem.Control = this._vesselScheduleFrame;
            this._vesselScheduleLayoutControlItem.Location = new System.Drawing.Point( 0, 64 );
            this._vesselScheduleLayoutControlItem.Name = "_vesselScheduleLayoutControlItem";
            this._vesselScheduleLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
            this._vesselScheduleLayoutControlItem.Size = new System.Drawing.Size( 650, 66 );
            this._vesselScheduleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 2, 2 );
            this._vesselScheduleLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
            this._vesselScheduleLayoutControlItem.TextVisible = false;
            // 
            // _timelineLayoutControlGroup
            // 
            this._timelineLayoutControlGroup.GroupBordersVisible = false;
            this._timelineLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._timelineLayoutControlItem} );
            this._timelineLayoutControlGroup.Location = new System.Drawing.Point( 0, 0 );
            this._timelineLayoutControlGroup.Name = "_timelineLayoutControlGroup";
            this._timelineLayoutControlGroup.Size = new System.Drawing.Size( 650, 64 );
            // 
            // _timelineLayoutControlItem
            // 
            this._timelineLayoutControlItem.Control = this._timelineFrame;
            this._timelineLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
            this._timelineLayoutControlItem.MaxSize = new System.Drawing.Size( 0, 64 );
            this._timelineLayoutControlItem.MinSize = new System.Drawing.Size( 108, 64 );
            this._timelineLayoutControlItem.Name = "_timelineLayoutControlItem";
            this._timelineLayoutControlItem.Size = new System.Drawing.Size( 650, 64 );
            this._timelineLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._timelineLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 2, 2 );
            this._timelineLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
            this._timelineLayoutControlItem.TextVisible = false;
            // 
            // TimelineWizardPageView
            // 
            this.Controls.Add( this._layoutControl );
            this.Name = "TimelineWizardPageView";
            this.Size = new System.Drawing.Size( 670, 150 );
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this._vesselScheduleFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselScheduleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timelineLayoutControlItem)).EndInit();
            this.ResumeLayout( false );
        }

        #endregion
    }
}
