namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    partial class MetricCardView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._subpop8TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpopObjCountTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop7TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop6TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop5TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop4TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop3TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._subpop1TextEdit = new DevExpress.XtraEditors.TextEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._subpop1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop4LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop5LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop6LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop7LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpop8LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._subpopObjCountLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._subpop8TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpopObjCountTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop7TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop6TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop5TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop4TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop3TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop4LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop5LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop6LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop7LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop8LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpopObjCountLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.MetricCardViewModel);
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._subpop8TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpopObjCountTextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop7TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop6TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop5TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop4TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop3TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop2TextEdit);
            this._rootLayoutControl.Controls.Add(this._subpop1TextEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1873, 121, 450, 400);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _subpop8TextEdit
            // 
            this._subpop8TextEdit.Location = new System.Drawing.Point(558, 194);
            this._subpop8TextEdit.Name = "_subpop8TextEdit";
            this._subpop8TextEdit.Properties.ReadOnly = true;
            this._subpop8TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop8TextEdit.StyleController = this._rootLayoutControl;
            this._subpop8TextEdit.TabIndex = 13;
            // 
            // _subpopObjCountTextEdit
            // 
            this._subpopObjCountTextEdit.Location = new System.Drawing.Point(558, 2);
            this._subpopObjCountTextEdit.Name = "_subpopObjCountTextEdit";
            this._subpopObjCountTextEdit.Properties.ReadOnly = true;
            this._subpopObjCountTextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpopObjCountTextEdit.StyleController = this._rootLayoutControl;
            this._subpopObjCountTextEdit.TabIndex = 14;
            // 
            // _subpop7TextEdit
            // 
            this._subpop7TextEdit.Location = new System.Drawing.Point(558, 170);
            this._subpop7TextEdit.Name = "_subpop7TextEdit";
            this._subpop7TextEdit.Properties.ReadOnly = true;
            this._subpop7TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop7TextEdit.StyleController = this._rootLayoutControl;
            this._subpop7TextEdit.TabIndex = 12;
            // 
            // _subpop6TextEdit
            // 
            this._subpop6TextEdit.Location = new System.Drawing.Point(558, 146);
            this._subpop6TextEdit.Name = "_subpop6TextEdit";
            this._subpop6TextEdit.Properties.ReadOnly = true;
            this._subpop6TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop6TextEdit.StyleController = this._rootLayoutControl;
            this._subpop6TextEdit.TabIndex = 11;
            // 
            // _subpop5TextEdit
            // 
            this._subpop5TextEdit.Location = new System.Drawing.Point(558, 122);
            this._subpop5TextEdit.Name = "_subpop5TextEdit";
            this._subpop5TextEdit.Properties.ReadOnly = true;
            this._subpop5TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop5TextEdit.StyleController = this._rootLayoutControl;
            this._subpop5TextEdit.TabIndex = 10;
            // 
            // _subpop4TextEdit
            // 
            this._subpop4TextEdit.Location = new System.Drawing.Point(558, 98);
            this._subpop4TextEdit.Name = "_subpop4TextEdit";
            this._subpop4TextEdit.Properties.ReadOnly = true;
            this._subpop4TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop4TextEdit.StyleController = this._rootLayoutControl;
            this._subpop4TextEdit.TabIndex = 9;
            // 
            // _subpop3TextEdit
            // 
            this._subpop3TextEdit.Location = new System.Drawing.Point(558, 74);
            this._subpop3TextEdit.Name = "_subpop3TextEdit";
            this._subpop3TextEdit.Properties.ReadOnly = true;
            this._subpop3TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop3TextEdit.StyleController = this._rootLayoutControl;
            this._subpop3TextEdit.TabIndex = 8;
            // 
            // _subpop2TextEdit
            // 
            this._subpop2TextEdit.Location = new System.Drawing.Point(558, 50);
            this._subpop2TextEdit.Name = "_subpop2TextEdit";
            this._subpop2TextEdit.Properties.ReadOnly = true;
            this._subpop2TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop2TextEdit.StyleController = this._rootLayoutControl;
            this._subpop2TextEdit.TabIndex = 7;
            // 
            // _subpop1TextEdit
            // 
            this._subpop1TextEdit.Location = new System.Drawing.Point(558, 26);
            this._subpop1TextEdit.Name = "_subpop1TextEdit";
            this._subpop1TextEdit.Properties.ReadOnly = true;
            this._subpop1TextEdit.Size = new System.Drawing.Size(80, 20);
            this._subpop1TextEdit.StyleController = this._rootLayoutControl;
            this._subpop1TextEdit.TabIndex = 6;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this._subpop1LayoutControlItem,
            this._subpop2LayoutControlItem,
            this._subpop3LayoutControlItem,
            this._subpop4LayoutControlItem,
            this._subpop5LayoutControlItem,
            this._subpop6LayoutControlItem,
            this._subpop7LayoutControlItem,
            this._subpop8LayoutControlItem,
            this._subpopObjCountLayoutControlItem});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(640, 480);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 216);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(640, 264);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _subpop1LayoutControlItem
            // 
            this._subpop1LayoutControlItem.Control = this._subpop1TextEdit;
            this._subpop1LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop1LayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this._subpop1LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop1LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop1LayoutControlItem.Name = "_subpop1LayoutControlItem";
            this._subpop1LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop1LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop1LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop1LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop1LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop1LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop2LayoutControlItem
            // 
            this._subpop2LayoutControlItem.Control = this._subpop2TextEdit;
            this._subpop2LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop2LayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this._subpop2LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop2LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop2LayoutControlItem.Name = "_subpop2LayoutControlItem";
            this._subpop2LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop2LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop2LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop2LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop2LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop2LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop3LayoutControlItem
            // 
            this._subpop3LayoutControlItem.Control = this._subpop3TextEdit;
            this._subpop3LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop3LayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this._subpop3LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop3LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop3LayoutControlItem.Name = "_subpop3LayoutControlItem";
            this._subpop3LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop3LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop3LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop3LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop3LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop3LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop4LayoutControlItem
            // 
            this._subpop4LayoutControlItem.Control = this._subpop4TextEdit;
            this._subpop4LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop4LayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this._subpop4LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop4LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop4LayoutControlItem.Name = "_subpop4LayoutControlItem";
            this._subpop4LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop4LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop4LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop4LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop4LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop4LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop5LayoutControlItem
            // 
            this._subpop5LayoutControlItem.Control = this._subpop5TextEdit;
            this._subpop5LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop5LayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this._subpop5LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop5LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop5LayoutControlItem.Name = "_subpop5LayoutControlItem";
            this._subpop5LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop5LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop5LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop5LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop5LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop5LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop6LayoutControlItem
            // 
            this._subpop6LayoutControlItem.Control = this._subpop6TextEdit;
            this._subpop6LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop6LayoutControlItem.Location = new System.Drawing.Point(0, 144);
            this._subpop6LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop6LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop6LayoutControlItem.Name = "_subpop6LayoutControlItem";
            this._subpop6LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop6LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop6LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop6LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop6LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop6LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop7LayoutControlItem
            // 
            this._subpop7LayoutControlItem.Control = this._subpop7TextEdit;
            this._subpop7LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop7LayoutControlItem.Location = new System.Drawing.Point(0, 168);
            this._subpop7LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop7LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop7LayoutControlItem.Name = "_subpop7LayoutControlItem";
            this._subpop7LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop7LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop7LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop7LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop7LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop7LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpop8LayoutControlItem
            // 
            this._subpop8LayoutControlItem.Control = this._subpop8TextEdit;
            this._subpop8LayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpop8LayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this._subpop8LayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpop8LayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpop8LayoutControlItem.Name = "_subpop8LayoutControlItem";
            this._subpop8LayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpop8LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpop8LayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpop8LayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpop8LayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpop8LayoutControlItem.TextToControlDistance = 5;
            // 
            // _subpopObjCountLayoutControlItem
            // 
            this._subpopObjCountLayoutControlItem.Control = this._subpopObjCountTextEdit;
            this._subpopObjCountLayoutControlItem.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this._subpopObjCountLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._subpopObjCountLayoutControlItem.MaxSize = new System.Drawing.Size(489, 24);
            this._subpopObjCountLayoutControlItem.MinSize = new System.Drawing.Size(489, 24);
            this._subpopObjCountLayoutControlItem.Name = "_subpopObjCountLayoutControlItem";
            this._subpopObjCountLayoutControlItem.Size = new System.Drawing.Size(640, 24);
            this._subpopObjCountLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._subpopObjCountLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._subpopObjCountLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Left;
            this._subpopObjCountLayoutControlItem.TextSize = new System.Drawing.Size(400, 13);
            this._subpopObjCountLayoutControlItem.TextToControlDistance = 5;
            // 
            // MetricCardView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "MetricCardView";
            this.Size = new System.Drawing.Size(640, 480);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._subpop8TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpopObjCountTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop7TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop6TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop5TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop4TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop3TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop4LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop5LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop6LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop7LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpop8LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subpopObjCountLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraEditors.TextEdit _subpop1TextEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem _subpop1LayoutControlItem;
        private DevExpress.XtraEditors.TextEdit _subpop2TextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _subpop2LayoutControlItem;
        private DevExpress.XtraEditors.TextEdit _subpop8TextEdit;
        private DevExpress.XtraEditors.TextEdit _subpop7TextEdit;
        private DevExpress.XtraEditors.TextEdit _subpop6TextEdit;
        private DevExpress.XtraEditors.TextEdit _subpop5TextEdit;
        private DevExpress.XtraEditors.TextEdit _subpop4TextEdit;
        private DevExpress.XtraEditors.TextEdit _subpop3TextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _subpop3LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _subpop4LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _subpop5LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _subpop6LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _subpop7LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _subpop8LayoutControlItem;
        private DevExpress.XtraEditors.TextEdit _subpopObjCountTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem _subpopObjCountLayoutControlItem;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
    }
}
