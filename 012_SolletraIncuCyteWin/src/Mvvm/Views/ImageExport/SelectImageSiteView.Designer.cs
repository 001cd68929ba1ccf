namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport
{
    partial class SelectImageSiteView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._dvControl = new VesselViewing.ScrollableDvControlFormControl();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.AsDisplayed.SelectImageSitePageViewModel);
            // 
            // _dvControl
            // 
            this._dvControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._dvControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(40)))), ((int)(((byte)(64)))));
            this._dvControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dvControl.Location = new System.Drawing.Point(0, 0);
            this._dvControl.Name = "_dvControl";
            this._dvControl.Size = new System.Drawing.Size(1200, 600);
            this._dvControl.TabIndex = 0;
            // 
            // SelectTimeAndeSequenceTypeView
            // 
            this.Controls.Add(this._dvControl);
            this.MinimumSize = new System.Drawing.Size(1200, 500);
            this.Name = "SelectTimeAndeSequenceTypeView";
            this.Size = new System.Drawing.Size(1200, 600);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion

        private VesselViewing.ScrollableDvControlFormControl _dvControl;
    }
}
