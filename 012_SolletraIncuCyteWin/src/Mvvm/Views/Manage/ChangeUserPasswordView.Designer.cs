namespace Solletra.IncuCyte.Win.Mvvm.Views.Manage
{
    partial class ChangeUserPasswordView
    {

        #region Designer generated code

        private System.ComponentModel.IContainer components;

        
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;

        private Solletra.Win.Controls.SnSimpleButton _changeMyPasswordSimpleButton;
        private DevExpress.XtraEditors.TextEdit _password2TextEdit;
        private DevExpress.XtraEditors.TextEdit _password1TextEdit;
        private DevExpress.XtraEditors.TextEdit _password0TextEdit;

        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _password0LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _password1LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _password2LayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _changeMyPasswordLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;


        protected override void InitializeComponent()
        {
            //
            this.components     = new System.ComponentModel.Container();
            // _mvvmContext
            this._mvvmContext                       = new DevExpress.Utils.MVVM.MVVMContext(components);
            // _rootLayoutControl
            this._rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            // _changeMyPasswordLayoutControlItem
            this._changeMyPasswordLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            // emptySpaceItem1
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            // _rootLayoutControlGroup
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            // _password0LayoutControlItem
            this._password0LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            // _password1LayoutControlItem
            this._password1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            // _password2LayoutControlItem
            this._password2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            // _password0TextEdit
            this._password0TextEdit = new DevExpress.XtraEditors.TextEdit();
            // _password1TextEdit
            this._password1TextEdit = new DevExpress.XtraEditors.TextEdit();
            // _password2TextEdit
            this._password2TextEdit = new DevExpress.XtraEditors.TextEdit();
            // _changeMyPasswordSimpleButton
            this._changeMyPasswordSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password1TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password0TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password0LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._changeMyPasswordLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            //
            // _mvvmContext
            //
            this._mvvmContext.ContainerControl      = this;
            this._mvvmContext.ViewModelType         = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Manage.ChangeUserPasswordViewModel);
            //
            // _rootLayoutControl
            //
            this._rootLayoutControl.Controls.Add(this._changeMyPasswordSimpleButton);
            this._rootLayoutControl.Controls.Add(this._password2TextEdit);
            this._rootLayoutControl.Controls.Add(this._password1TextEdit);
            this._rootLayoutControl.Controls.Add(this._password0TextEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2560, 491, 250, 350);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(1280, 720);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "snLayoutControl1";
            //
            // _rootLayoutControlGroup
            //
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders        = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible                = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._password0LayoutControlItem,
            this._password1LayoutControlItem,
            this._password2LayoutControlItem,
            this._changeMyPasswordLayoutControlItem,
            this.emptySpaceItem1});
            this._rootLayoutControlGroup.Location       = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name           = "Root";
            this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance  = 30;
            this._rootLayoutControlGroup.Size           = new System.Drawing.Size(1280, 720);
            this._rootLayoutControlGroup.TextVisible    = false;
            //
            // _password0LayoutControlItem
            //
            this._password0LayoutControlItem.AppearanceItemCaption.Font     = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._password0LayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._password0LayoutControlItem.Control    = this._password0TextEdit;
            this._password0LayoutControlItem.Location   = new System.Drawing.Point(0, 0);
            this._password0LayoutControlItem.Name       = "_password0LayoutControlItem";
            this._password0LayoutControlItem.Size       = new System.Drawing.Size(1260, 24);
            this._password0LayoutControlItem.Text       = "Current Password";
            this._password0LayoutControlItem.TextSize   = new System.Drawing.Size(142, 16);
            //
            // _password1LayoutControlItem
            //
            this._password1LayoutControlItem.AppearanceItemCaption.Font     = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._password1LayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._password1LayoutControlItem.Control    = this._password1TextEdit;
            this._password1LayoutControlItem.Location   = new System.Drawing.Point(0, 24);
            this._password1LayoutControlItem.Name       = "_password1LayoutControlItem";
            this._password1LayoutControlItem.Size       = new System.Drawing.Size(1260, 24);
            this._password1LayoutControlItem.Text       = "New Password";
            this._password1LayoutControlItem.TextSize   = new System.Drawing.Size(142, 16);
            //
            // _password2LayoutControlItem
            //
            this._password2LayoutControlItem.AppearanceItemCaption.Font     = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._password2LayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._password2LayoutControlItem.Control    = this._password2TextEdit;
            this._password2LayoutControlItem.Location   = new System.Drawing.Point(0, 48);
            this._password2LayoutControlItem.Name       = "_password2LayoutControlItem";
            this._password2LayoutControlItem.Size       = new System.Drawing.Size(1260, 24);
            this._password2LayoutControlItem.Text       = "Repeat New Password";
            this._password2LayoutControlItem.TextSize   = new System.Drawing.Size(142, 16);
            //
            // _changeMyPasswordLayoutControlItem
            //
            this._changeMyPasswordLayoutControlItem.Control         = this._changeMyPasswordSimpleButton;
            this._changeMyPasswordLayoutControlItem.Location        = new System.Drawing.Point(1144, 72);
            this._changeMyPasswordLayoutControlItem.Name            = "_changeMyPasswordLayoutControlItem";
            this._changeMyPasswordLayoutControlItem.Size            = new System.Drawing.Size(116, 628);
            this._changeMyPasswordLayoutControlItem.TextSize        = new System.Drawing.Size(0, 0);
            this._changeMyPasswordLayoutControlItem.TextVisible     = false;
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack      = false;
            this.emptySpaceItem1.Location           = new System.Drawing.Point(0, 72);
            this.emptySpaceItem1.Name               = "emptySpaceItem1";
            this.emptySpaceItem1.Size               = new System.Drawing.Size(1144, 628);
            this.emptySpaceItem1.TextSize           = new System.Drawing.Size(0, 0);
            //
            // _password0TextEdit
            //
            this._password0TextEdit.Location        = new System.Drawing.Point(184, 12);
            this._password0TextEdit.Name            = "_password0TextEdit";
            this._password0TextEdit.Size            = new System.Drawing.Size(1084, 20);
            this._password0TextEdit.StyleController = this._rootLayoutControl;
            this._password0TextEdit.TabIndex        = 4;
            //
            // _password1TextEdit
            //
            this._password1TextEdit.Location        = new System.Drawing.Point(184, 36);
            this._password1TextEdit.Name            = "_password1TextEdit";
            this._password1TextEdit.Size            = new System.Drawing.Size(1084, 20);
            this._password1TextEdit.StyleController = this._rootLayoutControl;
            this._password1TextEdit.TabIndex        = 5;
            //
            // _password2TextEdit
            //
            this._password2TextEdit.Location        = new System.Drawing.Point(184, 60);
            this._password2TextEdit.Name            = "_password2TextEdit";
            this._password2TextEdit.Size            = new System.Drawing.Size(1084, 20);
            this._password2TextEdit.StyleController = this._rootLayoutControl;
            this._password2TextEdit.TabIndex        = 6;
            //
            // _changeMyPasswordSimpleButton
            //
            this._changeMyPasswordSimpleButton.AutoWidthInLayoutControl = true;
            this._changeMyPasswordSimpleButton.Location                 = new System.Drawing.Point(1156, 84);
            this._changeMyPasswordSimpleButton.Name                     = "_changeMyPasswordSimpleButton";
            this._changeMyPasswordSimpleButton.Size                     = new System.Drawing.Size(112, 22);
            this._changeMyPasswordSimpleButton.StyleController          = this._rootLayoutControl;
            this._changeMyPasswordSimpleButton.TabIndex                 = 7;
            this._changeMyPasswordSimpleButton.Text                     = "Change My Password";
            //
            // ChangeUserPasswordView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "ChangeUserPasswordView";
            this.Size = new System.Drawing.Size(1280, 720);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._password2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password1TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password0TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password0LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._changeMyPasswordLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
    }
}
