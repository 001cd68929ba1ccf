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
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView 
{
    /// <summary>
    /// Represents the AddVesselInformationNote view.
    /// </summary>
    [ViewType("DeepView.AddVesselInformationNote")]
    public partial class AddVesselInformationNoteView : AddVesselInformationNoteViewBase
    {
        private System.ComponentModel.IContainer components;
        private MVVMContext _mvvmContext;
        private LayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private SnSimpleButton _okSimpleButton;
        private MemoEdit _addNoteMemoEdit;
        private MemoEdit _currentNotesMemoEdit;
        private LayoutControlItem _currentNotesLayoutControlItem;
        private LayoutControlItem _addNoteLayoutControlItem;
        private LayoutControlItem _okLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// Initializes a new instance of the AddVesselInformationNote view.
        /// </summary>
        public AddVesselInformationNoteView() 
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();
            
            ViewModel = _mvvmContext.GetViewModel<AddVesselInformationNoteViewModel>();
            _mvvmContext.RegisterService(this);
            MVVMContextFluentAPI<AddVesselInformationNoteViewModel> fluentApi = _mvvmContext.OfType<AddVesselInformationNoteViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles() 
        {
            _addNoteMemoEdit.ApplyStandardLookAndFeel(false);
            _currentNotesMemoEdit.ApplyStandardLookAndFeel(true);
            _okSimpleButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);
        }

        private void InitializeProperties() 
        {
        }

        private void InitializeEventing() 
        {
            Load += AddVesselInformationNoteView_Load;
        }

        private void InitializeBindings(MVVMContextFluentAPI<AddVesselInformationNoteViewModel> fluentApi) 
        {
            fluentApi.SetBinding(_addNoteMemoEdit, f => f.EditValue, vm => vm.NewNote);
            fluentApi.SetBinding(_currentNotesMemoEdit, f => f.EditValue, vm => vm.OriginalNotes);
        }

        private void BindCommands(MVVMContextFluentAPI<AddVesselInformationNoteViewModel> fluentApi) 
        {
            fluentApi.BindCommand(_okSimpleButton, (x) => x.Save());
        }

        private void AddVesselInformationNoteView_Load(object sender, EventArgs e)
        {
            var parent = this.FindForm();
            if (parent != null)
            {
                parent.FormBorderStyle = FormBorderStyle.FixedDialog;
                parent.MinimizeBox = false;
                parent.MaximizeBox = false;

                parent.FormClosing += ParentForm_FormClosing;
            }
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ViewModel.ForceClose && !ViewModel.ConfirmClose())
            {
                e.Cancel = true;
            }
        }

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
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            this._rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this._okSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._addNoteMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._currentNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._currentNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._addNoteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
            this._rootLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._addNoteMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentNotesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentNotesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addNoteLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView.AddVesselInformationNoteViewModel);
            // 
            // _rootLayoutControl
            // 
            this._rootLayoutControl.Controls.Add(this._okSimpleButton);
            this._rootLayoutControl.Controls.Add(this._addNoteMemoEdit);
            this._rootLayoutControl.Controls.Add(this._currentNotesMemoEdit);
            this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControl.Name = "_rootLayoutControl";
            this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2874, 437, 250, 350);
            this._rootLayoutControl.Root = this._rootLayoutControlGroup;
            this._rootLayoutControl.Size = new System.Drawing.Size(700, 400);
            this._rootLayoutControl.TabIndex = 0;
            this._rootLayoutControl.Text = "layoutControl1";
            // 
            // _okSimpleButton
            // 
            this._okSimpleButton.AutoWidthInLayoutControl = true;
            this._okSimpleButton.Location = new System.Drawing.Point(665, 366);
            this._okSimpleButton.Name = "_okSimpleButton";
            this._okSimpleButton.Size = new System.Drawing.Size(23, 22);
            this._okSimpleButton.StyleController = this._rootLayoutControl;
            this._okSimpleButton.TabIndex = 6;
            this._okSimpleButton.Text = "OK";
            // 
            // _addNoteMemoEdit
            // 
            this._addNoteMemoEdit.Location = new System.Drawing.Point(12, 31);
            this._addNoteMemoEdit.Name = "_addNoteMemoEdit";
            this._addNoteMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._addNoteMemoEdit.Properties.Appearance.Options.UseFont = true;
            this._addNoteMemoEdit.Size = new System.Drawing.Size(676, 155);
            this._addNoteMemoEdit.StyleController = this._rootLayoutControl;
            this._addNoteMemoEdit.TabIndex = 5;
            // 
            // _currentNotesMemoEdit
            // 
            this._currentNotesMemoEdit.Location = new System.Drawing.Point(12, 209);
            this._currentNotesMemoEdit.Name = "_currentNotesMemoEdit";
            this._currentNotesMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._currentNotesMemoEdit.Properties.Appearance.Options.UseFont = true;
            this._currentNotesMemoEdit.Properties.ReadOnly = true;
            this._currentNotesMemoEdit.Size = new System.Drawing.Size(676, 153);
            this._currentNotesMemoEdit.StyleController = this._rootLayoutControl;
            this._currentNotesMemoEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._currentNotesLayoutControlItem,
            this._addNoteLayoutControlItem,
            this._okLayoutControlItem,
            this.emptySpaceItem1});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(700, 400);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _currentNotesLayoutControlItem
            // 
            this._currentNotesLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._currentNotesLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._currentNotesLayoutControlItem.Control = this._currentNotesMemoEdit;
            this._currentNotesLayoutControlItem.Location = new System.Drawing.Point(0, 178);
            this._currentNotesLayoutControlItem.Name = "_currentNotesLayoutControlItem";
            this._currentNotesLayoutControlItem.Size = new System.Drawing.Size(680, 176);
            this._currentNotesLayoutControlItem.Text = "Notes History";
            this._currentNotesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._currentNotesLayoutControlItem.TextSize = new System.Drawing.Size(148, 16);
            // 
            // _addNoteLayoutControlItem
            // 
            this._addNoteLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._addNoteLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            this._addNoteLayoutControlItem.Control = this._addNoteMemoEdit;
            this._addNoteLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._addNoteLayoutControlItem.Name = "_addNoteLayoutControlItem";
            this._addNoteLayoutControlItem.Size = new System.Drawing.Size(680, 178);
            this._addNoteLayoutControlItem.Text = "Enter New Notes Below";
            this._addNoteLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._addNoteLayoutControlItem.TextSize = new System.Drawing.Size(148, 16);
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okSimpleButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(653, 354);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(27, 26);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 354);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(653, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // AddVesselInformationNoteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._rootLayoutControl);
            this.Name = "AddVesselInformationNoteView";
            this.Size = new System.Drawing.Size(700, 400);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
            this._rootLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._addNoteMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentNotesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._currentNotesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addNoteLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
