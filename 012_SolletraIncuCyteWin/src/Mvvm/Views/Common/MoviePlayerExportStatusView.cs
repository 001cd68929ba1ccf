/*
 * Shows a movie export's progress with a progress bar and a Cancel button. The constructor takes
 * the view model from the MVVM context and registers the view as a service. It then wires
 * triggers: the total frame count sets the bar's maximum, and each frame index moves the bar. A
 * completed export closes the window through the view model's windowing service. Cancel clicks run
 * the cancel command.
 */
namespace Solletra.IncuCyte.Win.Mvvm.Views.Common {

    using System.ComponentModel;
    using System.Drawing;

    using DevExpress.Utils.MVVM;
    using DevExpress.Utils.MVVM.UI;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
    using Solletra.Mvvm.ViewModels;

    using Solletra.Win.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// The ViewType key is the name under which DevExpress view locating resolves this view.
    /// </summary>
    [ViewType("DeepView.Movies.MovieExportStatus")]
    public class MoviePlayerExportStatusView : MoviePlayerExportStatusViewBase {

        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnSimpleButton _cancelButton;
        private LabelControl labelControl1;
        private ProgressBarControl _overallBar;

        public MoviePlayerExportStatusView() {
            // Set Model
            ViewModel = _mvvmContext.GetViewModel<MoviePlayerExportStatusViewModel>();
            // Registering the view lets the view model reach it as a service through the context.
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<MoviePlayerExportStatusViewModel>();

            _overallBar.ApplyStandardLookAndFeel();
            _cancelButton.ApplyStandardLookAndFeel();

            InitializeBindings(fluentApi);
        }

        private void InitializeBindings(MVVMContextFluentAPI<MoviePlayerExportStatusViewModel> fluentApi) {
            // Example: a count of 120 followed by frame 30 fills a quarter of the bar.
            fluentApi.SetTrigger(vm => vm.TotalFrameCount, count => TotalFrameCountChanged(count));
            fluentApi.SetTrigger(vm => vm.Frame, frameIndex => FrameChanged(frameIndex));
            // A trigger also runs with the first value (false) as the view loads; only a completed export closes the window.
            fluentApi.SetTrigger(vm => vm.Completed, completed => { if (completed) ExportCompleted(); });
            fluentApi.WithEvent(_cancelButton, "Click")
                    .EventToCommand(vm => vm.DoCancel());
        }

        private void ExportCompleted() {
            // has to be marshalled here
            this.BeginInvoke(new System.Action(() => { ViewModel.WindowingService.Close(ViewModel.UniqueId); }));
        }

        private void TotalFrameCountChanged(int count) {
            _overallBar.Properties.Maximum = count;
        }

        private void FrameChanged(int frameIndex) {
            // BeginInvoke posts the update to the control's thread without blocking the caller
            // that raised the frame change.
            this.BeginInvoke(new System.Action(() => { _overallBar.EditValue = frameIndex; }));
        }

        protected override void Dispose(bool disposing) {
            // The container owns the MVVM context created in InitializeComponent, so disposing it
            // also disposes the context.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent() {
            this.components = new Container();
            this._mvvmContext = new MVVMContext(this.components);
            this._cancelButton = new SnSimpleButton();
            this.labelControl1 = new LabelControl();
            this._overallBar = new ProgressBarControl();
            ((ISupportInitialize)this._mvvmContext).BeginInit();
            ((ISupportInitialize)this._overallBar.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(MoviePlayerExportStatusViewModel);
            // 
            // _cancelButton
            // 
            this._cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this._cancelButton.Location = new Point(196, 75);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new Size(75, 23);
            this._cancelButton.TabIndex = 12;
            this._cancelButton.Text = "Cancel";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.labelControl1.Appearance.BackColor = Color.Transparent;
            this.labelControl1.Appearance.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.ImeMode = ImeMode.NoControl;
            this.labelControl1.Location = new Point(44, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(113, 18);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Export Progress";
            // 
            // _overallBar
            // 
            this._overallBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this._overallBar.Location = new Point(44, 44);
            this._overallBar.Name = "_overallBar";
            this._overallBar.Properties.AutoHeight = true;
            this._overallBar.Properties.FlowAnimationEnabled = true;
            this._overallBar.Properties.ProgressViewStyle = ProgressViewStyle.Solid;
            this._overallBar.Properties.ShowTitle = true;
            this._overallBar.Size = new Size(378, 16);
            this._overallBar.TabIndex = 10;
            // 
            // MoviePlayerExportStatusView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this._overallBar);
            this.Name = "MoviePlayerExportView";
            this.Size = new Size(466, 103);
            ((ISupportInitialize)this._mvvmContext).EndInit();
            ((ISupportInitialize)this._overallBar.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    public class MoviePlayerExportStatusViewBase : IcControlViewBase<MoviePlayerExportStatusViewModel> {}
}
