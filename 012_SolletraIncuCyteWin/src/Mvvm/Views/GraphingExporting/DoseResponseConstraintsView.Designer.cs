namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting {
    partial class DoseResponseConstraintsView {
        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private DevExpress.XtraEditors.MemoEdit _constraintsMemoEdit;
        private DevExpress.XtraLayout.LayoutControlItem _constraintsLayoutControlItem;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._constraintsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._constraintsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._constraintsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._constraintsLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._constraintsMemoEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(270, 561);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _constraintsMemoEdit
            // 
            this._constraintsMemoEdit.Location = new System.Drawing.Point(12, 12);
            this._constraintsMemoEdit.Name = "_constraintsMemoEdit";
            this._constraintsMemoEdit.Size = new System.Drawing.Size(246, 537);
            this._constraintsMemoEdit.StyleController = this._rootLayoutControl;
            this._constraintsMemoEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._constraintsLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(270, 561);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _constraintsLayoutControlItem
            // 
            this._constraintsLayoutControlItem.Control = this._constraintsMemoEdit;
            this._constraintsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._constraintsLayoutControlItem.Name = "_constraintsLayoutControlItem";
            this._constraintsLayoutControlItem.Size = new System.Drawing.Size(250, 541);
            this._constraintsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._constraintsLayoutControlItem.TextVisible = false;
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting.DoseResponseConstraintsViewModel);
            // 
            // DoseResponseConstraintsView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "DoseResponseConstraintsView";
            this.Size = new System.Drawing.Size(270, 561);
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._constraintsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._constraintsLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
